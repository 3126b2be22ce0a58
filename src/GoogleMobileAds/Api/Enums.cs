namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Banner anchors with implicit values, Top = 0 through BottomRight = 5. Inserting or
    /// reordering an entry renumbers every later value, which changes anything that passes or
    /// stores these as integers.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Top left corner of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Top right corner of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Bottom left corner of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Bottom right corner of the screen.
        /// </summary>
        BottomRight,
    }

    /// <summary>
    /// Enumerates gender values used for targeting.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender.
        /// </summary>
        Unknown,

        /// <summary>
        /// Male gender.
        /// </summary>
        Male,

        /// <summary>
        /// Female gender.
        /// </summary>
        Female,
    }
}
