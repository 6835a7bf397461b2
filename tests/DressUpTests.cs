/*
 * Drives the dress-up level through Game's command strings. Makeup is chosen by sending messages
 * to the Makeup object rather than by dragging tools. Items are dragged from their panels into
 * slots, and swipe detection on choice1 is probed by switching its direction flags. Each test
 * opens its level first, because Game.Open replaces the output that Count reads. Each test ends by
 * checking that no exception was raised since that open.
 */
using UnityEngine;
using Xunit;

public class DressUpTests
{
	/// <summary>
	/// Target y for each item's slot, indexed by item number minus one. They are kept as strings so
	/// they splice into move commands, and they are parsed back with the invariant culture for the
	/// position check.
	/// </summary>
	static readonly string[] SlotY = { "3", "1.5", "0", "-1.5", "-3" };

	/// <summary>Opens the item's panel, swipes the item down out of it and drops it at a point.</summary>
	static void Place(int item, string at)
	{
		Game.Tap("tab" + item);
		// The panel is given 0.6 s to open before its choice is pressed. The first move, to
		// 1.55,-1, takes the item down out of the panel before it is carried to the drop point.
		Game.Do("wait 0.6", "press choice" + item, "move 1.55 -1 0.3", "move " + at + " 0.3", "release");
	}

	[Fact]
	public void MakeupShowsAndFivePlacedItemsBringTheCelebration()
	{
		Game.Open(2);
		// Opened at level 2, the choices are made there and gotonext moves on. The 4.5 s wait lets
		// level 3 load, and the sprites checked next carry the chosen numbers into it.
		Game.Do("wait 0.1", "send Makeup changecheeks 2", "send Makeup changelipstick 3", "send Makeup changeeyebrowk 4",
			"send Makeup changeeyeshades 5", "send Makeup changesticker 4", "send Makeup gotonext", "wait 4.5");
		Assert.Equal(3, Engine.Level);
		Assert.Equal("cheeks2", Game.Sprite("cheek1_2"));
		Assert.Equal("lips3", Game.Sprite("lips (1)"));
		Assert.Equal("eyebrow4", Game.Sprite("eyeBrow (4)"));
		Assert.Equal("eyelashes5", Game.Sprite("eyeLashes (2)"));
		Assert.Equal("sticker4", Game.Sprite("stiker"));
		Assert.True(Game.Get<SpriteRenderer>("stiker").enabled);
		// Items 1 to 5 are dropped at x -0.8 and y 3, 1.5, 0, -1.5 and -3. Item 5's slot is the
		// object named bdr, not slot5.
		for (int i = 1; i <= 5; i++) {
			Place(i, "-0.8 " + SlotY[i - 1]);
			Transform slot = Game.Get(i == 5 ? "bdr" : "slot" + i).transform;
			Assert.Equal(1, slot.childCount);
			Assert.Equal("item" + i + "(Clone)", slot.GetChild(0).gameObject.name);
			Game.Near(-0.8f, float.Parse(SlotY[i - 1], System.Globalization.CultureInfo.InvariantCulture), "item" + i + "(Clone)");
		}
		Assert.Equal(37, Game.Get<SpriteRenderer>("item5 inner").sortingOrder);
		// The 2.1 s after the fifth item lets next reach 2.48,2.84 before it is tapped.
		Game.Do("wait 2.1");
		Game.Near(2.48f, 2.84f, "next");
		Assert.True(Game.Get<AudioSource>("gd").isPlaying);
		Game.Tap("next");
		Game.Do("wait 4.5");
		Assert.Equal(4, Engine.Level);
		Game.NoExceptions();
	}

	/// <summary>Presses choice1 at a point, swipes to another and lets go; counts the swipes in that direction so far.</summary>
	static int Swipe(string direction, string from, string to)
	{
		// Count covers all output since the level opened, so each expected value includes earlier
		// swipes in that direction. The 1.1 s wait after release comes before counting.
		Game.Do("press choice1 " + from, "move " + to + " 0.3", "release", "wait 1.1");
		return Game.Count(direction + " swipe");
	}

	[Fact]
	public void SwipeUpLeftOrRightMustBeLongEnoughAndAlongItsDirection()
	{
		Game.Open(3);
		Game.Do("wait 0.1");
		Game.Tap("tab1");
		Game.Do("wait 0.6");
		var item = Game.Get<Drag_Item>("choice1");
		// Only one direction flag is set at a time. For up, a 1-unit swipe gives no count and a
		// 2.8-unit one gives one.
		item.down = false;
		item.up = true;
		Assert.Equal(0, Swipe("up", "1.55 2", "1.55 3"));
		Assert.Equal(1, Swipe("up", "1.55 2", "1.55 4.8"));
		item.up = false;
		item.left = true;
		Assert.Equal(0, Swipe("left", "1.55 2", "1 2"));
		Assert.Equal(1, Swipe("left", "1.55 2", "-0.5 2"));
		item.left = false;
		item.right = true;
		// Right is tried short (0.5 along x), long but diagonal (1.5 along x and 2 up) and long
		// along x (2.2); only the last counts.
		Assert.Equal(0, Swipe("right", "0.5 2", "1 2"));
		Assert.Equal(0, Swipe("right", "0.5 2", "2 4"));
		Assert.Equal(1, Swipe("right", "0.5 2", "2.7 2"));
		Game.NoExceptions();
	}

	[Fact]
	public void ItemOutsideItsSlotFallsAndASecondReplacesTheFirst()
	{
		Game.Open(3);
		Game.Do("wait 0.1");
		// Item 2 is dropped at 2,-3, away from slot2's -0.8,1.5, so the slot stays empty. The item
		// falls below -3.2 within 0.5 s and is gone 0.6 s later.
		Place(2, "2 -3");
		Assert.Equal(0, Game.Get("slot2").transform.childCount);
		Game.Do("wait 0.5");
		Assert.True(Game.Get("item2(Clone)").transform.position.y < -3.2f);
		Assert.True(Game.Get<AudioSource>("mup").isPlaying);
		Game.Do("wait 0.6");
		Assert.Null(Game.Get("item2(Clone)"));
		// Two drops into the same slot must leave one child, so the second item replaces the
		// first.
		Place(2, "-0.8 1.5");
		Place(2, "-0.8 1.5");
		Game.Do("wait 0.1");
		Assert.Equal(1, Game.Get("slot2").transform.childCount);
		Game.NoExceptions();
	}
}
