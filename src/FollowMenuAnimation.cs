using UnityEngine;

/// <summary>
/// Keeps this page one unit to the right of the menu on x and z while leaving its own height alone,
/// so it slides with the menu only while enabled.
/// </summary>
public class FollowMenuAnimation : MonoBehaviour {
	public Transform menu;

	void Update () {
		// store current y value of object
		float storey = transform.position.y;

		// move the transform to the same place as the sidebar menu, adjusted 1 unit to the right
		transform.position = menu.position + Vector3.right;

		// take that y from before and add it so that the object
		// doesn't go up or down when the menu is animating
		transform.Translate(0, -(transform.position.y - storey), 0);
	}
}
