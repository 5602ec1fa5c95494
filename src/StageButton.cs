/*
 * A stage button whose lock state comes from its stButStars component. Update tints it with
 * lockedCol while it is locked. Clicked plays the click sound when sound is on, but it loads the
 * stage through levelToLoad and ToStage only when the stage is unlocked.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageButton : MonoBehaviour {
    public stButStars starImg;
    public AudioClip butSound;
    private Image image;
    private int stNr;
    public Color lockedCol;
    GameMaster gmObject;
    void Awake () {
        gmObject = GameObject.Find("GameMaster").GetComponent<GameMaster>();
        image = GetComponent<Image>();
        // The stage number is read in Awake, so starImg must be assigned in the inspector.
        stNr = starImg.stageNo;
    }
    void Start() {
    }
    void Update () {
        if(starImg.isLocked){
            image.color = lockedCol;
        }
    }
    public void Clicked(){
        if(GameMaster.isSoundOn == 0){
            GetComponent<AudioSource>().PlayOneShot(butSound,1.2f);
        }
        if(!starImg.isLocked){
            gmObject.levelToLoad = stNr;
            gmObject.ToStage();
        }        
    }
}
