/*
 * Runs the world-select screen. Start sets LevelScores.needDirLight from the inspector, turns off
 * GameMaster's black sky, applies the saved shadow and graphics presets and shows the easy-mode
 * label. Each world button stores a scene name in selectedWorld and starts the same coroutine,
 * which animates out, runs FakeTransition and then loads that scene; BackToMain loads the main
 * menu instead.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class StageSelect : MonoBehaviour {
    Animator anim;
	public bool directionalLight;
	public AudioClip butSound;
    public string selectedWorld;
	public Light sceneLight;
    GameMaster gmObject;
    public Text easyText, easyOn;
	void Start () {
        LevelScores.needDirLight = directionalLight;
        gmObject = GameObject.Find("GameMaster").GetComponent<GameMaster>();
        gmObject.blackSky = false;
        anim = GetComponent<Animator>();
		if(GameMaster.shadowsOn == 1){
			sceneLight.shadows = LightShadows.None;
		} else {
			sceneLight.shadows = LightShadows.Hard;
		}
        if(GameMaster.gfxQual == 0){
            gmObject.Gmed();
        } if(GameMaster.gfxQual == 1){
            gmObject.Glow();
        } if(GameMaster.gfxQual == 2){
            gmObject.Ghigh();
        }
        // An easyMode of 0 means off; any other value is shown as on.
        if(GameMaster.easyMode == 0){
            easyText.text = " ";
            easyOn.text = "OFF";
        } else {
            easyText.text = "X";
            easyOn.text = "ON";
        }
    }
    void Update () {
    }
    public void PlaySound(){
        if(GameMaster.isSoundOn == 0){
            GetComponent<AudioSource>().PlayOneShot(butSound,0.5f);
        }
    }
    public void SkyWorld() {
        selectedWorld = "SkyWorld";
        StartCoroutine(ToStageSelection());
    } 
    public void DarkWorld() {
        selectedWorld = "DarkWorld";
        StartCoroutine(ToStageSelection());
    }
    public void DesertWorld() {
        selectedWorld = "OasisWorld";
        StartCoroutine(ToStageSelection());
    }
    public void InsaneMazes() {
        selectedWorld = "insane";
        StartCoroutine(ToStageSelection());
    }

    /// <summary>
    /// The label is flipped based on the current easyMode before EasyOn runs; both branches call
    /// EasyOn, so the flag itself changes inside that call.
    /// </summary>
    public void EasyMode() {
        if(GameMaster.easyMode == 0){
            easyText.text = "X";
            easyOn.text = "ON";
            gmObject.EasyOn();
        } else {
            easyText.text = " ";
            easyOn.text = "OFF";
            gmObject.EasyOn();
        }
    } 
    public void BackToMain(){
        StartCoroutine(ToMain());
    }

    private IEnumerator ToMain(){
        anim.SetTrigger("Down");
        yield return new WaitForSeconds(0.4f);
        Application.LoadLevel("MainMenu");
    }
    /// <summary>
    /// Two 0.4 s waits surround FakeTransition, so the world loads 0.8 s after the press;
    /// selectedWorld must name a scene in the build.
    /// </summary>
    private IEnumerator ToStageSelection() {
        anim.SetTrigger("Down");
        
        yield return new WaitForSeconds(0.4f);
        gmObject.FakeTransition();
        yield return new WaitForSeconds(0.4f);
        Application.LoadLevel(selectedWorld);
    }
}
