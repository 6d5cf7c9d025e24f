using UnityEngine;

//this script handles the opening of the messages page
public class OpenMessages : MonoBehaviour {
	// Page references needed to switch between different pages when the sidebar button is hit
	public Transform eventsPage;
	/// <summary>
	/// These must point at the page objects carrying FollowMenuAnimation, or GetComponent returns
	/// nothing and the tap throws.
	/// </summary>
	public Transform messagesPage;
	public Transform contactsPage;
	public Transform galleryPage;
	public Transform calenderPage;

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
	
	
	/// <summary>
	/// Uses mouse input, which Unity also reports for the first touch on a phone.
	/// </summary>
	void Update () {
		//set the down position of mouseclick as downPos
		if (Input.GetMouseButtonDown (0))
		{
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
					// Only the messages page follows the menu after this tap.
					messagesPage.GetComponent<FollowMenuAnimation>().enabled = true;
					contactsPage.GetComponent<FollowMenuAnimation>().enabled = false;
					galleryPage.GetComponent<FollowMenuAnimation>().enabled = false;
					calenderPage.GetComponent<FollowMenuAnimation>().enabled = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Requires at least one touch, because GetTouch(0) throws when none is present.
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
