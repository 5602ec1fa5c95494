using UnityEngine;

public class FollowCam : MonoBehaviour {
	public Transform target;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Snaps to the target every frame with no offset or smoothing.
		transform.position = target.transform.position;
	}
}
