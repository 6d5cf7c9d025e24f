using UnityEngine;

//this script handles the animations for the social media feed and the side bar
public class TouchDisp : MonoBehaviour {
	//how fast the scroll is
	public float speed;

	//booleans to tell if the swipe is drag event or touch
	private bool leftSwipeStart;
	/// <summary>
	/// Never read or written.
	/// </summary>
	private bool rightSwipeStart;

	//references to all animators
	public Animator sidebaranim;
	public Animator ribbonanim;
	public Animator feedanim;

	//vector2 cache for beginning of click position
	public Vector2 clickStart;

	// Page references needed to switch between different pages when the sidebar button is hit
	public Transform eventsPage;
	public Transform messagesPage;
	public Transform contactsPage;
	public Transform galleryPage;
	public Transform calenderPage;
	
	//this is used to calculate offset for touch positions
	private float scrollOffset;

	//reference to sidebar
	public GUITexture sidebar;
	
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Touch input scrolls the feed; mouse input, which also reports the first touch, handles the
	/// edge swipe for the sidebar.
	/// </summary>
	void Update () {

		// if there is a touch on the touch screen
		if(Input.touchCount > 0){
			// cache vector2 of Input.touch
			Vector2 touchDeltaPosition;

			//cache Input.GetTouch to a variable for faster access
			Touch touch = Input.GetTouch(0);

			//check if touch state is 'Moved'
			if(touch.phase == TouchPhase.Moved){
				// Get movement of the finger since last frame
				touchDeltaPosition = Input.GetTouch(0).deltaPosition;

				//if the position is within scroller bounds..
				if(transform.position.y >= -0.1f && transform.position.y <= 1f){
					//Move object across XY plane
					transform.Translate(0, touchDeltaPosition.y * speed * 0.001f, 0);
				}
			}

			//if the touch state is 'ended'..
			if(Input.GetTouch(0).phase == TouchPhase.Ended){
				//if the scroll is out of bounds downwards snap it back
				if(transform.position.y < -0.1f){
					// Snaps back to the lower bound; x is also reset to 0.5, so the feed must rest
					// at that x for this not to jump sideways.
					transform.position = new Vector3(0.5f,-0.1f,0);
				}
				//if scroll is out of bounds upwards snap it back
				else if(transform.position.y > 1f){
					// Upper bound of the scroll, matching the 1 used while dragging.
					transform.position = new Vector3(0.5f,1,0);
				}
			}
		}

		//starting tap position, if it's on the left, handle it later
		//store vector2 of clickStart position
		if (Input.GetMouseButtonDown (0))
		{
			//cache position of mouse
			Vector3 mousePos = Input.mousePosition;

			//a press away from the left edge starts no swipe
			leftSwipeStart = false;

			//if the mouse's x position is less than 50..
			if(mousePos.x < 50){
				//set variable leftSwipeStart to true
				leftSwipeStart = true;
			}

			//cash the position of the mouse for later calculation during drag events
			clickStart = Input.mousePosition;
		}
		
		//if mouse is down, do a sliding scroll functionality
		if (Input.GetMouseButton (0)) {

			// if the mouse slides to the right 100 units past its starting point, show the sidebar
			if(Input.mousePosition.x > clickStart.x + 100 && leftSwipeStart){
				// leftSwipeStart is cleared so one swipe opens the sidebar only once; a new press
				// near the left edge must set it again.
				ShowSettings();
				leftSwipeStart = false;
			}

			// if the mouse slides back 100 units, hide sidebar
			if(Input.mousePosition.x < clickStart.x - 100){
				// Checked on every frame the button is held, so dragging back more than 100 pixels
				// keeps replaying the hide animations.
				HideSettings();
			}
		}
	}

	void ShowSettings () {
		//play sidebar animation
		sidebaranim.Play ("Sidebar in");

		//set sidebar gui texture pixel inset to show sidebar
		//cache current rect
		Rect rec = guiTexture.pixelInset;
		//set Y to 0
		rec.y = 0;
		// Reads the inset from this object's GUITexture but writes it to the sidebar's, so both
		// must exist.
		sidebar.pixelInset = rec;


		//play feed out animation for social media feed
		feedanim.Play ("Feed out");
	}

	//this is the code that runs to hide the sidebar
	void HideSettings (){
		//play animations
		sidebaranim.Play ("Sidebar out");
		// Hiding also returns the feed, and every page stops following the menu.
		feedanim.Play ("Feed in");
		
		//disable the follow animation script on all menu panels
		eventsPage.GetComponent<FollowMenuAnimation>().enabled = false;
		messagesPage.GetComponent<FollowMenuAnimation>().enabled = false;
		contactsPage.GetComponent<FollowMenuAnimation>().enabled = false;
		galleryPage.GetComponent<FollowMenuAnimation>().enabled = false;
		calenderPage.GetComponent<FollowMenuAnimation>().enabled = false;
	}
}
