using UnityEngine;

/// <summary>
/// Opens the gallery page; only the gallery page keeps following the menu afterwards.
/// </summary>
public class OpenGallery : MonoBehaviour {
	public Transform eventsPage;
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
					messagesPage.GetComponent<FollowMenuAnimation>().enabled = false;
					contactsPage.GetComponent<FollowMenuAnimation>().enabled = false;
					// The gallery page is the one left following the menu as the sidebar slides
					// out.
					galleryPage.GetComponent<FollowMenuAnimation>().enabled = true;
					calenderPage.GetComponent<FollowMenuAnimation>().enabled = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Public and reached by name through BroadcastMessage; it prints on every sidebar drag frame.
	/// </summary>
	public void MovePixels(float off)
	{
		print ("movepixels");
		//get the pixel inset
		Rect rec = this.guiTexture.pixelInset;
		//modify y value based on y position of mouse
		rec.y = Input.GetTouch(0).position.y + off;
		//set the pixel inset
		this.guiTexture.pixelInset = rec;
	}
}
