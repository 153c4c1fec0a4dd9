namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender information of a user.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender of a user.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Male gender of a user.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Female gender of a user.
        /// </summary>
        Female = 2,
    }
}
