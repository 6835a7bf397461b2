using UnityEngine;

public class playerScript : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Impulse force each frame, scaled by the object's own x position.
		GetComponent<Rigidbody>().AddForce(transform.position.x, 20.0F*Time.deltaTime, 0.0f, ForceMode.Impulse);

		GetComponent<Rigidbody>().AddTorque(10000.0f, 0.0f, 0.0f);



	}



}
