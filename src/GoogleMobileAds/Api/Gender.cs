namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines the gender of the user. Specify the gender to get ads tuned to this gender. For ad
    /// targeting, specify the targeting string.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so an unset Gender is Unknown.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
