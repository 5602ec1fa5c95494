using UnityEngine;
using UnityEngine.UI;

public class FPSDisplayScriptOK : MonoBehaviour {
    private float accum = 0; // FPS accumulated over the interval
    private int frames = 0; // Frames drawn over the interval
    private float timeleft; // Left time for current interval
    private Text label;
    public float updateInterval = 0.5f;

    void Start()
    {
        label = GetComponent<Text>();
        timeleft = updateInterval;
    }

    void Update()
    {
        timeleft -= Time.deltaTime;
        accum += Time.timeScale / Time.deltaTime;
        ++frames;

        // Interval ended - update GUI text and start new interval
        if (timeleft <= 0.0)
        {
            // display two fractional digits (f2 format)
            float fps = accum / frames;
            string format = System.String.Format("{0:F2} FPS", fps);
            label.text = format;

            timeleft = updateInterval;
            accum = 0.0f;
            frames = 0;
        }
    }
}
