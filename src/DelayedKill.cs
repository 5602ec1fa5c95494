/*
 * Destroys its own GameObject a set time after starting.
 */
using UnityEngine;

public class DelayedKill : MonoBehaviour {
	/// <summary>
	/// Seconds before destruction, counted from Start.
	/// </summary>
	public float killDelay;
	
	void Start () {
		Destroy (gameObject, killDelay);
	}
	
	void Update () {
	
	}
}
