using UnityEngine;

/// <summary>
/// Opens the events page using the same tap test as the other sidebar buttons.
/// </summary>
public class OpenEvents : MonoBehaviour {
	// Page references needed to switch between different pages when the sidebar button is hit
	public Transform eventsPage;
	public Transform messagesPage;
	public Transform contactsPage;
	public Transform galleryPage;
	public Transform calenderPage;

	/// <summary>
	/// Tap tolerances are fractions of these, so a tap is judged relative to screen size, not in
	/// fixed pixels.
	/// </summary>
	private float h, w;

	//variable to store mouseDown position (tells range of mouseclick)
	private Vector3 downPos;
	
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
			// Without a stored press point a release would be checked against a stale position
			// from an earlier tap.
			downPos = Input.mousePosition;
		}
		
		//check of the mouse button is released
		if(Input.GetMouseButtonUp(0)){
			//if the release position is in a range of the down position
			//this is to tell that its not a drag event
			if(Input.mousePosition.y > downPos.y - h/100 && Input.mousePosition.y < downPos.y + h/100
			   && Input.mousePosition.x > downPos.x - w/50 && Input.mousePosition.x < downPos.x + w/50){
				//check if release was on this object
				if(this.guiTexture.GetScreenRect ().Contains (Input.mousePosition, true))
				{
					//cache reference to parent
					Transform root = transform.root;
					//hide sidebar
					root.GetComponent<Animator>().Play("Sidebar out");
					
					//disable the follow animation script on all menu panels
					eventsPage.GetComponent<FollowMenuAnimation>().enabled = true;
					messagesPage.GetComponent<FollowMenuAnimation>().enabled = false;
					contactsPage.GetComponent<FollowMenuAnimation>().enabled = false;
					galleryPage.GetComponent<FollowMenuAnimation>().enabled = false;
					calenderPage.GetComponent<FollowMenuAnimation>().enabled = false;
				}
			}
		}
	}
	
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
