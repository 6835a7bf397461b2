// A small working replacement for 2D Toolkit's tk2dButton (not 2D Toolkit), written from the
// scripts' calls: a press on the button's collider sends its message, with its number, to the
// object it is given, while the button is enabled; the scripts turn it on and off.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject target;
	public string message;
	/// <summary>Passed to a method that takes one; a method without one ignores it.</summary>
	public int number;

	void OnMouseDown()
	{
		if (enabled)
			target.SendMessage(message, number);
	}
}
