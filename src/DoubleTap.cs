using UnityEngine;
using System.Collections;
using UnityStandardAssets.CrossPlatformInput;
using System.Collections.Generic;

public class DoubleTap : MonoBehaviour {
	private float lastTapTime;
	public float tapSpeed = 0.5f;
	public int tapCount;

	// Use this for initialization
	void Start () {
		button = GetComponent<ButtonHandler> ();
		lastTapTime = 0;
		tapCount = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Two taps within tapSpeed seconds fire one press and release, then counting restarts.
		if (tapCount == 2) {
			StopAllCoroutines ();
			button.SetDownState ();
			button.SetUpState ();
			tapCount = 0;
		}
	}

	/// <summary>
	/// Drops a lone tap once tapSpeed seconds pass.
	/// </summary>
	IEnumerator ResetCounter() {
		yield return new WaitForSeconds(tapSpeed);
		tapCount = 0;
	}

	ButtonHandler button;
	/// <summary>
	/// Each button release counts one tap; the first starts the timer that drops it.
	/// </summary>
	public void ButUp ()
	{
		if (tapCount <= 2) {
			tapCount+= 1;
			if (tapCount == 1) {
				StartCoroutine(ResetCounter());
			}
		}
	}
}
