/*
 * Controls a maze-selection screen. Start pushes inspector settings into shared state and applies
 * the saved shadow and graphics presets. Back and GoToSelectedMaze run coroutines that play the
 * "Down" animation before leaving; StageButtonScript sets goToMaze and then calls
 * GoToSelectedMaze.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SelectAMaze : MonoBehaviour {
    public int goToMaze;
    public Light sceneLight;
    public bool blacksky;
    GameMaster gmObject;
    Animator anim;
    public AudioClip butSound;
    public bool directionalLight;
	void Start () {
        gmObject = GameObject.Find("GameMaster").GetComponent<GameMaster>();
        anim = GetComponent<Animator>();
        gmObject.blackSky = blacksky;
        // LevelScores.SetStage reads this flag later to decide whether to look up the scene's
        // directional light.
        LevelScores.needDirLight = directionalLight;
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
	}
        void Update () {
    }
    public void PlaySound(){
        if(GameMaster.isSoundOn == 0){
            GetComponent<AudioSource>().PlayOneShot(butSound,0.5f);
        }
    }
    public void Back() {
        StartCoroutine(goBack());
    }
    IEnumerator goBack() {
        anim.SetTrigger("Down");
        yield return new WaitForSeconds(0.8f);
        // FakeTransition runs between a 0.8 s and a 0.4 s wait, so the load comes 1.2 s after the
        // press.
        gmObject.FakeTransition();
        yield return new WaitForSeconds(0.4f);
        Application.LoadLevel("StageSelect");
    }
    public void GoToSelectedMaze(){
        StartCoroutine(goMaze());
    }
    IEnumerator goMaze() {
        anim.SetTrigger("Down");
        // levelToLoad is set before the wait, so ToStage reads the chosen maze 0.8 s later.
        gmObject.levelToLoad = goToMaze;
        yield return new WaitForSeconds(0.8f);
        gmObject.ToStage();
    }
}
