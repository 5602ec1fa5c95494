using UnityEngine;

public class DummySceneScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Jumps straight to StageSelect on start, so that scene must be in the build.
		Application.LoadLevel("StageSelect");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
