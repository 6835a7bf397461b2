/*
 * Runs the title screen. Start plays the entrance animations of the text, play button and side
 * buttons with timed waits, and enables the play button only at the end. Two coroutines restart
 * themselves and run alongside it: one blinks a light, and one swaps a random dress pair with
 * particles and a random sound. The "load" preference works as a flag: Start clears it, and Update
 * loads scene 1 once it reads 1. exitgame disables the main buttons while the exit panel shows,
 * and exit_btns case 3 turns them back on.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class mainpage : MonoBehaviour {

	public GameObject playbg,play,textbg,text1,exitp,text2,text3,bgitm,morebtn,ratebtn,obj,exitbtn;
	public AudioSource click,cmpl,gudParticl;
	public GameObject globelight;
	// Use this for initialization
	IEnumerator Start () 
	{
	
		StartCoroutine (CloseEyesWorking ());
		StartCoroutine (changeDress ());
		PlayerPrefs.SetInt ("load", 0);
		// Child 1 stays hidden until gonext case 1 activates it.
		gameObject.transform.GetChild (1).gameObject.SetActive (false);
		if (!GameObject.Find ("bgs").GetComponent<AudioSource> ().isPlaying) {
			GameObject.Find ("bgs").GetComponent<AudioSource> ().Play ();
		}
		iTween.RotateTo (bgitm, iTween.Hash ("z", -1f, "time", 1f, "Easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		textbg.transform.DOJump (new Vector3 (-1.42f, 3.47f,0f),1f,1,2);
		yield return new WaitForSeconds(1f);
		click.Play ();
		// Each text tween calls playClickSnd on this object when it finishes, so cmpl plays once
		// per text. The delays of 0, 1 and 3 seconds stagger the three texts.
		iTween.MoveTo (text1, iTween.Hash ("X", -2.12f, "y", 3.73f, "time", 1f, "easetype", iTween.EaseType.easeInOutBounce, "oncomplete", "playClickSnd", "OnCompleteTarget", gameObject));
		iTween.MoveTo (text2, iTween.Hash ("X", -0.814f, "y", 3.234f, "time", 1f,"delay",1f, "easetype", iTween.EaseType.easeInOutBack,  "oncomplete", "playClickSnd", "OnCompleteTarget", gameObject));
		iTween.MoveTo (text3, iTween.Hash ("X", -1.625f, "y", 2.643f, "time", 1f,"delay",3f, "easetype", iTween.EaseType.easeInOutBounce,  "oncomplete", "playClickSnd", "OnCompleteTarget", gameObject));
		yield return new WaitForSeconds(1f);
		playbg.transform.DOJump (new Vector3 (-1.98f, -1.25f,0f),3f,1,2);
		yield return new WaitForSeconds(1f);
		play.transform.DOJump (new Vector3 (-1.9f, -1.26f,0f),3f,1,2);
		yield return new WaitForSeconds(0.1f);
		// Parenting play to playbg after its jump makes play follow playbg's endless rotation set
		// up below.
		play.transform.parent=playbg.transform;

		morebtn.transform.DOJump (new Vector3 (2.41f, -4.4f,0f),2f,5,2);
		ratebtn.transform.DOJump (new Vector3 (-2.62f, -4.53f,0f),1f,1,2);
		exitbtn.transform.DOJump (new Vector3 (-2.66f, -3.99f,0f),1f,1,2);
		yield return new WaitForSeconds(2f);
		for(int i=0;i<8;i++)
		{
			// This needs playbg to have at least eight children, each with a ParticleSystem.
			playbg.transform.GetChild(i).gameObject.GetComponent<ParticleSystem>().Play();
		}
		iTween.RotateBy (playbg, iTween.Hash ("z", -360f, "speed", 100f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		// The button is enabled last, so it can't be pressed during the intro.
		playbg.GetComponent<tk2dButton> ().enabled = true;
	}
	void playClickSnd()
	{
		cmpl.Play ();
	}
	void app_Snd_play()
	{
		// The integer Random.Range excludes its upper bound, so n is 1 to 7 and picks snd1 to
		// snd7.
		int n = Random.Range (1,8);
		GameObject.Find ("snd" + n).GetComponent<AudioSource> ().Play ();
	}
	IEnumerator changeDress()
	{
		
		yield return new WaitForSeconds(1.3f);
		// n runs from 1 to 10, so element 0 is never chosen and both arrays need at least 11
		// entries. The same n is used for both renderers so the two dress parts match.
		int n = Random.Range (1, 11);
		GameObject.Find ("dd").GetComponent<SpriteRenderer> ().sprite = obj.GetComponent<spritescript> ().dressp1 [n];
		GameObject.Find ("du").GetComponent<SpriteRenderer> ().sprite = obj.GetComponent<spritescript> ().dressp2 [n];
		yield return new WaitForSeconds (0.5f);
		
		yield return new WaitForSeconds(4f);
		GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
		app_Snd_play ();
		gudParticl.Play ();
		yield return new WaitForSeconds(1.3f);
		n = Random.Range (1, 11);
		GameObject.Find ("dd").GetComponent<SpriteRenderer> ().sprite = obj.GetComponent<spritescript> ().dressp1 [n];
		GameObject.Find ("du").GetComponent<SpriteRenderer> ().sprite = obj.GetComponent<spritescript> ().dressp2 [n];
		yield return new WaitForSeconds (0.5f);
		yield return new WaitForSeconds(4f);
		GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
		gudParticl.Play ();
		app_Snd_play ();
		// One pass lasts 1.3+0.5+4+1.3+0.5+4 = 11.6 seconds before the coroutine starts itself
		// again.
		StartCoroutine (changeDress ());
	}
	IEnumerator CloseEyesWorking()
	{
		globelight.SetActive (true);
		yield return new WaitForSeconds(1f);
		globelight.SetActive (false);
		yield return new WaitForSeconds(1f);
		// The two 1-second waits give a 2-second on/off blink that repeats for as long as this
		// object runs coroutines.
		StartCoroutine (CloseEyesWorking ());
	}
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt ("load") == 1) {
			// The flag is cleared before loading, so the load is triggered only once.
			PlayerPrefs.SetInt ("load", 0);
			Application.LoadLevel (1);
		}
	}
	void exitgame()
	{
		click.Play ();
		playbg .GetComponent<tk2dButton> ().enabled = false;
		ratebtn.GetComponent<tk2dButton> ().enabled = false;
		morebtn.GetComponent<tk2dButton> ().enabled = false;
		exitp.SetActive (true);
	}
	IEnumerator gonext(int ab)
	{
		click.Play ();
		// ab 1 waits 0.5 seconds, then calls the interstitial and shows child 1. Cases 2 and 3
		// open store pages. Any other value only plays the click.
		switch (ab) {
		case 1:
			yield return new WaitForSeconds (0.5f);
			DorbeVan.ShowInterstitial ();
			gameObject.transform.GetChild (1).gameObject.SetActive (true);
			break;
		case 2:
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
			break;
		case 3:
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.dressupgame");
			break;
		}
	}
	
	void exit_btns(int btn)
	{
		
		// btn 1 opens the rating page, 2 quits, 3 closes the panel and re-enables the buttons, and
		// 4 opens the developer page. Any other value does nothing.
		switch (btn) {
		case 1:
			Debug.Log ("rate");
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.dressupgame");
			break;
		case 2:
			Debug.Log ("no");
			Application.Quit ();
			break;
		case 3:
			Debug.Log ("nthng");
			exitp.SetActive (false);
			playbg .GetComponent<tk2dButton> ().enabled = true;
			ratebtn.GetComponent<tk2dButton> ().enabled = true;
			morebtn.GetComponent<tk2dButton> ().enabled = true;
			break;
		case 4:
			Debug.Log ("more");
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
			break;
		}

	}
}
