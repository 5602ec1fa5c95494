using UnityEngine;
using UnityEngine.UI;

public class GPSButtonScript : MonoBehaviour {
	public Sprite loggedIn;
	public Sprite loggedOut;
	Image image;
	public bool isLogedIn;
	public Text stateText;

	// Use this for initialization
	void Start () {
		image = GetComponent<Image> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Polls the static flag every frame, so sign-in changes made elsewhere show up at once.
		isLogedIn = MainMenu.gpsIn;
		if (MainMenu.gpsIn) {
			image.sprite = loggedIn;
			// The label names the action a tap would take, not the current state.
			stateText.text = "Logout";
			
		} else {
			image.sprite = loggedOut;
			stateText.text = "Login";
		}
	}
}
