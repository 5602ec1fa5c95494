/*
 * Where CreateBannerView places a banner: along the top or bottom edge, or in a corner.
 */
namespace GoogleMobileAds.Api
{
    using UnityEngine;

    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }
}
