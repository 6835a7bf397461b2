// Plain stand-in for 2D Toolkit's tk2dButton (not 2D Toolkit): the scripts only turn it on and
// off. The start's `send` command does what a tapped button sends.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
}
