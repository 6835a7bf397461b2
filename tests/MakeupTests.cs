/*
 * Plays the makeup level by hand: a tab opens a panel, a choice sets the sprites and arms its
 * tool, and the tool is dragged over the face zones. Choose and Cheeks are also used by other test
 * classes. A layer counts as filled when its alpha is above 1 and as faded when below 0.1.
 */
using UnityEngine;
using Xunit;

public class MakeupTests
{
	/// <summary>Drags a tool over its one or two zones, long enough for each layer to fill: a layer
	/// faded below 0 by the other round takes longer.</summary>
	static void Apply(string hold, string tool, params string[] zones)
	{
		// The tool is pressed once and carried from zone to zone in the same press. The 1.2 s wait
		// after release comes before any check.
		Game.Do("press " + tool);
		foreach (var zone in zones)
			Game.Do("move " + zone + " 0.3", "wait " + hold);
		Game.Do("release", "wait 1.2");
	}

	/// <summary>
	/// Cheeks and eyebrows have a left and a right zone each, and lips have one. Eyelashes visit
	/// the eyebrow points, right first.
	/// </summary>
	internal static void Cheeks(string hold = "3.5") { Apply(hold, "cheksTool", "-1.03 0", "0.62 0"); }
	static void Lips(string hold = "3.5") { Apply(hold, "lipsTool", "0.02 -1.23"); }
	static void Eyebrows(string hold = "3.5") { Apply(hold, "eyebrowTool", "-1.02 0.07", "0.62 0.07"); }
	static void Eyelashes(string hold = "3.5") { Apply(hold, "eyeshadeTool", "0.62 0.07", "-1.02 0.07"); }

	/// <summary>Opens the tab's panel and presses a choice in it.</summary>
	internal static void Choose(string tab, string choice)
	{
		Game.Tap(tab);
		Game.Do("wait 0.6");
		Game.Tap(choice);
	}

	[Fact]
	public void EachChoiceArmsItsToolAndAllFourBringNext()
	{
		Game.Open(2);
		Game.Do("wait 1");
		Choose("tab1", "cheeks2");
		Assert.Equal("cheeks2", Game.Sprite("cheek1_1"));
		Assert.True(Game.Get<BoxCollider>("cheksTool").enabled);
		Assert.NotNull(Game.Get<Drag>("cheksTool"));
		Cheeks();
		// Once used, the cheek tool loses its Drag component and is back at -1.8,-3.8.
		Assert.True(Game.Alpha("cheek1_1") > 1 && Game.Alpha("cheek1_2") > 1);
		Assert.Null(Game.Get<Drag>("cheksTool"));
		Game.Near(-1.8f, -3.8f, "cheksTool");
		// Tabs do not follow area order: tab4 holds eyebrows, and tab3 holds the eyeshade choices
		// that set the eyeLashes sprites.
		Choose("tab2", "lipstick3");
		Assert.Equal("lips3", Game.Sprite("lips (1)"));
		Lips();
		Choose("tab4", "eyebrow4");
		Assert.Equal("eyebrow4", Game.Sprite("eyeBrow"));
		Eyebrows();
		Choose("tab3", "eyeshade5");
		Assert.Equal("eyelashes5", Game.Sprite("eyeLashes (1)"));
		Eyelashes();
		Choose("tab5", "sticker4");
		Assert.Equal("sticker4", Game.Sprite("stiker"));
		Assert.True(Game.Get<SpriteRenderer>("stiker").enabled);
		// The sticker needs no drag. A second later next is at 2.48,2.84 with GdP playing, and
		// tapping it loads level 3 within 4.5 s.
		Game.Do("wait 1");
		Game.Near(2.48f, 2.84f, "next");
		Assert.True(Game.Get<ParticleSystem>("GdP").isPlaying);
		Game.Tap("next");
		Game.Do("wait 4.5");
		Assert.Equal(3, Engine.Level);
		Game.NoExceptions();
	}

	[Fact]
	public void NextWaitsForAllFourAreas()
	{
		Game.Open(2);
		// Only three areas are done here, with eyelashes left out, so next stays at y 8 and GdP
		// does not play.
		Game.Do("wait 0.1", "send Makeup changecheeks 1");
		Cheeks();
		Game.Do("send Makeup changelipstick 1");
		Lips();
		Game.Do("send Makeup changeeyebrowk 1");
		Eyebrows();
		Game.Do("wait 2.5");
		Game.Near(2.48f, 8f, "next");
		Assert.False(Game.Get<ParticleSystem>("GdP").isPlaying);
	}

	[Fact]
	public void SecondRoundFadesInTheOtherLayers()
	{
		Game.Open(2);
		Game.Do("wait 0.1", "send Makeup changecheeks 1", "send Makeup changelipstick 1", "send Makeup changeeyebrowk 1", "send Makeup changeeyeshades 1");
		Cheeks();
		Lips();
		Eyebrows();
		Eyelashes();
		// A second choice goes onto the other layer of each area, such as cheek2_1, while the
		// first layer keeps cheeks1.
		Game.Do("send Makeup changecheeks 2", "send Makeup changelipstick 2", "send Makeup changeeyebrowk 2", "send Makeup changeeyeshades 2");
		Assert.Equal("cheeks2", Game.Sprite("cheek2_1"));
		Assert.Equal("cheeks1", Game.Sprite("cheek1_1"));
		Assert.Equal("lips2", Game.Sprite("lips (2)"));
		Assert.Equal("eyebrow2", Game.Sprite("eyeBrow (1)"));
		Assert.Equal("eyelashes2", Game.Sprite("eyeLashes (3)"));
		// Holding 7.5 s per zone instead of 3.5 s allows for the slower fill. Afterwards each new
		// layer must be above 1 and each first-round layer below 0.1.
		Cheeks("7.5");
		Lips("7.5");
		Eyebrows("7.5");
		Eyelashes("7.5");
		foreach (var layer in new[] { "cheek2_1", "cheek2_2", "lips (2)", "eyeBrow (1)", "eyeBrow (4)", "eyeLashes (3)", "eyeLashes (4)" })
			Assert.True(Game.Alpha(layer) > 1, layer);
		foreach (var layer in new[] { "cheek1_1", "cheek1_2", "lips (1)", "eyeBrow", "eyeBrow (3)", "eyeLashes (1)", "eyeLashes (2)" })
			Assert.True(Game.Alpha(layer) < 0.1f, layer);
		Game.NoExceptions();
	}
}
