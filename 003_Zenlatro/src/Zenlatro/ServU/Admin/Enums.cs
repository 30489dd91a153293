namespace Zenlatro.ServU.Admin
{

    /// <summary>
    /// Represents the type of an FTP connection's security mode.
    /// </summary>
    public enum FtpConnectionSecurityType
    {
        RegularFtp,
        ExplicitSsl,
        ImplicitSsl,
        Automatic
    }

    /// <summary>
    /// Represents the type of Serv-U product license.
    /// </summary>
    public enum LicenseType
    {
        /// <summary>
        /// An invalid license type.
        /// </summary>
        Unsupported = -1,
        /// <summary>
        /// A valid Personal license instance.
        /// </summary>
        PersonalEdition = 3,
        /// <summary>
        /// A valid Standard license instance.
        /// </summary>
        StandardEdition = 0,
        /// <summary>
        /// A valid Professional license instance.
        /// </summary>
        ProfessionalEdition = 1,
        /// <summary>
        /// A valid Corporate license instance.
        /// </summary>
        CorporateEdition = 2
    }

    /// <summary>
    /// Represents the type of a license's registration status.
    /// </summary>
    public enum LicenseRegistrationStatusType
    {
        /// <summary>
        /// An invalid license status.
        /// </summary>
        Unsupported = -1,
        /// <summary>
        /// A valid registration.
        /// </summary>
        ValidRegistration = 0,
        Trial = 1,
        TrialExpired = 2
    }

    /// <summary>
    /// Represents the type of a domain's configuration storage persistence mode.
    /// </summary>
    public enum DomainPersistenceType
    {
        /// <summary>
        /// An invalid domain persistence type.
        /// </summary>
        Unsupported = 0,
        /// <summary>
        /// INI file configuration storage
        /// </summary>
        IniFile = 1,
        /// <summary>
        /// Windows Registry configuration storage
        /// </summary>
        Registry = 2,
        Odbc = 3,
        Windows = 4
    }

    /// <summary>
    /// Represents the type of a domain's connection security mode.
    /// </summary>
    public enum DomainConnectionSecurityType
    {
        NoEncryption,
        ExplicitEncryption,
        ImplicitEncryption,
        Unsupported = -1
    }

    /// <summary>
    /// Represents the type of a domain's log file rotation mode.
    /// </summary>
    public enum DomainLogFileRotationType
    {
        /// <summary>
        /// An invalid domain log file rotation type.
        /// </summary>
        Unsupported = 0,
        None = 1,
        Daily = 2,
        Weekly = 3,
        Monthly = 4,
        Yearly = 5,
    }

    /// <summary>
    /// Represents the type of an user account's administrative privilege level.
    /// </summary>
    public enum UserAccountAdministratorType
    {
        /// <summary>
        /// An invalid user account administrator type.
        /// </summary>
        Unsupported = -1,
        None = 0,
        /// <summary>
        /// This privilege cannot be set from the administrative interface.
        /// </summary>
        GroupAdministrator = 1,
        DomainAdministrator = 2,
        SystemAdministrator = 3,
        ReadOnlySystemAdministrator = 4
    }

    /// <summary>
    /// Represents the type of an user account's activity status.
    /// </summary>
    public enum UserActivityStatusType
    {
        /// <summary>
        /// A invalid user activity status.
        /// </summary>
        Unsupported = -1,
        Connected = 0,
        Downloading = 1,
        Uploading = 2,
        Administration = 3
    }

    /// <summary>
    /// Represents the type of an user account's password mode.
    /// </summary>
    public enum UserAccountPasswordType
    {
        /// <summary>
        /// An invalid password type.
        /// </summary>
        Unsupported = -1,
        /// <summary>
        /// Regular password.
        /// </summary>
        Regular = 0,
        /// <summary>
        /// One-time password using the MD4 hash encoding.
        /// </summary>
        OneTimePasswordSKeyMD4 = 1,
        /// <summary>
        /// One-time password using the MD5 hash encoding.
        /// </summary>
        OneTimePasswordSKeyMD5 = 2
    }

    /// <summary>
    /// Represents the type of an user account's automatic expiration action.
    /// </summary>
    public enum UserAccountAutomaticExpirationType
    {
        /// <summary>
        /// An invalid automatic expiration action type.
        /// </summary>
        Unsupported = -1,
        /// <summary>
        /// The user account will be deleted.
        /// </summary>
        DeleteUser = 0,
        /// <summary>
        /// The user account will be disabled.
        /// </summary>
        DisableUser = 1
    }

    /// <summary>
    /// Represents the type of file transfer ratio.
    /// </summary>
    public enum UserAccountFileTransferRatioType
    {
        /// <summary>
        /// An invalid file transfer ratio type.
        /// </summary>
        Unsupported = -1,
        None = 0,
        CountFilesPerSession = 1,
        CountBytesPerSession = 2,
        CountFilesOverAllSessions = 3,
        CountBytesOverAllSessions = 4
    }

    /// <summary>
    /// Represents the type of virtual file systems discretionary file downloads in progress access mode.
    /// </summary>
    public enum FileDownloadsInProgressAccessModeType
    {
        Unsupported = -1,
        /// <summary>
        /// Allow all downloads (read and write access). If enabled then no extra access rule entries are needed.
        /// </summary>
        FullAccess = 0,
        /// <summary>
        /// Allow read access. It is recommended to be used with directories that are known to be extremely busy and require continuous uploads/downloads.
        /// </summary>
        ReadAccess = 1,
    }

    /// <summary>
    /// Represents the type of virtual file systems discretionary file uploads in progress access mode.
    /// </summary>
    public enum FileUploadsInProgressAccessModeType
    {
        Unsupported = -1,
        NoAccessOrReadAccess = 0,
        NoAccess = 1,
        FullAccess = 2
    }

    /// <summary>
    /// Represents the type of user account transaction log line.
    /// </summary>
    public enum UserLogLineType
    {
        /// <summary>
        /// An invalid user log line type.
        /// </summary>
        Unsupported = -1,
        ClientCommand = 0,
        ServerResponse = 1,
    }

    /// <summary>
    /// Represents the type of user account transfer log entry.
    /// </summary>
    public enum UserLogTransferType
    {
        /// <summary>
        /// An invalid user log transfer type.
        /// </summary>
        Unsupported = -1,
        Download = 0,
        Upload = 1,
    }

}
