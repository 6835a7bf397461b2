/*
 * Shows a timed loading bar. Start empties the bar and sets the 'load' preference to 0. Each frame
 * then adds 0.005 to the fill, and once it reaches 1 'load' is set to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class loading : MonoBehaviour {

	// Use this for initialization
	void Start () {
        iTween.ScaleTo(GameObject.Find("rol_3"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
        GameObject.Find("bar").GetComponent<Image>().fillAmount = 0f;
        PlayerPrefs.SetInt("load", 0);
    }

    // Update is called once per frame
    void Update() {
        if (GameObject.Find("bar").GetComponent<Image>().fillAmount < 1f)
        {
            // At 0.005 per frame the bar fills in about 200 frames, so its duration depends on
            // frame rate.
            GameObject.Find("bar").GetComponent<Image>().fillAmount = GameObject.Find("bar").GetComponent<Image>().fillAmount + .005f;
        }

        if (GameObject.Find("bar").GetComponent<Image>().fillAmount >= 1f)
        {
            PlayerPrefs.SetInt("load", 1);
        }
    }
}
