/*
 * Counts play time in minutes, seconds and hundredths while stopTimer is false and shows it in two
 * Text fields. While stopped, it copies the values to GameHUD every frame. Start leaves the timer
 * stopped, and timeAni fires the "TIME" animation once.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class TimerScript : MonoBehaviour {
    public Text text_min, text_sec, text_ms;
    Animator anim;
    public float timePerc;
    public int t_min;
    public float t_sec, t_ms;
    public static int timeBonus;
    public static float timePassed;
    public static bool stopTimer;
	public static bool timeAni;
	public static int timeMulti;
    void Start(){
        stopTimer = true;
        anim = GetComponent<Animator>();
        timePassed=0;
    }

    void Update () {
        if(timeAni){
            timeAni = false;
            anim.SetTrigger("TIME");
        }
		if(!stopTimer){  
			timePassed += Time.deltaTime;
			t_ms += Time.deltaTime*100;			
			// Only one rollover happens per frame, and t_ms keeps the excess, so 103 becomes 3; at
			// t_sec 59 a rollover adds a minute and resets seconds to 0.
			if(t_ms >= 100){
				if(t_sec >= 59){
					t_min++;
					t_sec = 0;
				} else if(t_sec <= 59){
					t_sec++;
				}
				t_ms -= 100;
			}
		} if(stopTimer){
            GameHUD.minGet = t_min;
            GameHUD.secGet = t_sec;
            GameHUD.msGet = Mathf.Round(t_ms);
        }   
        text_min.text = t_min + " : ";
        text_sec.text = t_sec + " : " + Math.Round(t_ms);
    }
}
