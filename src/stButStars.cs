/*
 * Star icon for a stage button. Awake loads the saved count from "stage" + stageNr unless isDummy
 * is set. Start shows star1 to star3 for counts 1 to 3, and other counts keep the inspector
 * sprite. Update unlocks the stage while prevStage has at least one star.
 */
using UnityEngine;
using UnityEngine.UI;

public class stButStars : MonoBehaviour {
    public Sprite star1;
    public Sprite star2;
    public Sprite star3;
    public int nrOfStars;
    public string stageNr;
    public int stageNo;
    public stButStars prevStage;
    public bool isLocked;
    public bool isDummy;
    Image image;

    void Awake () {
        image = GetComponent<Image>();
        if(!isDummy){
            nrOfStars = PlayerPrefs.GetInt("stage"+stageNr);
        }        
    }
    void Start(){
        if(nrOfStars==1){
            image.sprite = star1;
        } if(nrOfStars==2){
            image.sprite = star2;
        } if(nrOfStars==3){
            image.sprite = star3;
        }
    }
    void Update () {
        // Dummies skip this check, so their isLocked keeps its inspector value.
        if(!isDummy){
            if(prevStage.nrOfStars>=1){
                isLocked = false;
            } else {
                isLocked = true;
            }
        }
    }
}
