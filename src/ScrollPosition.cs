using UnityEngine;

/// <summary>
/// On screen readout of the feed height, feed pixel inset and press point, refreshed every frame.
/// </summary>
public class ScrollPosition : MonoBehaviour {

	/// <summary>
	/// clickStart is read from here, so it has to stay public on TouchDisp.
	/// </summary>
	public TouchDisp newsFeed;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		//string to display on gui, shows position of feed (T), pixel inset (PI) and click start (CS)
		guiText.text = " T "+ newsFeed.transform.position.y
		+ " PI "+newsFeed.guiTexture.pixelInset.y
			+ " CS " + newsFeed.clickStart.y;
	}
}
