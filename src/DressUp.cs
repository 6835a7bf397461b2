/*
 * Drives a dress-up scene. Awake copies the face sprites chosen earlier, stored as indices on
 * GameManager.Instance, from arrays on spritescript onto named renderers. selectItem slides the
 * chosen panel in and loops a hint hand toward poss[itm]. Drag_Item calls app_Snd_play, moveHand
 * and rtitem and increments cl after each accepted item. Update watches cl and a PlayerPrefs flag
 * to play a one-time completion effect or load another scene.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class DressUp : MonoBehaviour
{
    public Vector3[] poss;
    public int ab;
    public int cl;
    public bool b;
	/// <summary>
	/// Static, and set only by selectItem: true while item 5 is selected. rtitem reads it.
	/// </summary>
	public static bool  b_rt;
	public GameObject bgitm;

    void Awake()
    {
		// Each GameManager index must be within the matching spritescript array, or Awake throws.
		GameObject.Find ("cheek1_1").GetComponent<SpriteRenderer> ().sprite =
			GameObject.Find ("spriteObj").GetComponent<spritescript> ().cheeks [GameManager.Instance.i_chekVal];
		GameObject.Find ("cheek1_2").GetComponent<SpriteRenderer> ().sprite =
			GameObject.Find ("spriteObj").GetComponent<spritescript> ().cheeks [GameManager.Instance.i_chekVal];
		GameObject.Find ("stiker").GetComponent<SpriteRenderer> ().sprite =
			GameObject.Find ("spriteObj").GetComponent<spritescript> ().sticker [GameManager.Instance.i_stickerVal];
		GameObject.Find ("lips (1)").GetComponent<SpriteRenderer> ().sprite =
			GameObject.Find ("spriteObj").GetComponent<spritescript> ().lipss [GameManager.Instance.i_lipsVal];
		GameObject.Find ("eyeBrow (1)").GetComponent<SpriteRenderer> ().sprite =
			GameObject.Find ("spriteObj").GetComponent<spritescript> ().eyebrow [GameManager.Instance.i_eyeBrwVal];
		GameObject.Find ("eyeBrow (4)").GetComponent<SpriteRenderer> ().sprite =
			GameObject.Find ("spriteObj").GetComponent<spritescript> ().eyebrow [GameManager.Instance.i_eyeBrwVal];
		GameObject.Find ("eyeLashes (1)").GetComponent<SpriteRenderer> ().sprite =
			GameObject.Find ("spriteObj").GetComponent<spritescript> ().eyelashes [GameManager.Instance.i_eyeLashesVal];
		GameObject.Find ("eyeLashes (2)").GetComponent<SpriteRenderer> ().sprite =
			GameObject.Find ("spriteObj").GetComponent<spritescript> ().eyelashes [GameManager.Instance.i_eyeLashesVal];
    }

    void Start()
    {
        PlayerPrefs.SetInt("load", 0);
        // Child 1 stays hidden until gotonext shows it.
        gameObject.transform.GetChild(1).gameObject.SetActive(false);
        ab = 0;
        cl = 0;
        b = false;
		b_rt = false;

        iTween.RotateTo(GameObject.Find("111"), iTween.Hash("z", -1f, "time", 1f, "Easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.RotateTo(GameObject.Find("222"), iTween.Hash("z", -1f, "time", 1f, "Easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

	public void rtitem()
	{
		Debug.Log (b_rt);
		if (b_rt) {
			Debug.Log ("wr");

			// The first child of bdr's first child gets order 37, one below its parent at 38, so
			// it draws behind it.
			GameObject.Find ("bdr").transform.GetChild (0).gameObject.transform.GetChild (0).gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 37;
			GameObject.Find ("bdr").transform.GetChild(0).gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 38;
			Debug.Log (GameObject.Find ("bdr").transform.GetChild (0).gameObject.transform.GetChild (0).gameObject.GetComponent<SpriteRenderer> ().sortingOrder);
		}
	}

    void Update()
    {
        // The flag is reset before scene index 4 loads, so each time it is set to 1 it fires once.
        if (PlayerPrefs.GetInt("load") == 1)
        {
            PlayerPrefs.SetInt("load", 0);
            Application.LoadLevel(4);
        }

        // b makes the celebration run once. cl is reset here, but b stays true.
        if (cl == 5 && !b)
        {
            GameObject.Find("gd").GetComponent<AudioSource>().Play();
            GameObject.Find("GD").GetComponent<AudioSource>().Play();
            GameObject.Find("GdP").GetComponent<ParticleSystem>().Play();
            GameObject.Find("next").transform.DOJump(new Vector3(2.48f, 2.84f, 0), 5f, 1, 2f);
            cl = 0;

            b = true;
        }
    }

    IEnumerator moveHand1()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("hand").transform.position = new Vector3(2.7f, -0.82f, 0);
        yield return new WaitForSeconds(0.2f);
        // poss needs an entry for each item number passed to selectItem.
        iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("Position", poss[ab], "time", 1f, "Easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
    }

    IEnumerator moveHand()
    {
        // Started by name from Drag_Item after an accepted drop: halts the hint tween and parks
        // the hand at (10, 1, 1).
        iTween.Stop(GameObject.Find("hand"));
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("hand").transform.position = new Vector3(10, 1, 1);
    }

    public void selectItem(int itm)
    {
		if (itm == 5) 
		{
			b_rt = true;
			Debug.Log ("1");
		}
		else if (itm != 5 )
			b_rt = false;
		
        ab = itm;
        iTween.Stop(GameObject.Find("hand"));
        StartCoroutine(moveHand1());
        GameObject.Find("itm").GetComponent<AudioSource>().Play();
        // Panels are found by the names Panel1 to Panel5. The selected one slides to local x 1.55
        // and the rest slide to 10.
        for (int i = 1; i <= 5; i++)
        {
            if (itm != i)
                iTween.MoveTo(GameObject.Find("Panel" + i), iTween.Hash("x", 10f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
            else
                iTween.MoveTo(GameObject.Find("Panel" + i), iTween.Hash("x", 1.55f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
    }

    public void app_Snd_play()
    {
       
        // The int overload of Random.Range excludes its maximum, so r is 1 to 16 and objects snd1
        // to snd16 must exist.
        int r = Random.Range(1, 17);
        GameObject.Find("snd" + r).GetComponent<AudioSource>().Play();
    }

  

    /// <summary>
    /// Plays the item sound, then after half a second shows child 1, hidden in Start.
    /// </summary>
    IEnumerator gotonext()
    {
        GameObject.Find("itm").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.5f);
        gameObject.transform.GetChild(1).gameObject.SetActive(true);
    }
}
