/*
 * Checks the DOTween examples in level 5: a custom plugin tweening a CustomRange shown as text, a
 * follower chasing a draggable target, a looping path, a sequence on a cube and a pushed player.
 * Values are sampled part-way through a tween and again after it should have ended.
 */
using DG.Tweening;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ExampleTests
{
	[Fact]
	public void CustomPluginTweensTheRangeOnItsText()
	{
		Game.Open(5);
		Game.Do("wait 2");
		string[] lines = Game.Get<Text>("txtCustomRange").text.Split('\n');
		// At 2 s the text holds the two range ends on separate lines, each still short of its end
		// values of 20 and 100.
		Assert.InRange(float.Parse(lines[0], System.Globalization.CultureInfo.InvariantCulture), 1f, 19f);
		Assert.InRange(float.Parse(lines[1], System.Globalization.CultureInfo.InvariantCulture), 11f, 99f);
		Game.Do("wait 2.1");
		Assert.Equal("20\n100", Game.Get<Text>("txtCustomRange").text);
		// A relative end value is an offset from the start; speed-based timing is the change's length over the speed.
		var range = new CustomRange(1, 2);
		// SetRelative adds the end value 20,100 to the start 1,2, so after the 1 s tween the range
		// is 21,102.
		DOTween.To(new CustomRangePlugin(), () => range, x => range = x, new CustomRange(20, 100), 1).SetRelative();
		Game.Do("wait 1.1");
		Assert.Equal(21f, range.min);
		Assert.Equal(102f, range.max);
		// The change 6,8 has length 10, and 10 over a speed of 5 gives 2 seconds.
		Assert.Equal(2f, new CustomRangePlugin().GetSpeedBasedDuration(new NoOptions(), 5, new CustomRange(6, 8)));
		Game.NoExceptions();
	}

	[Fact]
	public void FollowerReachesItsTargetAndHeadsForWhereItIsDragged()
	{
		Game.Open(5);
		Game.Do("wait 1");
		Assert.True(Game.Get("follower").transform.position.x > -2f && Game.Get("follower").transform.position.x < 2f);
		Game.Do("wait 1.1");
		Game.Near(2f, 2f, "follower");
		// The press lands 0.3,0.2 off the target's 2,2, and the drag keeps that offset. Ending at
		// 0.3,3.2 leaves the target at 0,3, which the follower reaches within 2.1 s.
		Game.Do("press followTarget 2.3 2.2", "move 0.3 3.2 0.5", "release");
		Game.Near(0f, 3f, "followTarget");
		Game.Do("wait 2.1");
		Game.Near(0f, 3f, "follower");
		Game.Open(5);
		// On a fresh open, the same press dragged to the origin puts the target at -0.3,-0.2, the
		// negated press offset.
		Game.Do("press followTarget 2.3 2.2", "move 0 0 0.5", "release");
		Game.Near(-0.3f, -0.2f, "followTarget");
		Game.NoExceptions();
	}

	[Fact]
	public void PathLoopsBackToItsStartFacingAlongIt()
	{
		Game.Open(5);
		Game.Do("wait 2");
		Vector3 away = Game.Get("pathTarget").transform.position;
		Assert.True(away.z > 5f);
		Assert.NotEqual(0f, Game.Get("pathTarget").transform.eulerAngles.y);
		// The target is at the origin 4.02 s after opening and again 4 s later, so the path loops.
		Game.Do("wait 2.02");
		Game.Near(0f, 0f, "pathTarget", 0.05f);
		Game.Do("wait 4");
		Game.Near(0f, 0f, "pathTarget", 0.05f);
	}

	[Fact]
	public void SequenceMovesAndColoursTheCubeThereAndBack()
	{
		Game.Open(5);
		Game.Do("wait 5");
		// At 5 s the cube is at 4,-3 with yellow's blue component. By 9 s it is back at -2,-3 with
		// blue at 1.
		Game.Near(4f, -3f, "cube", 0.02f);
		Color colour = Game.Get<Renderer>("cube").material.color;
		Assert.Equal(Color.yellow.b, colour.b, 2);
		Game.Do("wait 4");
		Game.Near(-2f, -3f, "cube", 0.02f);
		Assert.Equal(1f, Game.Get<Renderer>("cube").material.color.b, 2);
	}

	[Fact]
	public void PlayerIsPushedUpAndAlongX()
	{
		Game.Open(5);
		Game.Do("wait 0.5");
		Vector3 at = Game.Get("player").transform.position;
		Assert.True(at.x > 1.5f && at.y > 0.5f, at.ToString());
	}
}
