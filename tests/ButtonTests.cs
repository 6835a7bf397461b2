using UnityEngine;
using Xunit;

public class ButtonTests
{
	[Fact]
	public void AButtonDoesNothingWhileItIsOffUnreachableOrOutOfSightAndWorksOnceOn()
	{
		// tk2dButton off: playbg, landed, while the intro runs, then while the exit panel is open.
		Game.Open(0);
		Game.Do("wait 4.5");
		Game.Tap("playbg");
		Game.Do("wait 1");
		Game.Tap("exitbtn", "playbg");
		Game.Do("wait 1");
		Assert.Equal(0, Game.Count("Ad: interstitial shown"));
		Game.Tap("cancel", "playbg");
		Game.Do("wait 0.6");
		Assert.Equal(1, Game.Count("Ad: interstitial shown"));

		// Collider off: the tabs, while the cheek tool is armed.
		Game.Open(2);
		Game.Do("wait 0.1");
		MakeupTests.Choose("tab1", "cheeks2");
		Game.Tap("tab2");
		Game.Do("wait 0.6");
		Game.Near(10f, 0f, "Panel2");
		MakeupTests.Cheeks();
		Game.Tap("tab2");
		Game.Do("wait 0.6");
		Game.Near(1.85f, 0f, "Panel2");

		// Off the screen: the spa's next before the face is done, pressed on it or on the screen beside it.
		Game.Open(1);
		Game.Tap("next", "next 2.74 4.9");
		Game.Do("wait 1");
		Assert.False(Game.Get("loading panel").activeInHierarchy);
		Game.Get("next").transform.position = new Vector3(2.74f, 3.03f, 0);
		Game.Tap("next");
		Game.Do("wait 1");
		Assert.True(Game.Get("loading panel").activeInHierarchy);
		Game.NoExceptions();
	}
}
