// The app's scene, which Unity would load from a scene file, built in code with the scripts of src/,
// and the finger script's lines applied to it a frame at a time.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class AppScene {
	public const float frameLength = 1 / 60f;

	public readonly Animator cover, sidebar, feed;
	public readonly GUITexture sidebarTexture;
	public readonly GUITexture[] buttons;
	public readonly FollowMenuAnimation[] pages = new FollowMenuAnimation[5];
	public readonly GUIText readout;

	static readonly string[] pageNames = { "Events", "Messages", "Contacts", "Gallery", "Calendar" };
	static readonly string[] pageFields = { "eventsPage", "messagesPage", "contactsPage", "galleryPage", "calenderPage" };

	public AppScene (int width, int height) {
		Engine.Reset(width, height);
		Rect fullScreen = new Rect(0, 0, width, height);

		GameObject coverObject = Make("Loading cover", 0, 0);
		cover = Animate(coverObject, ("Loading Anim", -1));
		coverObject.AddComponent<LoadApp>();

		// the menu, root of the five buttons, starting out of the screen to the left
		GameObject sidebarObject = Make("Sidebar", -1, 0);
		sidebar = Animate(sidebarObject, ("Sidebar in", 0), ("Sidebar out", -1));
		sidebarTexture = sidebarObject.AddComponent<GUITexture>();
		sidebarTexture.pixelInset = fullScreen;
		sidebarObject.AddComponent<ScrollingSidebar>();

		MonoBehaviour[] buttonScripts = {
			Button(sidebarObject, "Events", 0.8f).AddComponent<OpenEvents>(),
			Button(sidebarObject, "Messages", 0.7f).AddComponent<OpenMessages>(),
			Button(sidebarObject, "Contacts", 0.6f).AddComponent<OpenContacts>(),
			Button(sidebarObject, "Gallery", 0.5f).AddComponent<OpenGallery>(),
			Button(sidebarObject, "Calendar", 0.4f).AddComponent<OpenCalender>()
		};
		buttons = buttonScripts.Select(script => script.guiTexture).ToArray();

		// the pages rest off the screen to the right and update after the buttons
		for (int i = 0; i < 5; i++) {
			pages[i] = Make(pageNames[i] + " page", 1, 0).AddComponent<FollowMenuAnimation>();
			pages[i].menu = sidebarObject.transform;
			pages[i].enabled = false;
		}
		foreach (MonoBehaviour script in buttonScripts) WirePages(script);

		GameObject feedObject = Make("Feed", 0.5f, 0);
		feedObject.AddComponent<GUITexture>().pixelInset = fullScreen;
		feed = Animate(feedObject, ("Feed in", 0.5f), ("Feed out", 1.5f));
		TouchDisp newsFeed = feedObject.AddComponent<TouchDisp>();
		newsFeed.speed = 1;
		newsFeed.sidebaranim = sidebar;
		newsFeed.sidebar = sidebarTexture;
		newsFeed.feedanim = feed;
		WirePages(newsFeed);

		GameObject settings = Make("Settings button", 0, 0.9f);
		settings.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 200, 150);
		settings.AddComponent<OpenSettings>().sidebar = sidebar;

		GameObject scrollPosition = Make("Scroll position", 0, 0);
		readout = scrollPosition.AddComponent<GUIText>();
		scrollPosition.AddComponent<ScrollPosition>().newsFeed = newsFeed;
	}

	static GameObject Make (string name, float x, float y) {
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(x, y, 0);
		return made;
	}

	// each state a name and the x it slides the object to
	static Animator Animate (GameObject target, params (string name, float x)[] states) {
		Animator animator = target.AddComponent<Animator>();
		foreach (var state in states) animator.states[state.name] = state.x;
		return animator;
	}

	// a sidebar button 500 by 150 pixels, at the given height as a fraction of the screen
	static GameObject Button (GameObject sidebarObject, string name, float y) {
		GameObject button = new GameObject(name);
		button.transform.parent = sidebarObject.transform;
		button.transform.localPosition = new Vector3(0, y, 0);
		button.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 500, 150);
		return button;
	}

	// Fills the five page references by field name, as Unity fills a script's fields from the scene.
	void WirePages (MonoBehaviour script) {
		for (int i = 0; i < 5; i++)
			script.GetType().GetField(pageFields[i]).SetValue(script, pages[i].transform);
	}

	// Plays one line of the finger script; false when the line is not understood.
	public bool Apply (string line) {
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		float[] numbers = new float[words.Length - 1];
		for (int i = 0; i < numbers.Length; i++)
			if (!float.TryParse(words[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i])) return false;
		if (words[0] == "wait" && numbers.Length == 1) {
			for (double passed = 0; passed < numbers[0] - 1e-6; passed += frameLength) Engine.Frame(frameLength);
			return true;
		}
		TouchPhase phase;
		switch (words[0]) {
		case "down": phase = TouchPhase.Began; break;
		case "move": phase = TouchPhase.Moved; break;
		case "up": phase = TouchPhase.Ended; break;
		default: return false;
		}
		if (numbers.Length != 2) return false;
		Engine.Frame(frameLength, phase, new Vector2(numbers[0], numbers[1]));
		return true;
	}

	// The state of the scene on one line, after the given input line.
	public string Describe (string line) {
		string following = string.Join(" and ", pages.Where(page => page.enabled)
			.Select(page => page.gameObject.name + " at " + Number(page.transform.position.x) + "," + Number(page.transform.position.y)));
		return line + " | cover " + State(cover)
			+ " | sidebar " + State(sidebar) + " x " + Number(sidebar.transform.position.x) + " inset " + Number(sidebarTexture.pixelInset.y)
			+ " | buttons " + string.Join(",", buttons.Select(button => Number(button.pixelInset.y)))
			+ " | feed " + State(feed) + " x " + Number(feed.transform.position.x) + " y " + Number(feed.transform.position.y)
			+ " | following " + (following == "" ? "none" : following)
			+ " | readout " + readout.text;
	}

	static string State (Animator animator) {
		return animator.playing ?? "-";
	}

	static string Number (float value) {
		return value.ToString("0.##", CultureInfo.InvariantCulture);
	}
}
