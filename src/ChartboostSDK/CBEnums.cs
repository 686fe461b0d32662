using UnityEngine;

namespace ChartboostSDK
{
    /// <summary>
    /// Controls the behavior of the Chartboost SDK with respect to how the status bar is treated.
    /// </summary>
    public enum CBStatusBarBehavior
    {
        /// <summary>
        /// The status bar is not hidden (default behavior).  When a non-"In-Game"-type ad is shown, it occludes the status bar.
        /// In this mode, ad content does not overlap the status bar.
        /// </summary>
        Ignore,

        /// <summary>
        /// The status bar appears when [Chartboost showInterstitial:CBLocationStartup] or [Chartboost showInterstitial:CBLocationHomeScreen] is called.
        /// It also appears when the More Apps page is displayed. Touching outside of the ad dismiss the ad.
        /// In this mode, ad content does overlap the status bar.
        /// </summary>
        RespectButtons,

        /// <summary>
        /// The status bar instantly hides and reappears after ad activity is completed.
        /// In this mode, ad content does overlap the status bar.
        /// </summary>
        Respect
    }

    /// <summary>
    /// Implicit values: UriInvalid 0 through Internal 3. UriInvalid is also the default value.
    /// </summary>
    public enum CBClickError
    {
        UriInvalid,
        UriUnrecognized,
        /// <summary>
        /// Value 2. Reordering members changes every later number.
        /// </summary>
        AgeGateFailure,
        Internal
    }

    /// <summary>
    /// Complexity levels for the SDK's trackLevelInfo method.
    /// </summary>
    public enum CBLevelType
    {
        /// <summary>
        /// Example: 50th level in an RPG
        /// </summary>
        HIGHEST_LEVEL_REACHED = 1,

        /// <summary>
        /// Example: Forest area of a game
        /// </summary>
        CURRENT_AREA = 2,

        /// <summary>
        /// Example: Level 23, Expert level
        /// </summary>
        CHARACTER_LEVEL = 3,

        /// <summary>
        /// Example: 50th Battle, round 20.
        /// </summary>
        OTHER_SEQUENTIAL = 4,

        /// <summary>
        /// Example: Easter , Winter
        /// </summary>
        OTHER_NONSEQUENTIAL = 5
    }
}
