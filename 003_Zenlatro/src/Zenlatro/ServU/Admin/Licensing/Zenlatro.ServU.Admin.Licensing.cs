namespace Zenlatro.ServU.Admin.Licensing
{

    /// <summary>
    /// Represents the license type of an instance of the Zenlatro.ServU.Admin.Licensing.AdminLibraryLicense class.
    /// </summary>
    public enum AdminLibraryLicenseType
    {
        /// <summary>
        /// An unlicensed state.
        /// </summary>
        None = 0,
        /// <summary>
        /// A trial license not expired.
        /// </summary>
        Trial = 1,
        /// <summary>
        /// A trial license expired.
        /// </summary>
        ExpiredTrial = 2,
        /// <summary>
        /// A paid license of the Personal Edition.
        /// </summary>
        Personal = 3,
        /// <summary>
        /// A paid license of the Standard Edition.
        /// </summary>
        Standard = 4,
        /// <summary>
        /// A paid license of the Secure Edition.
        /// </summary>
        Secure = 5,
        /// <summary>
        /// A paid license of the Professional Edition.
        /// </summary>
        Professional = 6,
        /// <summary>
        /// A paid license of the Corporate Edition.
        /// </summary>
        Corporate = 7
    }

}
