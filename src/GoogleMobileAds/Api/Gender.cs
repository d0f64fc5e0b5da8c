namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the gender of the user.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is the first value and so the default for an unset field.
        /// </summary>
        Unknown,
        Male,
        Female,
    }
}
