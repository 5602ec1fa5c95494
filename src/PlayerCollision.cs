using UnityEngine;

public class PlayerCollision : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Entering a trigger tagged Exit flags the stage as finished.
    /// </summary>
    void OnTriggerEnter (Collider other){
        if(other.gameObject.tag == "Exit")
        {
            GameHUD.stageEnd = true;
        }
    }


}
