using UnityEngine;

//this script handles the opening of the contacts page
public class OpenContacts : MonoBehaviour {
	
	
	//variable to store mouseDown position (tells range of mouseclick)
	private Vector3 downPos;

	//reference used to store touch position
	private Vector2 touchPos;

	// Page references needed to switch between different pages when the sidebar button is hit
	public Transform eventsPage;
	/// <summary>
	/// All five page references must be assigned, since a tap disables or enables the follow script
	/// on each of them.
	/// </summary>
	public Transform messagesPage;
	public Transform contactsPage;
	public Transform galleryPage;
	public Transform calenderPage;

	//height and widths of screen
	private float h, w;

	// Use this for initialization
	void Start () {
		//get screen height
		h = Screen.height;
		//get screen width
		w = Screen.width;
	}
	

	void Update () {
		//if mouse is down, set the position of the mouse to downPos so you can check of a drag event upon release
		if (Input.GetMouseButtonDown (0))
		{
			downPos = Input.mousePosition;
		}
		
		// A tap counts only if the release lands within one hundredth of the screen height and one
		// fiftieth of the width from the press; on a 1080 by 1920 screen that is about 19 pixels
		// up or down and about 22 pixels sideways.
		if(Input.GetMouseButtonUp(0)){
			//if the release position is in a range of the down position
			//this is to tell that its not a drag event
			if(Input.mousePosition.y > downPos.y - h/100 && Input.mousePosition.y < downPos.y + h/100
			   && Input.mousePosition.x > downPos.x - w/50 && Input.mousePosition.x < downPos.x + w/50){
				//check if release was on this object
				if(this.guiTexture.GetScreenRect ().Contains (Input.mousePosition, true))
				{
					//cache reference to parent (menu panel with distinct set of buttons)
					Transform root = transform.root;
					//hide sidebar
					root.GetComponent<Animator>().Play("Sidebar out");
					
					//disable the follow animation script on all menu panels
					eventsPage.GetComponent<FollowMenuAnimation>().enabled = false;
					messagesPage.GetComponent<FollowMenuAnimation>().enabled = false;
					// Only the contacts page follows the menu after this tap.
					contactsPage.GetComponent<FollowMenuAnimation>().enabled = true;
					galleryPage.GetComponent<FollowMenuAnimation>().enabled = false;
					calenderPage.GetComponent<FollowMenuAnimation>().enabled = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Places the button at the touch height plus the offset the sidebar scroller passes in, so
	/// children move with the sidebar.
	/// </summary>
	void MovePixels(float off)
	{
		//get the pixel inset
		Rect rec = this.guiTexture.pixelInset;
		//modify y value based on y position of mouse
		rec.y = Input.GetTouch(0).position.y + off;
		//set the pixel inset
		this.guiTexture.pixelInset = rec;
	}
}
