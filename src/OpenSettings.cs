using UnityEngine;

/// <summary>
/// The button that opens the sidebar with a short tap, as an alternative to swiping from the left
/// edge.
/// </summary>
public class OpenSettings : MonoBehaviour {

	//variable to store mouseDown position (tells range of mouseclick)
	private Vector3 downPos;

	//reference to animator that would cause you to open and close the sidebar
	public Animator sidebar;

	//height and widths of screen
	private float w, h;

	/// <summary>
	/// Screen size is read once here and used for the tap tolerance.
	/// </summary>
	void Start () {
		//get screen height
		h = Screen.height;
		//get screen width
		w = Screen.width;
	}
	

	/// <summary>
	/// Needs a GUITexture on this object for the hit test on release.
	/// </summary>
	void Update () {
		//if mouse is down, set the position of the mouse to downPos so you can check of a drag event upon release
		if (Input.GetMouseButtonDown (0))
		{
			downPos = Input.mousePosition;
		}

		//if mouse is released
		if(Input.GetMouseButtonUp(0)){
			//if the release position is in a range of the down position
			//this is to tell that its not a drag event
			if(Input.mousePosition.y > downPos.y - h/100 && Input.mousePosition.y < downPos.y + h/100
			   && Input.mousePosition.x > downPos.x - w/50 && Input.mousePosition.x < downPos.x + w/50){
				//if the release is on this object
				if(this.guiTexture.GetScreenRect ().Contains (Input.mousePosition, true))
				{
					//show sidebar
					sidebar.Play("Sidebar in");
				}
			}
		}
	}
}
