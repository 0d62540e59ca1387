namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Used for specifying the gender of the user for better ad targeting.  Specifying gender is
    /// entirely optional and has no impact on the quantity of ad delivery.
    /// </summary>
    public enum Gender
    {
        // Unknown gender.
        Unknown,

        // Male gender.
        Male,

        // Female gender.
        Female
    }
}
