/*
 * Starts the Unity Analytics SDK with a project id when the object starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnityAnalyticsInit : MonoBehaviour
{
    private void Start()
    {
        UnityEngine.Cloud.Analytics.UnityAnalytics.StartSDK("YOUR_UNITY_ANALYTICS_PROJECT_ID");
    }
}
