/*
 * Lazily created singleton that holds shared public state (a position, many flags and integer
 * counters); the code here never reads or writes these fields, so other scripts use them through
 * Instance.
 */
using UnityEngine;

public class GameManager {
	public static GameManager Instance {
		get {
			// The first access creates the instance, and later accesses return that same object.
			if (instance == null) {
				instance = new GameManager();
			}
			return instance;
		}
	}

	private static GameManager instance;

	/// <summary>
	/// A private constructor makes Instance the only way to obtain the object.
	/// </summary>
	private GameManager() {
	}

	public Vector3 is_old_position;

	public bool p1, p2, p3, p4;

	public bool cheek1, cheek2, cheek3, cheek4, lip1, lip2, ed1, ed2, eyebrow1, eyebrow2, eyeshade1, eyeshade2, Check_Top;

	public int i_cheek1, i_cheek2, i_cheek3, i_cheek4, i_lip1, i_lip2, i_eyebrow1, i_eyebrow2, i_eyeshade1, i_eyeshade2;

	public bool b_eyebrowDn,b_eyelashesDn, b_cheeksDn,b_lipsDn;

	public int i_chekVal, i_eyeBrwVal,i_eyeLashesVal, i_stickerVal, i_lipsVal, i_hairSoap, iPartVal;

	public int i_waterDrops;

	public bool b_hair1, b_hair2,b_hair3;



}
