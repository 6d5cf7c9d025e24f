using UnityEngine;

/// <summary>
/// Opens the calendar page: a tap released on this button closes the sidebar and leaves only the
/// calendar page following the menu.
/// </summary>
public class OpenCalender : MonoBehaviour {
	public Transform eventsPage;
	public Transform messagesPage;
	public Transform contactsPage;
	public Transform galleryPage;
	public Transform calenderPage;

	/// <summary>
	/// Read once in Start, so the tap tolerance does not follow later screen size changes.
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
		//set the down position of mouseclick as downPos
		if (Input.GetMouseButtonDown (0))
		{
			// Taken on every press anywhere on screen, so each button keeps its own copy of the
			// same start point.
			downPos = Input.mousePosition;
		}

		//check if the mouse button is released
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
					eventsPage.GetComponent<FollowMenuAnimation>().enabled = false;
					// Exactly one page may keep FollowMenuAnimation enabled; the others stop where
					// they are and the chosen one slides with the menu.
					messagesPage.GetComponent<FollowMenuAnimation>().enabled = false;
					contactsPage.GetComponent<FollowMenuAnimation>().enabled = false;
					galleryPage.GetComponent<FollowMenuAnimation>().enabled = false;

					//enable the one you want
					calenderPage.GetComponent<FollowMenuAnimation>().enabled = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Called by name through BroadcastMessage from ScrollingSidebar; it reads touch 0, so it must
	/// only run while a touch exists.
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
