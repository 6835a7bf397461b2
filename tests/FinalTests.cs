/*
 * Checks the final level: bgbtn gives fbg one of five background sprites, and bt hides the banner,
 * shows a video ad, removes bgs and girl and shows the loading panel. After a further 3.5 s, level
 * 0 is loaded again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FinalTests
{
	[Fact]
	public void BackgroundChangesAndNextReturnsToTheMenu()
	{
		Game.Open(4);
		Game.Do("wait 2");
		Assert.True(Game.Get<ParticleSystem>("a9").isPlaying);
		Game.Tap("bgbtn");
		// Any of background 0 to background 4 is accepted, since the pick is not fixed.
		Assert.Contains(Game.Sprite("fbg"), Enumerable.Range(0, 5).Select(i => "background " + i));
		Assert.True(Game.Get<AudioSource>("gudPart").isPlaying);
		Game.Tap("bt");
		Game.Do("wait 0.6");
		Assert.Contains("Ad: banner hidden", Game.Output);
		Assert.Contains("Ad: video ad shown", Game.Output);
		Assert.Null(Game.Get("bgs"));
		Assert.Null(Game.Get("girl"));
		Assert.True(Game.Get("loading panel").activeInHierarchy);
		Game.Do("wait 3.5");
		Assert.Equal(0, Engine.Level);
		Game.NoExceptions();
	}
}
