/*
 * A MonoBehaviour with empty Start and Update, so attaching it adds no behaviour.
 */
using UnityEngine;

public class exit_script : MonoBehaviour {
	void Start () {
	}
	
	void Update () {
	}
}
