using UnityEngine;

public class ButtonChangeTexture : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Textures for the button's on and off states.
    /// </summary>
    public Texture2D stateOn;
    public Texture2D stateOff;

}
