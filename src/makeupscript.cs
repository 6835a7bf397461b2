/*
 * Runs a makeup scene in which the player picks a cheek, lipstick, eyebrow, eyelash or sticker
 * option from sliding panels, and each pick swaps sprites on the face. Start resets the shared
 * GameManager choices and completion flags. Each change method records the pick, slides its panel
 * off, and arms a draggable tool. Update watches for all four completion flags together and for a
 * "load" PlayerPrefs flag that switches to scene 3.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class makeupscript : MonoBehaviour {
	/// <summary>
	/// Read at indices 1 to 5, so the array needs at least six entries; index 0 is never touched
	/// here.
	/// </summary>
	public GameObject[] scrolBtn;
	public int click;
	public GameObject closeEys;
	public Text scrl;
	public int i=0;
	/// <summary>
	/// Static fields keep their value across scene loads, so Start clears it each time the scene
	/// opens.
	/// </summary>
	public static bool b_eyesWrk;

	void Start () {

		b_eyesWrk=false;

		// Clears the flag first so that a value of 1 left from before does not make Update leave
		// the scene on its first frame.
		PlayerPrefs.SetInt("load",0);

		// Child 1 stays hidden until gotonext shows it again.
		gameObject.transform.GetChild(1).gameObject.SetActive(false);

		// The pingPong loop swings the object to z = -1 over 1 second and back, forever, giving a
		// steady rocking motion.
		iTween.RotateTo(GameObject.Find("111"),iTween.Hash("z",-1f,"time",1f, "Easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("222"),iTween.Hash("z",-1f,"time",1f, "Easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
		click = 0;

		iTween.RotateTo(GameObject.Find("cl" ),iTween.Hash("z",0f,"time",1f, "Easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		// Resets every pick, completion flag and value on the shared GameManager, so this scene
		// always starts from the same defaults whatever it held before.
		GameManager.Instance.cheek1=false;
		GameManager.Instance.cheek2=false;
		GameManager.Instance.cheek3=false;
		GameManager.Instance.cheek4=false;
		GameManager.Instance.lip1=false;
		GameManager.Instance.lip2=false;
		GameManager.Instance.eyebrow1=false;
		GameManager.Instance.eyebrow2=false;
		GameManager.Instance.eyeshade1=false;
		GameManager.Instance.eyeshade2=false;

		GameManager.Instance.b_lipsDn=false;
		GameManager.Instance.b_eyelashesDn=false;
		GameManager.Instance.b_eyebrowDn=false;
		GameManager.Instance.b_cheeksDn=false;

		GameManager.Instance.i_chekVal=1;
		GameManager.Instance.i_eyeBrwVal=1;
		GameManager.Instance.i_eyeLashesVal=1;
		GameManager.Instance.i_lipsVal=1;
		GameManager.Instance.i_stickerVal=1;
		GameManager.Instance.i_cheek1=1;
		GameManager.Instance.i_cheek2=1;
		GameManager.Instance.i_cheek3=1;
		GameManager.Instance.i_cheek4=1;
		GameManager.Instance.i_lip1=1;
		GameManager.Instance.i_lip2=1;
		GameManager.Instance.i_eyebrow1=1;
		GameManager.Instance.i_eyebrow2=1;
		GameManager.Instance.i_eyeshade1=1;
		GameManager.Instance.i_eyeshade2=1;

	}

	void Update () {

		// The flag is reset before LoadLevel so the scene change is asked for only once.
		if(PlayerPrefs.GetInt("load")==1){
			PlayerPrefs.SetInt("load",0);
			Application.LoadLevel(3);
		}

		// This class only clears these four flags. The block runs on the frame all four are true,
		// then clears them, so the sounds, particles and jump fire once per completion rather than
		// every frame.
		if(GameManager.Instance.b_lipsDn==true   &&  GameManager.Instance.b_eyelashesDn==true   &&  GameManager.Instance.b_eyebrowDn==true   &&  GameManager.Instance.b_cheeksDn==true){

			GameObject.Find("gd").GetComponent<AudioSource>().Play();
			GameObject.Find("GD").GetComponent<AudioSource>().Play();
			GameObject.Find("GdP").GetComponent<ParticleSystem>().Play();
			// DOTween jump to (2.48, 2.84, 0) with jump power 5, a single hop, over 2 seconds.
			GameObject.Find("next").transform.DOJump(new Vector3(2.48f,2.84f,0), 5f, 1,2f,false);

			GameManager.Instance.b_lipsDn=false;
			GameManager.Instance.b_eyebrowDn=false;
			GameManager.Instance.b_eyelashesDn=false;
			GameManager.Instance.b_cheeksDn=false;
		}
		
	}

	public void selectItem(int itm){

		GameObject.Find("itm").GetComponent<AudioSource>().Play();

		// Items 3 and 4 hide the closeEys sprite; every other item shows it.
		if(itm==3 || itm==4 ){
			closeEys.GetComponent<SpriteRenderer>().enabled=false;
		}else{
			closeEys.GetComponent<SpriteRenderer>().enabled=true;

		}
		// Only the matching panel slides to local x 1.85, and the rest go to x 10. For example,
		// itm = 2 brings in Panel2 and sends Panels 1, 3, 4 and 5 away, all over 0.5 s. An itm
		// outside 1 to 5 sends all five away.
		for (int a= 1; a<=5;a++){
			if(a!=itm){
				iTween.MoveTo(GameObject.Find("Panel"+a),iTween.Hash("x",10f,"time",0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
			}else{
				iTween.MoveTo(GameObject.Find("Panel"+a),iTween.Hash("x",1.85f,"time",0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
			}
		}
	}

	/// <summary>
	/// cheeks indexes spritescript.cheeks directly, so it must lie within that array.
	/// </summary>
	public void changecheeks(int cheeks){

		GameManager.Instance.i_chekVal=cheeks;

		GameObject.Find("itm").GetComponent<AudioSource>().Play();

		// Turns off the colliders on scroll buttons 1 to 5 so no other panel can be opened.
		// changesticker turns them back on.
		for (int a= 1; a<=5;a++){
			scrolBtn[a].GetComponent<BoxCollider>().enabled=false;
		}

		iTween.MoveTo(GameObject.Find("Panel1"),iTween.Hash("x",10f,"time",0.5f, "islocal", true, "easetype", iTween.EaseType.linear));

		// i_cheek1 chooses which pair of cheek objects is recolored: 1 is the first pair and 2 the
		// second. Any other value changes no sprite, though the tool is still armed below.
		if(GameManager.Instance.i_cheek1==1){
			GameObject.Find("cheek1_1").GetComponent<SpriteRenderer>().sprite = GameObject.Find("spriteObj").GetComponent<spritescript>().cheeks[cheeks];
			GameObject.Find("cheek1_2").GetComponent<SpriteRenderer>().sprite = GameObject.Find("spriteObj").GetComponent<spritescript>().cheeks[cheeks];	
		}else if(GameManager.Instance.i_cheek1==2){
			GameObject.Find("cheek2_1").GetComponent<SpriteRenderer>().sprite = GameObject.Find("spriteObj").GetComponent<spritescript>().cheeks[cheeks];
			GameObject.Find("cheek2_2").GetComponent<SpriteRenderer>().sprite = GameObject.Find("spriteObj").GetComponent<spritescript>().cheeks[cheeks];	
		}


		// Pulses the tool between its current scale and 1.2 until stopped, drawing attention to
		// it.
		iTween.ScaleTo(GameObject.Find("cheksTool"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1f,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		GameObject.Find("cheksTool").GetComponent<BoxCollider>().enabled=true;

		// Drag is added only once, so repeated picks reuse the same component and its scr target.
		if (!GameObject.Find("cheksTool").GetComponent<Drag>())
		{
			GameObject.Find("cheksTool").AddComponent<Drag>();
			GameObject.Find("cheksTool").GetComponent<Drag>().scr=GameObject.Find("srcc");
		}

	}

	/// <summary>
	/// Unlike the cheek, eyebrow and eyelash methods, this one leaves the scroll buttons' colliders
	/// as they are.
	/// </summary>
	public void changelipstick(int lipstick){

		GameManager.Instance.i_lipsVal=lipstick;

		GameObject.Find("itm").GetComponent<AudioSource>().Play();

		iTween.MoveTo(GameObject.Find("Panel2"),iTween.Hash("x",10f,"time",0.5f, "islocal", true, "easetype", iTween.EaseType.linear));

		// i_lip1 set to 1 or 2 chooses which lips object gets the new sprite; other values change
		// nothing.
		if(GameManager.Instance.i_lip1==1){
			GameObject.Find("lips (1)").GetComponent<SpriteRenderer>().sprite = GameObject.Find("spriteObj").GetComponent<spritescript>().lipss[lipstick];
		}else if(GameManager.Instance.i_lip1==2){
			GameObject.Find("lips (2)").GetComponent<SpriteRenderer>().sprite = GameObject.Find("spriteObj").GetComponent<spritescript>().lipss[lipstick];
		}

		iTween.ScaleTo(GameObject.Find("lipsTool"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1f,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
		GameObject.Find("lipsTool").GetComponent<BoxCollider>().enabled=true;

		if (!GameObject.Find("lipsTool").GetComponent<Drag>())
		{
			GameObject.Find("lipsTool").AddComponent<Drag>();
			GameObject.Find("lipsTool").GetComponent<Drag>().scr=GameObject.Find("srcc");
		}

	}

	public void changeeyebrowk(int eyebrw){

		GameManager.Instance.i_eyeBrwVal=eyebrw;

		GameObject.Find("itm").GetComponent<AudioSource>().Play();

		for (int a= 1; a<=5;a++){
			scrolBtn[a].GetComponent<BoxCollider>().enabled=false;
		}

		iTween.MoveTo(GameObject.Find("Panel4"),iTween.Hash("x",10f,"time",0.5f, "islocal", true, "easetype", iTween.EaseType.linear));

		// Both objects of the chosen pair get the same eyebrow sprite. i_eyebrow1 values other
		// than 1 or 2 leave both pairs unchanged.
		if(GameManager.Instance.i_eyebrow1==1){
			GameObject.Find("eyeBrow (3)").GetComponent<SpriteRenderer>().sprite = GameObject.Find("spriteObj").GetComponent<spritescript>().eyebrow[eyebrw];
			GameObject.Find("eyeBrow").GetComponent<SpriteRenderer>().sprite = GameObject.Find("spriteObj").GetComponent<spritescript>().eyebrow[eyebrw];
		}else if(GameManager.Instance.i_eyebrow1==2){
			GameObject.Find("eyeBrow (1)").GetComponent<SpriteRenderer>().sprite = GameObject.Find("spriteObj").GetComponent<spritescript>().eyebrow[eyebrw];
			GameObject.Find("eyeBrow (4)").GetComponent<SpriteRenderer>().sprite = GameObject.Find("spriteObj").GetComponent<spritescript>().eyebrow[eyebrw];
		}


		iTween.ScaleTo(GameObject.Find("eyebrowTool"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1f,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		GameObject.Find("eyebrowTool").GetComponent<BoxCollider>().enabled=true;

		if (!GameObject.Find("eyebrowTool").GetComponent<Drag>())
		{
			GameObject.Find("eyebrowTool").AddComponent<Drag>();
			GameObject.Find("eyebrowTool").GetComponent<Drag>().scr=GameObject.Find("srcc");
		}

	}

	public void changeeyeshades(int eyeshd){

		// Stores the eyelash choice in i_eyeLashesVal, although the parameter and the tool are
		// named for eyeshade.
		GameManager.Instance.i_eyeLashesVal=eyeshd;

		GameObject.Find("itm").GetComponent<AudioSource>().Play();

		for (int a= 1; a<=5;a++){
			scrolBtn[a].GetComponent<BoxCollider>().enabled=false;
		}

		iTween.MoveTo(GameObject.Find("Panel3"),iTween.Hash("x",10f,"time",0.5f, "islocal", true, "easetype", iTween.EaseType.linear));

		// Sprites come from spritescript.eyelashes; i_eyeshade1 chooses which pair of eyeLashes
		// objects receives them.
		if(GameManager.Instance.i_eyeshade1==1){
			GameObject.Find("eyeLashes (1)").GetComponent<SpriteRenderer>().sprite = GameObject.Find("spriteObj").GetComponent<spritescript>().eyelashes[eyeshd];
			GameObject.Find("eyeLashes (2)").GetComponent<SpriteRenderer>().sprite = GameObject.Find("spriteObj").GetComponent<spritescript>().eyelashes[eyeshd];
		}else if(GameManager.Instance.i_eyeshade1==2){
			GameObject.Find("eyeLashes (3)").GetComponent<SpriteRenderer>().sprite = GameObject.Find("spriteObj").GetComponent<spritescript>().eyelashes[eyeshd];
			GameObject.Find("eyeLashes (4)").GetComponent<SpriteRenderer>().sprite = GameObject.Find("spriteObj").GetComponent<spritescript>().eyelashes[eyeshd];
		}

		iTween.ScaleTo(GameObject.Find("eyeshadeTool"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1f,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		GameObject.Find("eyeshadeTool").GetComponent<BoxCollider>().enabled=true;

		if (!GameObject.Find("eyeshadeTool").GetComponent<Drag>())
		{
			GameObject.Find("eyeshadeTool").AddComponent<Drag>();
			GameObject.Find("eyeshadeTool").GetComponent<Drag>().scr=GameObject.Find("srcc");
		}

	}

	public void app_Snd_play(){

		// The integer Range excludes its upper bound, so rnd is 1 to 16 and objects snd1 through
		// snd16 must exist.
		int rnd = UnityEngine.Random.Range(1,17);
		GameObject.Find("snd"+rnd).GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Picking a sticker is the step that unlocks the other panels again, plays particles and a
	/// random sound, and shows the sticker sprite.
	/// </summary>
	public void changesticker(int stck){

		GameManager.Instance.i_stickerVal=stck;

		GameObject.Find("itm").GetComponent<AudioSource>().Play();
		GameObject.Find("p").GetComponent<ParticleSystem>().Play();

		iTween.MoveTo(GameObject.Find("Panel5"),iTween.Hash("x",10f,"time",0.5f, "islocal", true, "easetype", iTween.EaseType.linear));

		Debug.Log("click");

		app_Snd_play();

		// Restores the colliders disabled by changecheeks, changeeyebrowk and changeeyeshades.
		for (int a= 1; a<=5;a++){
			scrolBtn[a].GetComponent<BoxCollider>().enabled=true;
		}

		GameObject.Find("stiker").GetComponent<SpriteRenderer>().sprite = GameObject.Find("spriteObj").GetComponent<spritescript>().sticker[stck];
		// The renderer is enabled only after its sprite is set, so the sticker never appears with
		// an old image.
		GameObject.Find("stiker").GetComponent<SpriteRenderer>().enabled=true;
	}

	void goback(){
		Application.LoadLevel(1);
	}

	/// <summary>
	/// Waits half a second, calls the interstitial, then shows the child hidden in Start. It must
	/// be run through StartCoroutine for the wait to take effect.
	/// </summary>
	IEnumerator gotonext(){
		yield return new WaitForSeconds(.5f);
		DorbeVan.ShowInterstitial();
		gameObject.transform.GetChild(1).gameObject.SetActive(true);
	}

}
