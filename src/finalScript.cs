/*
 * Runs an ending scene. Start clears the "load" preference, hides the second child, makes "bt"
 * pulse with iTween and starts particle systems a1 to a9 one after another, 0.2 seconds apart.
 * Update loads scene 0 once "load" is set to 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class finalScript : MonoBehaviour {

	public Sprite[] bgSprite;
	void Awake () {
		
	}
	
	IEnumerator Start () {
		PlayerPrefs.SetInt ("load", 0);
		this.gameObject.transform.GetChild (1).gameObject.SetActive (false);
		iTween.ScaleTo (GameObject.Find ("bt"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f, "looptype",
			iTween.LoopType.pingPong, "easetypE", iTween.EaseType.linear));
		for (int i = 1; i < 10; i++) {
			yield return new WaitForSeconds (0.2f);
			GameObject.Find ("a" + i).GetComponent<ParticleSystem> ().Play ();
		}
	}

	void changeBg(){
		app_Snd_play ();
		GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
		// The int overload excludes the upper bound, so i is 0 to 4 and bgSprite needs at least
		// five sprites.
		int i = Random.Range (0, 5);
		GameObject.Find ("fbg").GetComponent<SpriteRenderer> ().sprite = bgSprite [i];
		for (int j = 1; j < 10; j++) {
			GameObject.Find ("a" + j).GetComponent<ParticleSystem> ().Play ();

		}
	}
	
	void Update () {
		if (PlayerPrefs.GetInt ("load") == 1) {
			// Clearing the flag before loading keeps later frames from seeing 1 again.
			PlayerPrefs.SetInt ("load", 0);
			Application.LoadLevel (0);
		}
	}

	public void app_Snd_play(){
		// The upper bound is exclusive, so this plays one of snd1 to snd16.
		int i = Random.Range (1, 17);
		GameObject.Find ("snd" + i).GetComponent<AudioSource> ().Play ();
	}

	IEnumerator gotonext(){
		DorbeVan.HideAddBanner ();
		GameObject.Find ("itm").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.5f);
		Destroy (GameObject.Find ("bgs"));
		Destroy (GameObject.Find ("girl"));
		DorbeVan.ShowUnityAd ();
		this.gameObject.transform.GetChild (1).gameObject.SetActive (true);
	}
}
