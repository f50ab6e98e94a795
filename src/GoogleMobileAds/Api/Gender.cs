namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a person's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Use when you wish to explicitly clear the gender information in an ad request.
        /// </summary>
        /// <value>Gender is unknown.</value>
        Unknown = 0,
        /// <value>Male.</value>
        Male = 1,
        /// <value>Female.</value>
        Female = 2,
    }
}
