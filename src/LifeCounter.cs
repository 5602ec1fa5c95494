/*
 * Shows remaining lives as "x" plus the count, reset to 3 on Start; the static gotHit is cleared
 * each frame only while lifesLeft is 1, 2 or 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class LifeCounter : MonoBehaviour {
    Text label;
    public static int lifesLeft;
    public static bool gotHit;
	void Start () {
        label = GetComponent<Text>();
        lifesLeft = 3;
	}
	void Update () {
        if(gotHit && lifesLeft == 3){
            gotHit = false;
        } 
        if(gotHit && lifesLeft == 2){
            gotHit = false;
        } 
        if(gotHit && lifesLeft == 1){
            gotHit = false;
        } 
        label.text = "x"+lifesLeft;
	}        
}
