using UnityEngine;

public enum NativeAds{
	/// <summary>
	/// Values are explicit, so stored or compared numbers stay valid only while these values stay
	/// fixed.
	/// </summary>
	ADMOBNATIVEAD = 27,
}

public enum AdNetworkTypeBanner
{
    ADMOBBANNER = 28,
}

/// <summary>
/// Starts at 1, so default(AdmobBannerSize) is 0, which matches no named member.
/// </summary>
public enum AdmobBannerSize
{
	//
	//     320x50, Standard Banner for Phones and Tablets.
	Banner = 1,
	//
	//     300x250, IAB Medium Rectangle for Ad Units on Tablets or Desktops.

	MediumRectangle = 2,
	// Summary:
	//     468x60, IAB Full-Size Banner for Tablets.
	IABBanner = 3,
	//
	//     728x90, IAB Leaderboard for Tablets.
	Leaderboard = 4,
	//
	//     320x50 for Phones and 728x90 for Tablets, Adapts to screen width.
	SmartBanner = 5,
}

public enum Analytics
{
	NoAnalytics = 0,
	Google = 16,
	Flurry = 17
}

public enum Platform
{
	Google = 41,
	Apple = 42,
	Amazon = 43
}

/// <summary>
/// Also starts at 1, so an unset field holds an unnamed 0.
/// </summary>
public enum AdNetworkQueueType{ 
	RoundRobin = 1,
	Priority = 2,
}

public enum CAAnalytics
{
	FireBaseAnalytics = 1,
	/// <summary>
	/// Implicit values continue from 1: GoogleAnalytics is 2 and FlurryAnalytics is 3.
	/// </summary>
	GoogleAnalytics,
	FlurryAnalytics
}
