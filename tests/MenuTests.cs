/*
 * Checks the menu level: the intro's timing and the play button coming on, play through the
 * loading bar into the spa, the more and rate buttons, the exit dialog, and how the command runner
 * reports bad input. Ads, URL opening, level loads and quitting are checked through the lines they
 * write to the output.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void IntroEndsWithThePlayButtonOnAndTheDressChanges()
	{
		Game.Open(0);
		Game.Do("wait 2.1");
		Game.Near(-2.12f, 3.73f, "text1");
		Assert.True(Game.Get<AudioSource>("cmpl").isPlaying);
		Assert.NotEqual("dress top 0", Game.Sprite("dd"));
		Assert.NotEqual("dress skirt 0", Game.Sprite("du"));
		// playbg is still off at 4.9 s and on by 5.3 s, which is why the tests that tap it wait at
		// least 5.2 s first.
		Game.Do("wait 2.8");
		Assert.False(Game.Get<tk2dButton>("playbg").enabled);
		Game.Do("wait 0.4");
		Assert.True(Game.Get<tk2dButton>("playbg").enabled);
		Game.Near(-1.98f, -1.25f, "playbg");
		Game.Do("wait 1");
		// Any one of snd1 to snd7 may be the sound playing.
		Assert.Contains(Enumerable.Range(1, 7), n => Game.Get<AudioSource>("snd" + n).isPlaying);
		Assert.True(Game.Get<ParticleSystem>("p").isPlaying);
		Game.NoExceptions();
	}

	[Fact]
	public void PlayShowsTheLoadingBarWhichLoadsTheSpaOnce()
	{
		Game.Open(0);
		Game.Do("wait 5.2");
		Game.Tap("playbg");
		Game.Do("wait 0.6");
		Assert.Contains("Ad: interstitial shown", Game.Output);
		Assert.True(Game.Get("loading panel").activeInHierarchy);
		// 1 s into loading the bar is between 0.2 and 0.4 full and level 0 is still loaded. Three
		// seconds later level 1 is loaded, with LoadLevel written once.
		Game.Do("wait 1");
		float fill = Game.Get<UnityEngine.UI.Image>("bar").fillAmount;
		Assert.InRange(fill, 0.2f, 0.4f);
		Assert.Equal(0, Engine.Level);
		Game.Do("wait 3");
		Assert.Equal(1, Engine.Level);
		Assert.Equal(1, Game.Count("LoadLevel 1"));
		Assert.NotNull(GameObject.Find("SpaScene"));
		Game.NoExceptions();
	}

	[Fact]
	public void MoreAndRateOpenTheirAddresses()
	{
		Game.Open(0);
		Game.Do("wait 5.2");
		Game.Tap("morebtn", "ratebtn");
		Assert.Equal(1, Game.Count("OpenURL https://play.google.com/store/apps/developer?id=Sample+Studio"));
		Assert.Equal(1, Game.Count("OpenURL https://play.google.com/store/apps/details?id=com.example.dressupgame"));
		// The exit dialog's rate and more open the same addresses as the menu buttons, so each
		// count reaches 2.
		Game.Tap("exitbtn", "rate", "more");
		Assert.Equal(2, Game.Count("OpenURL https://play.google.com/store/apps/developer?id=Sample+Studio"));
		Assert.Equal(2, Game.Count("OpenURL https://play.google.com/store/apps/details?id=com.example.dressupgame"));
	}

	[Fact]
	public void ExitDialogTurnsTheButtonsOffAndCancelOrQuitEndsIt()
	{
		Game.Open(0);
		Game.Do("wait 6");
		Game.Tap("exitbtn");
		Assert.True(Game.Get("exitp").activeInHierarchy);
		// While exitp is open, the tk2dButton on playbg, ratebtn and morebtn is disabled. Cancel
		// turns them back on.
		foreach (var button in new[] { "playbg", "ratebtn", "morebtn" })
			Assert.False(Game.Get<tk2dButton>(button).enabled, button);
		Game.Tap("cancel");
		Assert.False(Game.Get("exitp").activeInHierarchy);
		foreach (var button in new[] { "playbg", "ratebtn", "morebtn" })
			Assert.True(Game.Get<tk2dButton>(button).enabled, button);
		// Quit sets HasQuit and writes Quit exactly once.
		Game.Tap("exitbtn", "quit");
		Assert.True(Engine.HasQuit);
		Assert.Equal(1, Game.Count("Quit"));
		Game.NoExceptions();
	}
}

public class CommandTests
{
	[Fact]
	public void UnknownNamesAndLinesAreSaidAndTheGameGoesOn()
	{
		Game.Open(0);
		// Each bad command costs at most one output line, and the run goes on. A missing object,
		// an unknown verb and a non-numeric wait are each reported. A send whose number does not
		// parse is reported by object and message.
		Game.Do("press nobody", "dance", "wait soon", "send mainpage", "send mainpage gonext x 1");
		Assert.Equal(1, Game.Count("Not found: nobody"));
		Assert.Equal(1, Game.Count("Not a command: dance"));
		Assert.Equal(1, Game.Count("Not a command: wait soon"));
		Assert.Equal(1, Game.Count("Not found: mainpage gonext"));
		// With a valid number, the same message opens the rate address once.
		Game.Do("send mainpage gonext 3");
		Assert.Equal(1, Game.Count("OpenURL https://play.google.com/store/apps/details?id=com.example.dressupgame"));
	}
}
