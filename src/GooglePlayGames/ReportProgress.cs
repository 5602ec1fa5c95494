using System;
using GooglePlayGames.OurUtils;

namespace GooglePlayGames
{
	/// <summary>Represents the callback for a method to make an asynchronous progress call.</summary>
	/// <param name="id">The ID of the item progress is being made on.</param>
	/// <param name="progress">The progress from 0.0 to 1.0 inclusive of the item.</param>
	/// <param name="callback">The callback to invoke when the progress is set.</param>
	internal delegate void ReportProgress(string id, double progress,System.Action<bool>callback);
}
