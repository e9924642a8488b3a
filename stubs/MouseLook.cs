// A stand-in for the standard-assets MouseLook script: the game's scripts only switch it on and
// off while the pause menu is open; there is no mouse here to look with.
using UnityEngine;

public class MouseLook : MonoBehaviour
{
}
