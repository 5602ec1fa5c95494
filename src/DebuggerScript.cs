using UnityEngine;
using UnityEngine.UI;

public class DebuggerScript : MonoBehaviour {
	Text label;

	// Use this for initialization
	void Start () {
		
		label = GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Rewrites the label from the static boot count on every frame.
		label.text = "Easy: " + GameMaster.nrBootUps;
	}

}
