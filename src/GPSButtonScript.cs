using UnityEngine;
using UnityEngine.UI;

public class GPSButtonScript : MonoBehaviour {
	public Sprite loggedIn;
	public Sprite loggedOut;
	Image imigi;
	public bool isLogedIn;
	public Text stateText;

	// Use this for initialization
	void Start () {
		imigi = GetComponent<Image> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Polls the static flag every frame, so sign-in changes made elsewhere show up at once.
		isLogedIn = MainMenu.gpsIn;
		if (MainMenu.gpsIn) {
			imigi.sprite = loggedIn;
			// The label names the action a tap would take, not the current state.
			stateText.text = "Logout";
			
		} else {
			imigi.sprite = loggedOut;
			stateText.text = "Login";
		}
	}
}
