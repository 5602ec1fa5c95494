using UnityEngine;
using UnityEngine.UI;

public class FPSDisplayScript : MonoBehaviour
{
	public float updateInterval = 0.5F;
	 private float accum;
	private int frames;
	private float timeleft;
	Text label;
	
	// Use this for initialization
	void Start ()
	{
		label = GetComponent<Text> ();
		timeleft = updateInterval;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		timeleft -= Time.deltaTime;
		// Adds this frame's rate scaled by timeScale. For example, 0.02 s frames at timeScale 1
		// add 50 each, so they average 50.
		accum += Time.timeScale / Time.deltaTime;
		++frames;
		
		// Interval ended - update GUI text and start new interval
		if (timeleft <= 0.0) {
			// display two fractional digits (f2 format)
			float fps = accum / frames;
			string format = System.String.Format ("{0:F2} FPS", fps);
			label.text = format;
			
			// Under 10 shows red, 10 to under 30 yellow, 30 and above green.
			if (fps < 10)
				label.color = Color.red;
			else if (fps < 30)
				label.color = Color.yellow;
			else
				label.color = Color.green;
			// Resetting all three starts a fresh averaging window.
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
}
