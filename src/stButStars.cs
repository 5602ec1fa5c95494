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
    Image imigi;

    void Awake () {
        imigi = GetComponent<Image>();
        if(!isDummy){
            nrOfStars = PlayerPrefs.GetInt("stage"+stageNr);
        }        
    }
    void Start(){
        if(nrOfStars==1){
            imigi.sprite = star1;
        } if(nrOfStars==2){
            imigi.sprite = star2;
        } if(nrOfStars==3){
            imigi.sprite = star3;
        }
    }
    void Update () {
        if(!isDummy){
            if(prevStage.nrOfStars>=1){
                isLocked = false;
            } else {
                isLocked = true;
            }
        }
    }
}
