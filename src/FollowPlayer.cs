/*
 * Places this object at the player's position plus a fixed offset each frame.
 */
using UnityEngine;

public class FollowPlayer : MonoBehaviour {
	
	public Transform player;
	public Vector3 offset;
	
	// Use this for initialization
	void Start () {

	}
	
	/// <summary>
	/// LateUpdate runs after every Update, so this frame's player movement is already applied.
	/// </summary>
	void LateUpdate () {
		transform.position = player.transform.position + offset;
	
	}
}
