using UnityEngine;
using UnityEngine.UI;

public class StarDisplay : MonoBehaviour {
    private SpriteRenderer spriti;
    public Sprite star1, star2, star3, locked;
    public bool islocked;
    public GameObject window;
    public int nrofstars;
    public string stageNr;
	public int stageInt;
    public StarDisplay prevStage;
    void Awake () {
        spriti = GetComponent<SpriteRenderer>();
        nrofstars = PlayerPrefs.GetInt(stageNr);
    }
    void Start () {
        if(prevStage.nrofstars == 0){
            spriti.sprite = locked;
            islocked = true;
        } if(nrofstars==1){
            spriti.sprite = star1;
        } if(nrofstars==2){
            spriti.sprite = star2;
        } if(nrofstars==3){
            spriti.sprite = star3;
        }
    }
}
