/*
 * Runs the options screen. Start loads GameMaster's look sensitivity into the slider. The music
 * and sound flags toggle between 0 and 1. Leaving saves the sensitivity to PlayerPrefs under
 * "Sensi", plays the Down animation and loads MainMenu after 0.8 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Options : MonoBehaviour {

    private Animator anim;

    public AudioClip butSound;
    private GameMaster gmObject;

    public static int optShadow;

    public static int optGfx;

    public Slider slidi;

    public float sensitivity;
    

    // Use this for initialization
    void Start () {

        gmObject = GameObject.Find("GameMaster").GetComponent<GameMaster>();
        anim= GetComponent<Animator>();

        sensitivity = GameMaster.lookSensi;
        slidi.value = sensitivity;

    }

    public void PlaySound (){

        // A sound flag of 0 plays the click. ButSound sets any value other than 1 to 1.
        if(GameMaster.isSoundOn == 0){
            GetComponent<AudioSource>().PlayOneShot(butSound, 0.5f);
             
        }

    }

    public void ButMusic(){
        if(GameMaster.isMusicOn == 1){
            GameMaster.isMusicOn = 0;
             
         }

         else{
             GameMaster.isMusicOn = 1;
             
         }

        
    }

    public void ButSound(){
        if(GameMaster.isSoundOn == 1){
            GameMaster.isSoundOn = 0;
             
         }

         else{
             GameMaster.isSoundOn = 1;
             
         }
    }

    public void BackToMain(){
        PlayerPrefs.SetFloat("Sensi", sensitivity);
        StartCoroutine(ToMain());
    }

    public void AdjustSensi(float newSensi){
        sensitivity = newSensi;
    }

    IEnumerator ToMain(){
        anim.SetTrigger("Down");
        yield return new WaitForSeconds(0.8f);
        Application.LoadLevel("MainMenu");
    }

    // Update is called once per frame
    void Update () {

        // The value is copied every frame, so slider changes made through AdjustSensi reach
        // GameMaster without waiting for BackToMain.
        GameMaster.lookSensi = sensitivity;
	
	}

    
}
