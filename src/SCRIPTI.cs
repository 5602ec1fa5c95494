using UnityEngine;

public class SCRIPTI : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Loads MainMenu at once, with no exit animation or delay.
    /// </summary>
    public void Main(){
        Application.LoadLevel("MainMenu");
    }
}
