using UnityEngine;

//this script handles slider functionality that is used in several places, wherever there's a sort of "slider bar"


public class ScrollingSidebar : MonoBehaviour {
	//unused variable, but used in the other similar script (TouchDisp.cs)
	public float speed;

	//variables to store where the touch started, last pixelInset position, and to calculate offset
	private Vector2 touchStart;
	/// <summary>
	/// Taken when the touch begins; the drag moves the inset by the finger's travel from there.
	/// </summary>
	private Rect lastInset;
	/// <summary>
	/// Inset y minus touch y at touch start; for an inset of 100 and a touch at 300 it is -200, so
	/// a finger at 350 puts the inset at 150.
	/// </summary>
	private float touchStartOffset;
	
	// Use this for initialization
	void Start () {

	}
	

	/// <summary>
	/// Only the first touch is followed; other fingers are ignored.
	/// </summary>
	void Update () {
		
		//if there is a touch
		if(Input.touchCount > 0){
			//cache reference to the touch
			Touch touch = Input.GetTouch(0);
			//if the touch is a began touch
			if(touch.phase == TouchPhase.Began){
				//set the touch start as the touch's position
				touchStart = Input.GetTouch(0).position;
				//store last inset of this object
				lastInset = this.guiTexture.pixelInset;
				//calc difference between start position and y offset from inset
				touchStartOffset = (lastInset.y - touchStart.y);
			}
			
			//if the touch state is 'moved'..
			if(Input.GetTouch(0).phase == TouchPhase.Moved){
				//cache the new position
				Vector2 newPos = Input.GetTouch(0).position;
				
				//if the pixelInset is within the slider bounds..
				if(this.guiTexture.pixelInset.y >= 0 
				   && this.guiTexture.pixelInset.y <= 328){
					//cache local pixelInset struct
					Rect rec = this.guiTexture.pixelInset;
					//modify y value based on y position of mouse
					rec.y = newPos.y + touchStartOffset;
					//set the pixel inset
					this.guiTexture.pixelInset = rec;
					
					//call function MovePixels in each child (parent postion copies down)
					BroadcastMessage("MovePixels", touchStartOffset);

				}
			}
			
			//if touch state has ended
			if(Input.GetTouch(0).phase == TouchPhase.Ended){
				//if the slider position is less that zero..
				if(this.guiTexture.pixelInset.y < 0){
					// On release the inset is clamped back into the 0 to 328 range, because drags
					// are only blocked once already outside it and can overshoot.
					Rect rec = this.guiTexture.pixelInset;
					rec.y = 0;
					this.guiTexture.pixelInset = rec;
				} else if(this.guiTexture.pixelInset.y > 328){
					// 328 is the top bound also used while dragging; the two values must change
					// together.
					Rect rec = this.guiTexture.pixelInset;
					rec.y = 328;
					this.guiTexture.pixelInset = rec;
				}
			}
		}
	}
}
