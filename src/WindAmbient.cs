/*
 * Starts the ambient AudioSource on Start if sound is on, then each frame mutes it while sound is
 * off or GameHUD is paused and otherwise sets the volume to 0.18.
 */
using UnityEngine;
using UnityEngine.UI;

public class WindAmbient : MonoBehaviour {
    
    public AudioClip windAmbient;

	void Start () {
        if(GameMaster.isSoundOn == 0){
            GetComponent<AudioSource>().Play();
        }
	}
	void Update () {
        if(GameMaster.isSoundOn == 1 || GameHUD.paused){
            GetComponent<AudioSource>().volume = 0;
        } else {
            GetComponent<AudioSource>().volume = .18f;
        }
    }        
}
