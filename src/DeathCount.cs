/*
 * Shows the static death count as text, seeded from LifeCounter.lifesLeft at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeathCount : MonoBehaviour 
{
	Text label;
	public static int nrDeaths;
	
	void Start () 
	{
		label = GetComponent<Text>();
		nrDeaths = LifeCounter.lifesLeft;
	}
	
	void Update () 
	{
		label.text = "" + nrDeaths;
	}
}
