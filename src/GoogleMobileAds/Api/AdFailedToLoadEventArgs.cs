/*
 * Event arguments that hold a single settable text message.
 */
#region
using System;
#endregion

namespace GoogleMobileAds.Api
{
	public class AdFailedToLoadEventArgs : System.EventArgs
	{
		public string Message { get; set;}
	}
}
