// Stand-in for InvectorJoystick, the mobile joystick of the Invector third-person controller: only the
// flag that stops the player's movement. The controller that walks the player is not rebuilt.
using UnityEngine;

public class InvectorJoystick : MonoBehaviour
{
    public bool stopMovement;
}
