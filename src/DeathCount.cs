using UnityEngine;
using UnityEngine.UI;

public class DeathCount : MonoBehaviour 
{
	Text guit;
	public static int nrDeaths;
	
	void Start () 
	{
		guit = GetComponent<Text>();
		nrDeaths = LifeCounter.lifesLeft;
	}
	
	void Update () 
	{
		guit.text = string.Empty + nrDeaths;
	}
}
