using UnityEngine;
using UnityEngine.UI;

public class DebuggerScript : MonoBehaviour {
	Text texti;

	// Use this for initialization
	void Start () {
		
		texti = GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Rewrites the label from the static boot count on every frame.
		texti.text = "Easy: " + GameMaster.nrBootUps;
	}

}
