using UnityEngine;

public class spritescript : MonoBehaviour {

	/// <summary>
	/// Each array is indexed by a 1-based style number from makeupscript, so slot 0 goes unused.
	/// </summary>
	public Sprite[] dressp1;
	public Sprite[] dressp2;
	public Sprite[] lips;
	public Sprite[] eyebrow;
	public Sprite[] eyelashes;
	public Sprite[] sticker;
	public Sprite[] cheeks;
	public Sprite[] lipss;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
