namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Gender constants.
	/// </summary>
	public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so default(Gender) stays Unknown as long as it remains first.
        /// </summary>
        Unknown,
        Male,
        Female
    }

    /// <summary>
    /// Possible banner positions.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top is 0, so an unset AdPosition means Top.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
