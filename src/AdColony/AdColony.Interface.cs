/*
 * Declares the enums for ad orientation, zone kind, in-app-purchase engagement and publisher
 * service status. It also declares two flag enums whose members are powers of two, so several can
 * be combined with bitwise OR.
 */
using UnityEngine;
using AdColonyMiniJSON;

namespace AdColony
{
    public enum AdOrientationType {
        AdColonyOrientationPortrait,
        AdColonyOrientationLandscape,
        AdColonyOrientationAll
    }

    public enum AdZoneType {
        AdColonyZoneTypeInterstitial,
        AdColonyZoneTypeBanner,
        AdColonyZoneTypeNative
    }

    public enum AdsIAPEngagementType {
        AdColonyIAPEngagementEndCard,
        AdColonyIAPEngagementOverlay
    }

    /// <summary>
    /// With Flags, Toast | Modal gives 3 and prints as both names, while None (0) is the empty set.
    /// </summary>
    [System.Flags]
    public enum PubServicesNotificationType {
        None = 0,
        Toast = 1,
        Modal = 2,
    }

    /// <summary>
    /// All three flags together are 1 + 2 + 4 = 7.
    /// </summary>
    [System.Flags]
    public enum PubServicesPushNotificationType {
        None = 0,
        Badge = 1,
        Sound = 2,
        Alert = 4,
    }

    public enum PubServicesStatusType {
        Unknown,
        Unavailable,
        Connecting,
        Available,
        Invisible,
        Maintenance,
        Disabled,
        Banned
    }
}
