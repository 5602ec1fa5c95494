// Stand-in for the second ad network: caching marks a location ready, showing raises the display events and uses it up.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public class CBLocation
    {
        readonly string name;

        CBLocation(string name) { this.name = name; }

        public override string ToString() { return name; }

        public static readonly CBLocation Default = new CBLocation("Default");
        public static readonly CBLocation MainMenu = new CBLocation("MainMenu");
        public static readonly CBLocation Quests = new CBLocation("Quests");
        public static readonly CBLocation LevelComplete = new CBLocation("LevelComplete");
        public static readonly CBLocation Quit = new CBLocation("Quit");
    }

    public enum CBImpressionError { NoAdFound }

    public static class Chartboost
    {
        static readonly HashSet<CBLocation> interstitials = new HashSet<CBLocation>();
        static readonly HashSet<CBLocation> moreApps = new HashSet<CBLocation>();

        public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
        public static event Action<CBLocation> didDismissInterstitial;
        public static event Action<CBLocation> didCloseInterstitial;
        public static event Action<CBLocation> didClickInterstitial;
        public static event Action<CBLocation> didCacheInterstitial;
        public static event Func<CBLocation, bool> shouldDisplayInterstitial;
        public static event Action<CBLocation> didDisplayInterstitial;

        public static event Action<CBLocation, CBImpressionError> didFailToLoadMoreApps;
        public static event Action<CBLocation> didDismissMoreApps;
        public static event Action<CBLocation> didCloseMoreApps;
        public static event Action<CBLocation> didClickMoreApps;
        public static event Action<CBLocation> didCacheMoreApps;
        public static event Func<CBLocation, bool> shouldDisplayMoreApps;
        public static event Action<CBLocation> didDisplayMoreApps;
        public static event Action<CBLocation, CBImpressionError> didFailToRecordClick;

        public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
        public static event Action<CBLocation> didDismissRewardedVideo;
        public static event Action<CBLocation> didCloseRewardedVideo;
        public static event Action<CBLocation> didClickRewardedVideo;
        public static event Action<CBLocation> didCacheRewardedVideo;
        public static event Func<CBLocation, bool> shouldDisplayRewardedVideo;
        public static event Action<CBLocation, int> didCompleteRewardedVideo;
        public static event Action<CBLocation> didDisplayRewardedVideo;

        public static event Action<CBLocation> didCacheInPlay;
        public static event Action<CBLocation, CBImpressionError> didFailToLoadInPlay;

        public static event Action didPauseClickForConfirmation;

        public static void cacheInterstitial(CBLocation location)
        {
            interstitials.Add(location);
            didCacheInterstitial?.Invoke(location);
        }

        public static bool hasInterstitial(CBLocation location) { return interstitials.Contains(location); }

        public static void showInterstitial(CBLocation location)
        {
            Show(interstitials, location, didFailToLoadInterstitial, shouldDisplayInterstitial, didDisplayInterstitial, didCloseInterstitial);
        }

        public static void cacheMoreApps(CBLocation location)
        {
            moreApps.Add(location);
            didCacheMoreApps?.Invoke(location);
        }

        public static void showMoreApps(CBLocation location)
        {
            Show(moreApps, location, didFailToLoadMoreApps, shouldDisplayMoreApps, didDisplayMoreApps, didCloseMoreApps);
        }

        static void Show(HashSet<CBLocation> cached, CBLocation location, Action<CBLocation, CBImpressionError> failed,
            Func<CBLocation, bool> shouldDisplay, Action<CBLocation> displayed, Action<CBLocation> closed)
        {
            if (!cached.Remove(location))
            {
                failed?.Invoke(location, CBImpressionError.NoAdFound);
                return;
            }
            if (shouldDisplay != null && !shouldDisplay(location)) return;
            // Unlike the real SDK, where a shown ad stays up until the user closes it, this stub
            // raises the display and close events one after the other at once, and raises no click
            // event.
            displayed?.Invoke(location);
            closed?.Invoke(location);
        }
    }
}
