/*
 * Builds each game level from code once Install has handed Build to Engine.Levels. Build picks one
 * builder by level number. The builders for levels 0 to 4 start with Root, which makes the level's
 * script object. They then fill that script's fields and create the named objects it looks up.
 * Make places every object relative to an optional parent, and Picture adds a SpriteRenderer with
 * a blank sprite of the same name. Button adds a collider and a tk2dButton that sends its message
 * and number to the level's script object, so names and the order of children must stay as they
 * are.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each level in code, as Unity loaded it from a scene file: every object the scripts find
/// by name, by child index or through their fields, in the state they expect. Sprites are blank
/// placeholders with names. Numbers as the scripts load them: 0 main menu, 1 spa, 2 makeup,
/// 3 dress-up, 4 final; 5 holds the tween examples.
/// </summary>
public static class Levels
{
	public static void Install()
	{
		// Program calls Install before Engine.Load, so the delegate is set before the first level
		// is built.
		Engine.Levels = Build;
	}

	static void Build(int level)
	{
		// A number outside 0 to 5 matches no case and builds nothing; Program refuses such numbers
		// before this point.
		switch (level) {
		case 0: Menu(); break;
		case 1: Spa(); break;
		case 2: Makeup(); break;
		case 3: DressUp(); break;
		case 4: Final(); break;
		case 5: Examples(); break;
		}
	}

	static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		var g = new GameObject(name);
		if (parent != null)
			g.transform.SetParent(parent.transform);
		// Position is set after parenting, so x and y are relative to the parent; an object
		// without a parent is a root, where local and world positions agree.
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	static T With<T>(string name, float x = 0, float y = 0, GameObject parent = null) where T : Component, new()
	{
		return Make(name, x, y, parent).AddComponent<T>();
	}

	static Sprite Blank(string name)
	{
		return new Sprite { name = name };
	}

	static Sprite[] Blanks(string name, int count)
	{
		// Names are numbered from 0: Blanks("cheeks", 6) gives cheeks0 to cheeks5.
		return Enumerable.Range(0, count).Select(i => Blank(name + i)).ToArray();
	}

	static GameObject Picture(string name, float x = 0, float y = 0, GameObject parent = null, float alpha = 1f, bool shown = true)
	{
		var g = Make(name, x, y, parent);
		var renderer = g.AddComponent<SpriteRenderer>();
		renderer.sprite = Blank(name);
		// Alpha 0 keeps a picture in place but invisible. Passing shown false turns only the
		// renderer off: the object stays active, so it can still be found by name.
		renderer.color = new Color(1, 1, 1, alpha);
		renderer.enabled = shown;
		return g;
	}

	/// <summary>A button: a press on its collider sends the message, with its number, to the level's script.</summary>
	static GameObject Button(string name, float x, float y, Component to, string message, int number = 0, GameObject parent = null)
	{
		var g = Picture(name, x, y, parent);
		g.AddComponent<BoxCollider>();
		var button = g.AddComponent<tk2dButton>();
		// The target is the script's GameObject, not the component, so the message reaches every
		// script on that object.
		button.target = to.gameObject;
		button.message = message;
		button.number = number;
		return g;
	}

	static void Sounds(params string[] names)
	{
		foreach (var name in names)
			With<AudioSource>(name);
	}

	/// <summary>snd1 to sndN, the random voices of app_Snd_play.</summary>
	static void Voices(int count)
	{
		for (int i = 1; i <= count; i++)
			With<AudioSource>("snd" + i);
	}

	static void Particles(params string[] names)
	{
		foreach (var name in names)
			With<ParticleSystem>(name);
	}

	/// <summary>A small trigger: the bubbles and water drops that the sponge and towel touch.</summary>
	static void Trigger(GameObject g, string tag)
	{
		g.tag = tag;
		var box = g.AddComponent<BoxCollider>();
		box.isTrigger = true;
		// A 0.1 by 0.1 box, so a tool sweeping across the picture touches the drops one by one and
		// not all at once.
		box.size = new Vector3(0.1f, 0.1f, 1f);
	}

	/// <summary>The level's script object: child 0 its background, child 1 the loading panel.</summary>
	static T Root<T>(string name) where T : MonoBehaviour, new()
	{
		var root = Make(name);
		// The background is made first and the panel second, which makes them child 0 and child 1;
		// adding another child to root ahead of them would shift those indices.
		Picture("background", 0, 0, root);
		var panel = Make("loading panel", 0, 0, root);
		panel.AddComponent<loading>();
		With<Image>("bar", 0, -2, panel);
		Picture("rol_3", 0, 0, panel);
		return root.AddComponent<T>();
	}

	static GameObject[] Panels()
	{
		var parent = Make("Panels");
		// Panel1 to Panel5, all at x 10 under one parent "Panels"; index 0 of the array is Panel1.
		return Enumerable.Range(1, 5).Select(i => Picture("Panel" + i, 10, 0, parent)).ToArray();
	}

	/// <summary>The makeup layers on the face and the sprites they take (slot 0 unused); the sticker
	/// is hidden in makeup until one is chosen, and shown in dress-up.</summary>
	static void Face(float alpha, bool stickerShown)
	{
		var s = With<spritescript>("spriteObj");
		// Each array has six sprites, 0 to 5, so choices 1 to 5 each have a sprite of their own.
		s.cheeks = Blanks("cheeks", 6);
		s.lipss = Blanks("lips", 6);
		s.eyebrow = Blanks("eyebrow", 6);
		s.eyelashes = Blanks("eyelashes", 6);
		s.sticker = Blanks("sticker", 6);
		foreach (var side in new[] { "1", "2" }) {
			// Two passes, side "1" then "2", give cheek1_1, cheek1_2, lips (1), then cheek2_1,
			// cheek2_2, lips (2). All of them share the alpha passed in, so makeup starts them
			// invisible at 0 and dress-up shows them at 1.
			Picture("cheek" + side + "_1", -1.03f, 0f, null, alpha);
			Picture("cheek" + side + "_2", 0.62f, 0f, null, alpha);
			Picture("lips (" + side + ")", 0.02f, -1.23f, null, alpha);
		}
		foreach (var name in new[] { "eyeBrow", "eyeBrow (4)", "eyeLashes (2)", "eyeLashes (4)" })
			Picture(name, -1.02f, 0.07f, null, alpha);
		foreach (var name in new[] { "eyeBrow (1)", "eyeBrow (3)", "eyeLashes (1)", "eyeLashes (3)" })
			Picture(name, 0.62f, 0.07f, null, alpha);
		// The sticker always has alpha 1; whether it is seen depends only on its renderer being
		// on.
		Picture("stiker", 0.9f, -0.6f, null, 1, stickerShown);
	}

	static void Menu()
	{
		var m = Root<mainpage>("mainpage");
		// The play button starts with its tk2dButton off. It sends gonext with 1, while morebtn
		// and ratebtn send gonext with 2 and 3.
		m.playbg = Button("playbg", -1.98f, -9f, m, "gonext", 1);
		m.playbg.GetComponent<tk2dButton>().enabled = false;
		for (int i = 0; i < 8; i++)
			With<ParticleSystem>("sparkle" + i, 0, 0, m.playbg);
		m.play = Picture("play", -1.9f, -9f);
		m.textbg = Picture("textbg", -1.42f, 9f);
		m.text1 = Picture("text1", -9f, 3.73f);
		m.text2 = Picture("text2", -9f, 3.234f);
		m.text3 = Picture("text3", -9f, 2.643f);
		m.exitp = Picture("exitp");
		m.exitp.SetActive(false);
		string[] answers = { "rate", "quit", "cancel", "more" };
		for (int i = 0; i < 4; i++)
			Button(answers[i], -1.5f + i, -1f, m, "exit_btns", i + 1, m.exitp);
		m.bgitm = Picture("bgitm", 0, -3f);
		m.morebtn = Button("morebtn", 2.41f, -9f, m, "gonext", 2);
		m.ratebtn = Button("ratebtn", -2.62f, -9f, m, "gonext", 3);
		m.exitbtn = Button("exitbtn", -2.66f, -9f, m, "exitgame");
		var dresses = With<spritescript>("obj");
		dresses.dressp1 = Blanks("dress top ", 11);
		dresses.dressp2 = Blanks("dress skirt ", 11);
		m.obj = dresses.gameObject;
		m.click = With<AudioSource>("click");
		m.cmpl = With<AudioSource>("cmpl");
		m.gudParticl = With<AudioSource>("gudParticl");
		m.globelight = Picture("globelight");
		Sounds("bgs");
		Voices(7);
		// The dress previews show the first top and the first skirt, sprites 0 of the arrays held
		// by "obj".
		Picture("dd", 0.5f, -0.5f).GetComponent<SpriteRenderer>().sprite = dresses.dressp1[0];
		Picture("du", 0.5f, -2f).GetComponent<SpriteRenderer>().sprite = dresses.dressp2[0];
		Particles("p");
	}

	/// <summary>A tool in the spa's strip: it is dragged only once its collider is on.</summary>
	static GameObject Tool(GameObject strip, string name, float x, bool on = false)
	{
		var tool = Picture(name, x, 0.55f, strip);
		// The collider decides whether a tool can be picked up. Only Ssoap passes on as true, so
		// every other tool in the strip starts with its collider off.
		tool.AddComponent<BoxCollider>().enabled = on;
		tool.AddComponent<Drag>();
		return tool;
	}

	static void Spa()
	{
		var spa = Root<SpaScene>("SpaScene");
		// Each step scrolls the strip to its next tools: x 0, -6.41, -11.45, -17.6, -19.9, -25.78, -29.9.
		var strip = Make("Scroll", 0, -4.2f);
		spa.scrl = strip;
		Tool(strip, "Ssoap", -2.16f, true);
		Tool(strip, "Ssponge", -0.7f).AddComponent<itemCollScript>();
		// The spray is a child of its tool, 1 below it. Its own 1.6 by 1 collider, tag "part" and
		// itemCollScript let the spray itself touch the hair, not only the bottle.
		var spray = With<ParticleSystem>("hairsho spray", 0, -1f, Tool(strip, "hairsho", 0.8f)).gameObject;
		spray.AddComponent<BoxCollider>().size = new Vector3(1.6f, 1f, 1f);
		spray.AddComponent<itemCollScript>();
		spray.tag = "part";
		Tool(strip, "Shtowal", 4.9f).AddComponent<itemCollScript>();
		Tool(strip, "comb", 6.41f);
		Tool(strip, "soap", 8.2f);
		Tool(strip, "sponge", 10.7f);
		With<ParticleSystem>("sho spray", 0, -1f, Tool(strip, "sho", 12.2f));
		Tool(strip, "towal", 16.9f);
		Tool(strip, "mask brush", 18.4f);
		Tool(strip, "M1eye", 19.2f);
		Tool(strip, "M2eye", 20.7f);
		With<ParticleSystem>("sho1 spray", 0, -1f, Tool(strip, "sho1", 25f));
		Tool(strip, "towal1", 26.5f);
		Tool(strip, "prem", 29.2f);
		Tool(strip, "edRem", 30f);
		Tool(strip, "edRem1", 30.8f);

		Picture("hand", 14f, 10f);
		Picture("bubble", 0, 0.5f, null, 0);
		Picture("dart", 0, 0.5f);
		Picture("waterDrops", 0, 0.5f, null, 0);
		Picture("mask", 0, 0.5f, null, 0);
		// Four spots, each with a hidden d picture and a shown p picture at the same point, e.g.
		// d1 and p1 at (0.06, 1.1).
		float[] spotX = { 0.06f, -0.61f, 0.95f, 0.14f }, spotY = { 1.1f, -0.45f, -0.28f, -1.01f };
		for (int i = 0; i < 4; i++) {
			Picture("d" + (i + 1), spotX[i], spotY[i], null, 1, false);
			Picture("p" + (i + 1), spotX[i], spotY[i]);
		}
		Picture("eye darkk (1)", 0.42f, 0.86f);
		Picture("eye darkk (2)", -1.08f, 0.86f);
		Picture("edd1", -1.08f, 0.86f, null, 1, false);
		Picture("edd2", 0.42f, 0.86f, null, 1, false);
		Picture("eye mask (4)", -0.33f, 0.86f);
		Picture("blackBg", 0, 0, null, 1, false);
		var clock = Picture("clock", 7.61f, -1.92f);
		Picture("ned1", 0, 0, clock);
		Picture("ned2", 0, 0, clock);
		var face = Picture("face", 0, 0.5f);
		Picture("face clean", 0, 0, face).SetActive(false);
		Picture("face glow", 0, 0, face).SetActive(false);
		foreach (var n in new[] { 1, 4, 5, 6, 7, 8, 9 })
			Picture("Hair (" + n + ")", 0, 2f);
		for (int i = 1; i <= 6; i++)
			Picture("hd" + i, i <= 3 ? 1.3f : -1.3f, 1.8f, null, 1, false);
		Picture("cl", 0, 3.5f);
		Button("next", 2.74f, 8f, spa, "gotonext");
		Button("back", -2.4f, 4.5f, spa, "goback");
		Particles("GdP", "p");
		// Bubbles over the hair where the sponge sweeps; water drops across it where the towel does.
		for (int i = 0; i < 200; i++) {
			// A grid of 20 columns and 10 rows, spaced 0.2 across and 0.18 up. The integer
			// division i / 20 picks the row, so bubl (1) lands at (-1.9, 1), bubl (20) at (1.9,
			// 1), bubl (21) at (-1.9, 1.18) and bubl (200) at (1.9, 2.62).
			var bubble = Picture("bubl (" + (i + 1) + ")", -1.9f + i % 20 * 0.2f, 1f + i / 20 * 0.18f, null, 0);
			Trigger(bubble, "hb");
			// A Rigidbody on one side of a pair is what lets trigger contacts register. Gravity is
			// off so the bubbles stay where they are placed.
			bubble.AddComponent<Rigidbody>().useGravity = false;
		}
		for (int i = 0; i < 23; i++)
			Trigger(Picture("water drop (" + i + ")", -1.76f + i * 0.16f, 1.8f, null, 1, false), "wdrps");
		Sounds("spnch", "show", "drpSnd", "mup", "gudPart", "clockSnd", "gd", "GD", "bgs");
		Voices(16);
		spa.drop = Picture("drop", 0.9f, 1.8f);
		spa.drop.SetActive(false);
		spa.drop1 = Picture("drop1", 1.1f, 1.8f);
		spa.drop1.SetActive(false);
		spa.eyemask = Blank("eye mask");
		spa.towel = Blank("towel");
		spa.newEyeMask = Blank("eye mask held");
		spa.NewTowl = Blank("towel held");
		spa.closeEyes = Picture("closeEyes", -0.33f, 0.86f);
		spa.lips = Picture("lips", 0.02f, -1.23f);
	}

	static void Makeup()
	{
		var m = Root<makeupscript>("Makeup");
		m.scrolBtn = new GameObject[6];
		for (int i = 0; i < 6; i++)
			m.scrolBtn[i] = Button("tab" + i, -2.5f + i, 4.3f, m, i == 0 ? "goback" : "selectItem", i);
		m.closeEys = Picture("closeEys", -0.2f, 0.07f);
		m.scrl = With<Text>("scrl");
		Picture("111", -2f, 4f);
		Picture("222", 2f, 4f);
		Picture("cl", 0, 3.5f);
		// The choices in each panel, in makeupscript's panel order.
		var panels = Panels();
		string[] choices = { "cheeks", "lipstick", "eyeshade", "eyebrow", "sticker" };
		string[] messages = { "changecheeks", "changelipstick", "changeeyeshades", "changeeyebrowk", "changesticker" };
		for (int i = 0; i < 5; i++)
			for (int n = 1; n <= 5; n++)
				Button(choices[i] + n, 0, 3 - n, m, messages[i], n, panels[i]);
		// The face layers start at alpha 0 and the sticker hidden, so nothing is seen until a
		// choice is made.
		Face(0, false);
		string[] tools = { "cheksTool", "lipsTool", "eyebrowTool", "eyeshadeTool" };
		for (int i = 0; i < 4; i++) {
			// The tools are spaced 1.2 apart at x -1.8, -0.6, 0.6 and 1.8. Each is tagged "mk" and
			// starts with its collider off.
			var tool = Picture(tools[i], -1.8f + i * 1.2f, -3.8f);
			tool.tag = "mk";
			tool.AddComponent<BoxCollider>().enabled = false;
		}
		With<ScrollRect>("srcc", 0, -3.8f);
		Particles("p", "GdP");
		Button("next", 2.48f, 8f, m, "gotonext");
		Sounds("itm", "spnch", "gudPart", "drpSnd", "mup", "gd", "GD");
		Voices(16);
	}

	/// <summary>Five items, one in each panel, each swiped down and dropped on its slot on the body.</summary>
	static void DressUp()
	{
		var d = Root<DressUp>("DressUp");
		// Six copies of the same point, (1.55, 1.6, 0).
		d.poss = Enumerable.Range(0, 6).Select(i => new Vector3(1.55f, 1.6f, 0)).ToArray();
		d.bgitm = Picture("bgitm", 0, -3f);
		Face(1, true);
		Picture("111", -2f, 4f);
		Picture("222", 2f, 4f);
		Picture("hand", 10f, 1f);
		var panels = Panels();
		for (int i = 1; i <= 5; i++)
			Button("tab" + i, -2.5f + i, 4.3f, d, "selectItem", i);
		Button("next", 2.48f, 8f, d, "gotonext");
		Particles("GdP");
		Sounds("itm", "gudPart", "mup", "gd", "GD");
		Voices(16);
		float[] slotY = { 3f, 1.5f, 0f, -1.5f, -3f };
		for (int i = 0; i < 5; i++) {
			// item1 to item5 are tagged "neclas". item5 alone gets a child, and each item is
			// handed to Engine.KeepAsPrefab, which puts it in the item's preFabInst.
			var prefab = Picture("item" + (i + 1));
			prefab.tag = "neclas";
			if (i == 4)
				Picture("item5 inner", 0, 0, prefab);
			Engine.KeepAsPrefab(prefab);
			var item = Picture("choice" + (i + 1), 0, 2f, panels[i]).AddComponent<Drag_Item>();
			// The ScrollRect goes on the panel itself, so each panel carries one.
			item.srct = panels[i].AddComponent<ScrollRect>();
			item.preFabInst = prefab;
			// The fifth target is named "bdr" instead of slot5, at x -0.8 like the others.
			item.obj = Make(i == 4 ? "bdr" : "slot" + (i + 1), -0.8f, slotY[i]);
			// Worked for item1 with slot1 at y 3: xG -1.8, xL 0.2, yG 2.3, yL 3.7, that is 1
			// either side of the slot's x and 0.7 either side of its y.
			item.xG = -1.8f;
			item.xL = 0.2f;
			item.yG = slotY[i] - 0.7f;
			item.yL = slotY[i] + 0.7f;
			item.scl = new Vector3(1, 1, 1);
			item.particl = With<ParticleSystem>("sparkle" + (i + 1), -0.8f, slotY[i]);
			item.down = true;
		}
	}

	static void Final()
	{
		var f = Root<finalScript>("final");
		f.bgSprite = Blanks("background ", 5);
		Button("bt", 0, -3.5f, f, "gotonext");
		Button("bgbtn", 2.2f, -3.5f, f, "changeBg");
		// a1 to a9 are spaced 0.4 apart from x -1.6 to 1.6, at y 3.
		for (int i = 1; i < 10; i++)
			With<ParticleSystem>("a" + i, -2f + i * 0.4f, 3f);
		Picture("fbg");
		Picture("girl", 0, -0.5f);
		Sounds("bgs", "gudPart", "itm");
		Voices(16);
	}

	static void Examples()
	{
		// Level 5 has no Root. Each example script gets the object it moves, and the follow target
		// gets a collider and DragTarget so it can be dragged.
		With<CustomPluginExampleBrain>("CustomPlugin").txtCustomRange = With<Text>("txtCustomRange", 0, 4f);
		var target = Picture("followTarget", 2f, 2f);
		target.AddComponent<BoxCollider>();
		target.AddComponent<DragTarget>();
		With<Follow>("follower", -2f, -2f).target = target.transform;
		With<Paths>("Paths").target = Picture("pathTarget").transform;
		With<Sequences>("Sequences").cube = Picture("cube", -2f, -3f).transform;
		var player = Picture("player", 1f, 0f);
		player.AddComponent<Rigidbody>();
		player.AddComponent<playerScript>();
	}
}
