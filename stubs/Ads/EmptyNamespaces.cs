// Stand-ins for the AdColony SDK's AdColonyMiniJSON and the Unity Ads SDK's
// UnityEngine.Advertisements: empty, since the game's files only name them in a using.
namespace AdColonyMiniJSON { }
namespace UnityEngine.Advertisements { }
