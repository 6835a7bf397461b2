/*
 * Runs a step-by-step spa makeover scene. Start resets the shared GameManager progress values,
 * starts a blink loop and pulses the first tool. Update watches a PlayerPrefs flag to switch
 * scenes. Each stage coroutine plays the same reward burst (particle "p", sound "gudPart" and a
 * random voice line), and most then send the finished tool back to
 * GameManager.Instance.is_old_position, often slide scrl left to the next station, and pulse the
 * next tool before enabling its BoxCollider. The stages therefore form a chain in which finishing
 * one tool unlocks the next, and the comb stages also step the b_hair1/b_hair2/b_hair3 flags in
 * order. Every scene object is looked up by name with GameObject.Find, which only returns active
 * objects, so renaming or deactivating one breaks the chain at that step.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class SpaScene : MonoBehaviour
{
	/// <summary>
	/// Slid along x to a fixed value as stages finish (-11.45, -17.6, -19.9, -25.78, -29.9), so its
	/// x position is the visible stage progress.
	/// </summary>
	public GameObject scrl;

	/// <summary>
	/// SoapWork reveals these two with SetActive(true) one after the other and eases them down to
	/// world y 0.61 and 0.27.
	/// </summary>
	public GameObject drop, drop1;

	/// <summary>
	/// Replacement sprites: towel is set on towal and towal1, and eyemask on M1eye and M2eye, each
	/// once that item has been moved back.
	/// </summary>
	public Sprite eyemask, towel;

	public Sprite newEyeMask,NewTowl;

	bool b;

	/// <summary>
	/// closeEyes is switched on and off by CloseEyesWorking.
	/// </summary>
	public GameObject closeEyes, lips;

	/// <summary>
	/// Resets shared progress at scene entry so this scene starts from its first step; b_hair1
	/// starts true because combWork, combWork1 and combWork2 move the flag from 1 to 2 to 3 and
	/// then clear it.
	/// </summary>
	void Start ()
	{
		b = false;
		StartCoroutine(CloseEyesWorking());
		TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.bottom_center);
		// Clears the flag that Update polls, so a 1 left over from earlier does not load scene 2
		// on the first frame.
		PlayerPrefs.SetInt ("load", 0);
		// Child 1 stays hidden until gotonext enables it half a second after being started.
		this.gameObject.transform.GetChild(1).gameObject.SetActive(false);
		GameManager.Instance.iPartVal = 0;
		GameManager.Instance.i_waterDrops = 0;
		GameManager.Instance.p1 = false;
		GameManager.Instance.p2 = false;
		GameManager.Instance.p3 = false;
		GameManager.Instance.p4 = false;
		GameManager.Instance.ed1 = false;
		GameManager.Instance.ed2 = false;
        GameManager.Instance.b_hair1 = true;
        GameManager.Instance.b_hair2 = false;
        GameManager.Instance.b_hair3 = false;
        GameManager.Instance.i_hairSoap = 0;
		// First hint: Ssoap grows to 1.2 and back every second in ping-pong; shampoWork later
		// tweens its scale back to 1.
		iTween.ScaleTo (GameObject.Find ("Ssoap"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		// cl rocks to z -1.7 and back over one second each way, looping.
		iTween.RotateTo (GameObject.Find ("cl"), iTween.Hash ("z", -1.7f, "time", 1f, "Easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Plays one of the AudioSources named snd1 to snd16. Random.Range with int arguments excludes
	/// the upper bound, so 17 is never picked. Each of those objects must exist and be active, or
	/// Find returns null.
	/// </summary>
	public void app_Snd_play ()
	{
		int snd = UnityEngine.Random.Range (1, 17);
		GameObject.Find ("snd" + snd).GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Blink loop: closeEyes is on for one second and off for one. The coroutine then starts a
	/// fresh copy of itself and ends, giving a two-second cycle for as long as this behaviour's
	/// coroutines keep running.
	/// </summary>
	IEnumerator CloseEyesWorking()
	{
		closeEyes.SetActive(true);
		yield return new WaitForSeconds(1f);
		closeEyes.SetActive(false);
		yield return new WaitForSeconds(1f);
		StartCoroutine(CloseEyesWorking());
	}

	/// <summary>
	/// Polls the flag every frame. Resetting it before Application.LoadLevel(2) means it reads 0
	/// again by the time scene 2 starts.
	/// </summary>
	void Update()
	{
		if (PlayerPrefs.GetInt ("load") == 1) {
			PlayerPrefs.SetInt ("load", 0);
			Application.LoadLevel(2);
		}
	}

	/// <summary>
	/// Shampoo stage. Ssoap tips to z -83, and sprites hd4 to hd6 are revealed one at a time, each
	/// with a drip sound, and eased to set local y values. The soap then turns upright, moves to
	/// local (0.5, 6.06) and pours again for hd1 to hd3. Afterwards Ssoap is parked at local
	/// (-2.16, 0.55) rather than at is_old_position, and Ssponge starts pulsing and becomes
	/// clickable.
	/// </summary>
	IEnumerator shampoWork ()
	{
		GameObject.Find ("hand").transform.position = new Vector2 (14f, 10f);
		iTween.ScaleTo (GameObject.Find ("Ssoap"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f, "easetype", iTween.EaseType.linear));
		// The one-second waits after each 1-second tilt let the rotation finish before any sprite
		// appears.
		yield return new WaitForSeconds(0.1f);
		iTween.RotateTo (GameObject.Find ("Ssoap"), iTween.Hash ("z", -83f, "time", 1f, "Easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		// Pattern for each sprite: reveal it and play the drip, then start its 0.5 s eased move
		// 0.1 s later. The 0.3 s gaps stagger the three so they land one after another.
		GameObject.Find ("hd4").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("drpSnd").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("hd4"), iTween.Hash ("y", 0.54f,"time",.5f,"islocal",true, "easetype", iTween.EaseType.easeInOutBack));

		yield return new WaitForSeconds(0.3f);
		GameObject.Find ("hd5").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("drpSnd").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("hd5"), iTween.Hash ("y", 0.23f,"time",.5f,"islocal",true, "easetype", iTween.EaseType.easeInOutBack));

		yield return new WaitForSeconds(0.3f);
		GameObject.Find ("hd6").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("drpSnd").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("hd6"), iTween.Hash ("y", -0.18f,"time",.5f,"islocal",true, "easetype", iTween.EaseType.easeInOutBack));


		// Reward burst after the first three sprites, 0.5 s before the soap turns back to z 0.
		Debug.Log ("a");
		GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
		app_Snd_play ();
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo (GameObject.Find ("Ssoap"), iTween.Hash ("z", 0f, "time", 1f, "Easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		// Second pour position, in the local space of the soap's parent because of islocal.
		iTween.MoveTo (GameObject.Find ("Ssoap"), iTween.Hash ("x", 0.5f,"y",6.06f,"islocal",true,"time", 1f, "easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds(0.1f);
		iTween.RotateTo (GameObject.Find ("Ssoap"), iTween.Hash ("z", -83f, "time", 1f, "Easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);

        GameObject.Find("hd1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("drpSnd").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo
            (GameObject.Find("hd1"),
             iTween.Hash
             ("x", 1.29f,
                 "y", 0.63f,
                 "islocal", true,
                 "time", 0.5f,
                 "easetype", iTween.EaseType.easeInOutBack));

        yield return new WaitForSeconds(0.3f);
        GameObject.Find("hd2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("drpSnd").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo
            (GameObject.Find("hd2"),
             iTween.Hash
             ("x", 1.34f,
                 "y", 0.24f,
                 "islocal", true,
                 "time", 0.5f,
                 "easetype", iTween.EaseType.easeInOutBack));

        yield return new WaitForSeconds(0.3f);
        GameObject.Find("hd3").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("drpSnd").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo
            (GameObject.Find("hd3"),
             iTween.Hash
             ("x", 1.4f,
                 "y", -0.14f,
                 "islocal", true,
                 "time", 0.5f,
                 "easetype", iTween.EaseType.easeInOutBack));


        Debug.Log("a");
        GameObject.Find("p").GetComponent<ParticleSystem>().Play();
        GameObject.Find("gudPart").GetComponent<AudioSource>().Play();
        app_Snd_play();
        yield return new WaitForSeconds(0.5f);
        iTween.RotateTo(GameObject.Find("Ssoap"), iTween.Hash("z", 0f, "time", 1f, "Easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        // Final resting spot for Ssoap in this stage; it does not read is_old_position.
        iTween.MoveTo(GameObject.Find("Ssoap"), iTween.Hash("x", -2.16f, "y", 0.55f, "islocal", true, "time", 1f, "Easetype", iTween.EaseType.easeInOutBack));
        yield return new WaitForSeconds(1f);
        iTween.ScaleTo(GameObject.Find("Ssponge"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        yield return new WaitForSeconds(0.1f);
        // Enabling the collider is the last step, so the sponge only becomes clickable once the
        // whole shampoo sequence has played, about 9 s after start.
        GameObject.Find("Ssponge").GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// Soap stage with the same tilt-and-pour pattern as shampoWork, using drop and drop1. The soap
    /// returns to is_old_position, scrl slides to x -11.45, and the sponge is unlocked.
    /// </summary>
    IEnumerator SoapWork()
	{
		iTween.ScaleTo (GameObject.Find ("soap"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		iTween.RotateTo (GameObject.Find ("soap"), iTween.Hash ("z", 70f, "time", 1f, "Easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		drop.SetActive(true);
		GameObject.Find ("drpSnd").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (drop, iTween.Hash ("y", 0.61f,"time",.5f, "easetype", iTween.EaseType.easeInOutBack));

		yield return new WaitForSeconds(0.3f);
		drop1.SetActive(true);
		GameObject.Find ("drpSnd").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (drop1, iTween.Hash ("y", 0.27f,"time",.5f, "easetype", iTween.EaseType.easeInOutBack));


		Debug.Log ("a");
		GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
		app_Snd_play ();
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo (GameObject.Find ("soap"), iTween.Hash ("z", 0f, "time", 1f, "Easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		// is_old_position is read when this tween is built, so GameManager must already hold the
		// resting spot of the soap at this moment; every later return tween relies on the same
		// field.
		iTween.MoveTo (GameObject.Find ("soap"), iTween.Hash ("position", GameManager.Instance.is_old_position,"time",1f, "Easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo (scrl, iTween.Hash ("x", -11.45f,"time",1f, "Easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		iTween.ScaleTo (GameObject.Find ("sponge"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("sponge").GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// Sponge finished: reward plays at once, the sponge eases back to scale 1 and returns home,
	/// then the shower head sho pulses toward 0.9 and is made clickable.
	/// </summary>
	IEnumerator SponegeWork()
	{
		GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
		app_Snd_play ();
		iTween.ScaleTo (GameObject.Find ("sponge"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo (GameObject.Find ("sponge"), iTween.Hash ("position", GameManager.Instance.is_old_position,"time",1f, "Easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds(1f);
		iTween.ScaleTo (GameObject.Find ("sho"), iTween.Hash ("scale", new Vector3 (0.9f, 0.9f, 1f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("sho").GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// First shower finished: sho shrinks to 0.7 and returns home, scrl slides to -17.6, and towal
	/// is unlocked.
	/// </summary>
	IEnumerator Shower1Work()
	{
		GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
		app_Snd_play ();
		iTween.ScaleTo (GameObject.Find ("sho"), iTween.Hash ("scale", new Vector3 (0.7f, 0.7f, 1f), "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo (GameObject.Find ("sho"), iTween.Hash ("position", GameManager.Instance.is_old_position,"time",1f, "Easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo (scrl, iTween.Hash ("x", -17.6f,"time",1f, "Easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		iTween.ScaleTo (GameObject.Find ("towal"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("towal").GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// Towel finished: towal returns home and takes the towel sprite, then the mask brush is
	/// unlocked. No scrl move happens here, so the brush is used at the -17.6 station.
	/// </summary>
	IEnumerator towelWork()
	{
		GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
		app_Snd_play ();
		iTween.ScaleTo (GameObject.Find ("towal"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo (GameObject.Find ("towal"), iTween.Hash ("position", GameManager.Instance.is_old_position,"time",1f, "Easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds(1f);
		GameObject.Find ("towal").GetComponent<SpriteRenderer> ().sprite = towel;
		iTween.ScaleTo (GameObject.Find ("mask brush"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("mask brush").GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// Mask finished: the brush returns home, scrl slides to -19.9, and M1eye is unlocked.
	/// </summary>
	IEnumerator MaskWork()
	{
		GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();

		GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
		app_Snd_play ();
		iTween.ScaleTo (GameObject.Find ("mask brush"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo (GameObject.Find ("mask brush"), iTween.Hash ("position", GameManager.Instance.is_old_position,"time",1f, "Easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo (scrl, iTween.Hash ("x", -19.9f,"time",1f, "Easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		iTween.ScaleTo (GameObject.Find ("M1eye"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("M1eye").GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// Timed eye-mask wait. blackBg turns on after 0.4 s, and the clock jumps to the origin at 0.7
	/// s. At 2.2 s the ticking sound starts and the needles move. About 10.4 s later ned2 is
	/// stopped and set upright, the clock jumps away, and both eye items go home with the eyemask
	/// sprite. The stage ends with scrl at -25.78 and sho1 unlocked.
	/// </summary>
	IEnumerator M2EyeWork()
	{
		yield return new WaitForSeconds(0.4f);
		GameObject.Find ("blackBg").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds(0.3f);
		// DOJump arguments: end point, jump height 2, two jumps, 2 s duration, no pixel snapping.
		GameObject.Find ("clock").transform.DOJump(new Vector3(0f,0f,0f), 2f, 2, 2f, false);
		yield return new WaitForSeconds(1.5f);
		GameObject.Find ("clockSnd").GetComponent<AudioSource>().Play();
		// ned2 turns a full -360 degrees at 100 degrees per second, about 3.6 s per turn,
		// repeating until iTween.Stop. ned1 rotates once to -10 over 10 s, which fits inside the
		// 10.4 s wait.
		iTween.RotateBy (GameObject.Find ("ned2"), iTween.Hash ("z", -360f, "speed", 100f,"easetype",iTween.EaseType.linear, "looptype",iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("ned1"), iTween.Hash ("z", -10f, "time", 10f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(10.4f);
        // Stop clears ned2's running tweens, and the 0.1 s RotateTo then brings it back to z 0.
        iTween.Stop (GameObject.Find ("ned2"));
		yield return new WaitForSeconds(0.1f);
		iTween.RotateTo (GameObject.Find ("ned2"), iTween.Hash ("z", 0f, "time", .1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.4f);
		GameObject.Find ("clockSnd").GetComponent<AudioSource>().Stop();
		GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();

		GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
		app_Snd_play ();
        // The clock jumps out to (7.61, -1.92) over 2 s. blackBg is hidden 1.2 s in, while the
        // jump is still running.
        GameObject.Find("clock").transform.DOJump(new Vector3(7.61f, -1.92f, 0f), 2f, 2, 2f, false);
        yield return new WaitForSeconds(1.2f);
		GameObject.Find ("blackBg").GetComponent<SpriteRenderer> ().enabled = false;
		// Both eye items return to is_old_position one after the other and take the eyemask sprite
		// on arrival. Each tween copies the field when built, so both end at the same point unless
		// it changes in the second between them.
		iTween.MoveTo (GameObject.Find ("M2eye"), iTween.Hash ("position", GameManager.Instance.is_old_position,"time",1f, "easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds(1f);
		GameObject.Find ("M2eye").GetComponent<SpriteRenderer> ().sprite = eyemask;
		iTween.MoveTo (GameObject.Find ("M1eye"), iTween.Hash ("position", GameManager.Instance.is_old_position,"time",1f, "easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds(1f);
		GameObject.Find ("M1eye").GetComponent<SpriteRenderer> ().sprite = eyemask;
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (scrl, iTween.Hash ("x", -25.78f,"time",1f, "Easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		iTween.ScaleTo (GameObject.Find ("sho1"), iTween.Hash ("scale", new Vector3 (0.9f, 0.9f, 1f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("sho1").GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// Waits 4 s, then plays the reward and moves edd1 and edd2 under "eye mask (4)". It eases them
	/// to local (0.17, 0.32) and (-0.21, 0.29), one second apart. It ends with sounds gd and GD,
	/// the GdP particles, and the next object making a single 2 s jump to (2.74, 3.03).
	/// </summary>
	IEnumerator edRem1work()
	{
        yield return new WaitForSeconds(4f);

        GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
		app_Snd_play ();
		yield return new WaitForSeconds (0.2f);
		// Assigning transform.parent keeps world position, so the pieces stay put when reparented
		// and only the following local-space tweens move them.
		GameObject.Find ("edd1").transform.parent = GameObject.Find ("eye mask (4)").transform;
		GameObject.Find ("edd2").transform.parent = GameObject.Find ("eye mask (4)").transform;
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo (GameObject.Find ("edd1"), iTween.Hash ("position", new Vector3 (0.17f, 0.32f, 0f),"islocal",true,"time",1f, "easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo (GameObject.Find ("edd2"), iTween.Hash ("position", new Vector3 (-0.21f, 0.29f, 0f),"islocal",true,"time",1f, "easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds(1f);
        GameObject.Find("gd").GetComponent<AudioSource>().Play();
        GameObject.Find("GD").GetComponent<AudioSource>().Play();
        GameObject.Find("GdP").GetComponent<ParticleSystem>().Play();
        GameObject.Find("next").transform.DOJump(new Vector3(2.74f, 3.03f, 0f), 2f, 1, 2f, false);

    }
	/// <summary>
	/// Second shower finished: sho1 shrinks to 0.7 and returns home, then towal1 starts pulsing and
	/// is made clickable.
	/// </summary>
	IEnumerator Shower2Work()
	{
		GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
		app_Snd_play ();
		iTween.ScaleTo (GameObject.Find ("sho1"), iTween.Hash ("scale", new Vector3 (0.7f, 0.7f, 1f), "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo (GameObject.Find ("sho1"), iTween.Hash ("position", GameManager.Instance.is_old_position,"time",1f, "Easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds(1f);
		iTween.ScaleTo (GameObject.Find ("towal1"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("towal1").GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// Second towel finished: towal1 returns home with the towel sprite, scrl slides to -29.9, and
	/// prem pulses toward 0.7 and is unlocked.
	/// </summary>
	IEnumerator towel1Work()
	{
		iTween.ScaleTo (GameObject.Find ("towal1"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();

		GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
		app_Snd_play ();
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo (GameObject.Find ("towal1"), iTween.Hash ("position", GameManager.Instance.is_old_position,"time",1f, "Easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds(1f);
		GameObject.Find ("towal1").GetComponent<SpriteRenderer> ().sprite = towel;
		iTween.MoveTo (scrl, iTween.Hash ("x", -29.9f,"time",1f, "Easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		iTween.ScaleTo (GameObject.Find ("prem"), iTween.Hash ("scale", new Vector3 (0.7f, 0.7f, 1f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("prem").GetComponent<BoxCollider> ().enabled = true;
	}
	
	/// <summary>
	/// First comb pass. The comb loops toward local (5.37, 2.51) once per second for 2.2 s and is
	/// then stopped, and Hair (5) is hidden. The hair flags switch from 1 to 2 as the pass begins.
	/// The comb then returns home, pulses toward 0.8, and gets Drag and its collider back for the
	/// next pass.
	/// </summary>
	IEnumerator combWork()
	{
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo (GameObject.Find ("comb"), iTween.Hash ("x", 5.37f,"y",2.51f,"islocal",true, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        GameManager.Instance.b_hair1 = false;
        GameManager.Instance.b_hair2 = true;
        yield return new WaitForSeconds(2.2f);
        GameObject.Find("p").GetComponent<ParticleSystem>().Play();

        GameObject.Find("gudPart").GetComponent<AudioSource>().Play();
        app_Snd_play();
        iTween.Stop (GameObject.Find ("comb"));
        // Hair (5) must still be active here, since Find cannot see inactive objects.
        GameObject.Find("Hair (5)").SetActive(false);
        yield return new WaitForSeconds(0.1f);
		iTween.MoveTo (GameObject.Find ("comb"), iTween.Hash ("position", GameManager.Instance.is_old_position ,"time",1f, "easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds(1.2f);
		iTween.ScaleTo (GameObject.Find ("comb"), iTween.Hash ("scale", new Vector3 (0.8f, 0.8f, 1f), "time", 1f, "EasetypE", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(1f);
		GameObject.Find ("comb").AddComponent<Drag>();
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("comb").GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// Second comb pass, toward local (9.07, 2.43). It moves the hair flag from 2 to 3 and hides
	/// Hair (4), then readies the comb the same way as combWork.
	/// </summary>
	IEnumerator combWork1()
	{
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo (GameObject.Find ("comb"), iTween.Hash ("x", 9.07f,"y",2.43f,"islocal",true, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        GameManager.Instance.b_hair2 = false;
        GameManager.Instance.b_hair3 = true;
        yield return new WaitForSeconds(2.2f);
		iTween.Stop (GameObject.Find ("comb"));
        GameObject.Find("Hair (4)").SetActive(false);
        GameObject.Find("p").GetComponent<ParticleSystem>().Play();

        GameObject.Find("gudPart").GetComponent<AudioSource>().Play();
        app_Snd_play();
        yield return new WaitForSeconds(0.1f);
		iTween.MoveTo (GameObject.Find ("comb"), iTween.Hash ("position", GameManager.Instance.is_old_position,"time",1f, "easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds(1.2f);
		iTween.ScaleTo (GameObject.Find ("comb"), iTween.Hash ("scale", new Vector3 (0.8f, 0.8f, 1f), "time", 1f, "EasetypE", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(1f);
		GameObject.Find ("comb").AddComponent<Drag>();
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("comb").GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// Last comb pass, toward local (8.11, 6.79). It clears b_hair3 so no hair flag is left set. It
	/// shows the face's first two children and hides Hair (1) and Hair (6) to (9). The comb returns
	/// home without being readied again, and the soap is unlocked, which leads into the SoapWork
	/// stage.
	/// </summary>
	IEnumerator combWork2()
	{
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo (GameObject.Find ("comb"), iTween.Hash ("x", 8.11f,"y",6.79f,"islocal",true,"time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        GameManager.Instance.b_hair3 = false;
        yield return new WaitForSeconds(2.2f);
        iTween.Stop (GameObject.Find ("comb"));

        GameObject.Find("p").GetComponent<ParticleSystem>().Play();

        GameObject.Find("gudPart").GetComponent<AudioSource>().Play();
        app_Snd_play();
        GameObject.Find ("face").transform.GetChild(0).gameObject.SetActive(true);
		GameObject.Find ("face").transform.GetChild(1).gameObject.SetActive(true);
        GameObject.Find("Hair (1)").SetActive(false);
        GameObject.Find("Hair (6)").SetActive(false);
        GameObject.Find("Hair (7)").SetActive(false);
        GameObject.Find("Hair (8)").SetActive(false);
        GameObject.Find("Hair (9)").SetActive(false);
        yield return new WaitForSeconds(0.1f);
		iTween.MoveTo (GameObject.Find ("comb"), iTween.Hash ("position", GameManager.Instance.is_old_position ,"time",1f, "easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds(1.2f);

        Debug.Log("next");
        // Here the collider is enabled before the pulse starts, unlike the other unlock steps.
        GameObject.Find ("soap").GetComponent<BoxCollider> ().enabled = true;
        iTween.ScaleTo(GameObject.Find("soap"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "Easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

	/// <summary>
	/// Destroys the object named bgs, then loads scene index 0.
	/// </summary>
	void goback()
	{
		Destroy (GameObject.Find ("bgs"));
		Application.LoadLevel(0);
	}

	/// <summary>
	/// After half a second, shows the child hidden at the end of Start.
	/// </summary>
	IEnumerator gotonext()
	{
		yield return new WaitForSeconds(0.5f);
		this.gameObject.transform.GetChild(1).gameObject.SetActive(true);
	}

    

}
