using UnityEngine;

public class LoadApp : MonoBehaviour {

	void Start () {
		// The delay is in seconds; StartApp is found by name, so renaming the method silently
		// stops the loading cover from clearing.
		Invoke("StartApp",2);
	}

	//this function starts the actual app after 2 seconds and hides the black loading cover
	void StartApp () {
		// Needs an Animator on this same object with a state named "Loading Anim".
		gameObject.GetComponent<Animator>().Play("Loading Anim");
	}

}
