/*
 * Drives a graphics options menu from GameMaster's static settings. Start finds the GameMaster
 * instance, marks the current quality, shadow and easy-mode rows with "X" and ON/OFF labels, and
 * applies the shadow setting to the scene light. The public methods relabel a setting and then
 * call that instance to change it.
 */
using UnityEngine;
using UnityEngine.UI;

public class GraphOptions : MonoBehaviour {

    public Text shadowText;
    public Text easyText;
    public Text onOrOff;
    public Text easyOn;

    public Light sceneLight;

    public Text lowText;
    public Text medText;
    public Text highText;

    private GameMaster gmObject;

    public Text cTypeA;
    public Text cTypeB;

    public Text debugText;

    // Use this for initialization
    void Start () {
        // This lookup runs before the quality calls below because Low, Med and High use gmObject.
        // A scene without an object named GameMaster makes this line throw.
        gmObject = GameObject.Find("GameMaster").GetComponent<GameMaster>();

        // Quality code 0 selects Med, 1 selects Low and 2 selects High. Any other value leaves all
        // three labels as the scene set them. Each of these calls also passes the setting on to
        // GameMaster again.
        if (GameMaster.gfxQual == 0)
        {
            Med();
        }
        if (GameMaster.gfxQual == 1)
        {
            Low();
        }

        if (GameMaster.gfxQual == 2)
        {
            High();
        }
        
        // A shadowsOn value of 1 means shadows are off here: the box is blank, the label reads OFF
        // and the light casts none.
        if(GameMaster.shadowsOn == 1){
    
        shadowText.text = " ";
        onOrOff.text = "OFF";
        }
        else{
        shadowText.text = "X";
        onOrOff.text = "ON";
        }

        if(GameMaster.shadowsOn == 1){
            sceneLight.shadows = LightShadows.None;
        }

        else{
            sceneLight.shadows = LightShadows.Hard;
        }

        
        if(GameMaster.easyMode == 0){
            easyText.text = " ";
            easyOn.text = "OFF";
        }
        else {
            easyText.text = "X";
            easyOn.text  = "ON";
        }

    }

    public void Shadow ()
    {

        // The branch follows the value before ShadowsOn is called, so starting from 1 the labels
        // switch to ON and the light gets hard shadows.
        if(GameMaster.shadowsOn == 1){
            shadowText.text = "X";
            onOrOff.text = "ON";
            sceneLight.shadows = LightShadows.Hard;

            gmObject.ShadowsOn();
        }

        else{
            shadowText.text = " ";
            onOrOff.text = "OFF";
            gmObject.ShadowsOn();
            sceneLight.shadows = LightShadows.None;
        }

    }

    public void EasyMode (){
    // As with shadows, the value before EasyOn is called picks the labels: 0 turns them to ON.
    if (GameMaster.easyMode == 0){
        easyText.text = "X";
        easyOn.text = "ON";
        gmObject.EasyOn();
    }
    
    else{
        easyText.text = " ";
        easyOn.text = "OFF";
        gmObject.EasyOn();
    }

}

    public void Low ()
    {
        lowText.text = "X";
        medText.text = " ";
        highText.text = " ";
        
        gmObject.Glow();

        
    }

    public void Med ()
    {
        lowText.text = " ";
        medText.text = "X";
        highText.text = " ";

        gmObject.Gmed();

    }

    public void High()
    {
        lowText.text = " ";
        medText.text = " ";
        highText.text = "X";

        gmObject.Ghigh();
    }



    // Update is called once per frame
    void Update () {
	
	}
}
