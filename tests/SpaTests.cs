/*
 * Plays the spa level in order. The hair is shampooed, sponged twice, rinsed, dried and combed.
 * The face then goes through soap, sponge, sho, towal, mask brush, the two eye masks, prem and
 * edRem before next leads to makeup. Each test that reaches a later step replays every earlier one
 * from a fresh open, using the shared command arrays. Scroll's x marks the stages: -6.41, -11.45,
 * -19.9 and -29.9.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SpaTests
{
	static readonly string[] Shampoo = { "press Ssoap", "move -2.2 1.8 0.3", "release", "wait 10" };
	/// <summary>
	/// The first sponge pass sweeps right along y 1.3 and back along 2.3. The second pass runs the
	/// same rows the other way.
	/// </summary>
	static readonly string[] SpongeOnce = { "press Ssponge", "move -2.6 -1 0.2", "move -2.6 1.3 0.2", "move 2.6 1.3 1", "move 2.6 2.3 0.3", "move -2.6 2.3 1", "release" };
	static readonly string[] SpongeAgain = { "press Ssponge", "move 2.6 1.3 0.3", "move -2.6 1.3 1", "move -2.6 2.3 0.3", "move 2.6 2.3 1", "release", "wait 1.5" };
	/// <summary>
	/// The rinse sweeps across x ±2.8 at y 2.3, then at y 3.3.
	/// </summary>
	static readonly string[] Rinse = { "press hairsho", "move -2.8 2.3 0.3", "move 2.8 2.3 1.5", "move 2.8 3.3 0.3", "move -2.8 3.3 1.5", "release", "wait 3" };
	static readonly string[] Dry = { "press Shtowal", "move -2.8 1.8 0.3", "move 2.8 1.8 1", "move -2.8 1.8 1", "release", "wait 1.5" };

	/// <summary>
	/// The tool is carried to the point, held there for the given seconds (3.6 by default), then
	/// released.
	/// </summary>
	static void Hold(string tool, string at, string seconds = "3.6")
	{
		Game.Do("press " + tool, "move " + at + " 0.3", "wait " + seconds, "release");
	}

	static void Comb()
	{
		// Three comb spots held 5 s each hide the hair pieces checked after combing.
		Hold("comb", "-0.3 1.5", "5");
		Hold("comb", "1.8 1.9", "5");
		Hold("comb", "-0.7 1.1", "5");
	}

	[Fact]
	public void HairIsShampooedSoapedRinsedDriedAndCombed()
	{
		Game.Open(1);
		Game.Do(Shampoo);
		Assert.True(Game.Get("hd1").GetComponent<SpriteRenderer>().enabled);
		Assert.True(Game.Get<BoxCollider>("Ssponge").enabled);
		Game.Do(SpongeOnce);
		Game.Do(SpongeAgain);
		Assert.True(Game.Get<BoxCollider>("hairsho").enabled);
		Assert.False(Game.Get("hd1").activeSelf);
		Assert.All(Enumerable.Range(0, 23), i => Assert.True(Game.Get<SpriteRenderer>("water drop (" + i + ")").enabled));
		Game.Do(Rinse);
		Assert.InRange(GameManager.Instance.iPartVal, 190, 200);
		Assert.False(Game.Get<SpriteRenderer>("bubl (1)").enabled);
		Game.Near(-6.41f, -4.2f, "Scroll");
		Assert.True(Game.Get<BoxCollider>("Shtowal").enabled);
		Game.Do(Dry);
		// Drying takes every one of the 23 water drops to alpha 0 or below.
		Assert.All(Enumerable.Range(0, 23), i => Assert.True(Game.Alpha("water drop (" + i + ")") <= 0));
		Assert.Equal("towel", Game.Sprite("Shtowal"));
		Comb();
		foreach (var hair in new[] { 1, 4, 5, 6, 7, 8, 9 })
			Assert.False(Game.Get("Hair (" + hair + ")").activeSelf);
		Assert.True(Game.Get("face clean").activeInHierarchy);
		Game.Near(0f, -3.65f, "comb");
		Assert.True(Game.Get<BoxCollider>("soap").enabled);
		Game.NoExceptions();
	}

	[Fact]
	public void FaceIsTreatedAndNextLeadsToMakeup()
	{
		Game.Open(1);
		Game.Do(Shampoo);
		Game.Do(SpongeOnce);
		Game.Do(SpongeAgain);
		Game.Do(Rinse);
		Game.Do(Dry);
		Comb();
		Hold("soap", "0.4 1", "6");
		Game.Near(-11.45f, -4.2f, "Scroll");
		Assert.True(Game.Get("drop").activeSelf);
		Hold("sponge", "0 0.5");
		Game.Do("wait 2");
		Assert.True(Game.Alpha("bubble") > 1);
		Hold("sho", "0 0.5");
		Game.Do("wait 3");
		Assert.True(Game.Alpha("bubble") < 0);
		Hold("towal", "0 0.5");
		Game.Do("wait 2");
		Hold("mask brush", "0 0.5");
		Game.Do("wait 3");
		Assert.True(Game.Alpha("mask") > 1);
		Game.Near(-19.9f, -4.2f, "Scroll");
		// A hold of 0 s is enough for M1eye, which then enables M2eye. After M2eye, blackBg shows
		// and the clock sits at the origin until it moves off within 14 s.
		Hold("M1eye", "0.4 0.8", "0");
		Assert.True(Game.Get<BoxCollider>("M2eye").enabled);
		Hold("M2eye", "-1.1 0.8", "5");
		Assert.True(Game.Get<SpriteRenderer>("blackBg").enabled);
		Game.Near(0f, 0f, "clock");
		Game.Do("wait 14");
		Game.Near(7.61f, -1.92f, "clock");
		Assert.Equal("eye mask", Game.Sprite("M1eye"));
		Hold("sho1", "0 0.5");
		Game.Do("wait 2");
		Hold("towal1", "0 0.5");
		Game.Do("wait 3");
		Game.Near(-29.9f, -4.2f, "Scroll");
		// prem is held at four points for 3.5 s each in one press, then goes back to -0.7,-3.65.
		Game.Do("press prem", "move 0.95 -0.28 0.3", "wait 3.5", "move 0.14 -1.01 0.3", "wait 3.5",
			"move 0.06 1.1 0.3", "wait 3.5", "move -0.61 -0.45 0.3", "wait 3.5", "release", "wait 1.5");
		Game.Near(-0.7f, -3.65f, "prem");
		Assert.True(Game.Get<BoxCollider>("edRem").enabled);
		Hold("edRem", "0.4 0.8", "0");
		Assert.False(Game.Get("eye darkk (1)").activeSelf);
		Hold("edRem1", "-1.1 0.8", "9");
		Assert.False(Game.Get("eye darkk (2)").activeSelf);
		Game.Near(2.74f, 3.03f, "next");
		Assert.True(Game.Get<ParticleSystem>("GdP").isPlaying);
		Game.Tap("next");
		Game.Do("wait 4");
		Assert.Equal(2, Engine.Level);
		Game.NoExceptions();
	}

	[Fact]
	public void ToolsWorkOnlyWhenTheirTurnHasComeAndInsideTheirZone()
	{
		Game.Open(1);
		Game.Do("wait 1");
		// Used before its turn, Ssponge returns to -0.7,-3.65 and bubl (110) stays at alpha 0.
		Hold("Ssponge", "0 1.8", "1");
		Game.Near(-0.7f, -3.65f, "Ssponge");
		Assert.Equal(0f, Game.Alpha("bubl (110)"));
		// Ssoap follows the drag to 1.5,1.8, outside its zone at -2.2,1.8. On release it returns
		// to -2.16,-3.65, keeps its Drag and leaves hd1 hidden.
		Game.Do("press Ssoap", "move 1.5 1.8 0.3", "wait 1");
		Game.Near(1.5f, 1.8f, "Ssoap");
		Game.Do("release");
		Game.Near(-2.16f, -3.65f, "Ssoap");
		Assert.NotNull(Game.Get<Drag>("Ssoap"));
		Assert.False(Game.Get<SpriteRenderer>("hd1").enabled);
		Game.NoExceptions();
	}

	[Fact]
	public void BubbleNeedsTwoSpongeTouches()
	{
		Game.Open(1);
		// With a trigger collider the sponge would touch the bubbles again on its way back.
		Game.Get<BoxCollider>("Ssponge").isTrigger = true;
		Game.Do(Shampoo);
		Game.Do(SpongeOnce);
		// One pass leaves bubl (110) at half alpha, i_hairSoap at 0 and hairsho off. The second
		// pass brings 195 and alpha 1, with all 200 bubble colliders enabled.
		Assert.Equal(0.5f, Game.Alpha("bubl (110)"));
		Assert.Equal(0, GameManager.Instance.i_hairSoap);
		Assert.False(Game.Get<BoxCollider>("hairsho").enabled);
		Game.Do(SpongeAgain);
		Assert.Equal(195, GameManager.Instance.i_hairSoap);
		Assert.Equal(1f, Game.Alpha("bubl (110)"));
		Assert.All(Enumerable.Range(1, 200), i => Assert.True(Game.Get<BoxCollider>("bubl (" + i + ")").enabled));
	}
}
