using UnityEngine;

namespace ChartboostSDK
{
	/// <summary>
	/// Options for setting the Android interstitial apearence when showing a <code>TargetForm.INTERSTITIAL</code>.
	/// Setting <code>SetAndroidStatusBarVisibility(bool show)</code> to <code>true</code> will result in
	/// setting the strategy specified here to the Android interstitial.
	/// Usually, a camera ad filling all the screen would use Strategy.IGNORE, a video player ad would use Strategy.RESPECT_BUTTONS
	/// and a regular interstitial would use Strategy.RESPECT.
	/// </summary>
	public enum CBStatusBarBehavior
	{
		/// <summary>
		/// Ignore mode. 
		/// Interstitial will be fullscreen ignoring both status bar and navigation buttons.
		/// </summary>
		Ignore = 0,
		/// <summary>
		/// Respect mode.
		/// Will respect both the status bar and navigation buttons if any.
		/// </summary>
		Respect = 2,
		/// <summary>
		/// Respect buttons only.
		/// Will respect navigation buttons (if any), but not the status bar.
		/// </summary>
		RespectButtons = 1
	}
}
