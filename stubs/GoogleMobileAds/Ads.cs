// Stand-in for the banner and interstitial ad plugin: every load succeeds and a shown ad prints one line.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        readonly AdPosition position;
        bool loaded;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.position = position; }

        /// <summary>
        /// Succeeds at once here. The real plugin loads over the network, can fail, and reports the
        /// result by event.
        /// </summary>
        public void LoadAd(AdRequest request) { loaded = true; }

        public void Show() { if (loaded) Console.WriteLine("banner shown at " + position); }
        public void Hide() { Console.WriteLine("banner hidden"); }
    }

    public class InterstitialAd
    {
        bool loaded;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request) { loaded = true; }
        public bool IsLoaded() { return loaded; }
        public void Destroy() { loaded = false; }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("interstitial shown");
        }
    }
}
