using System;

namespace Zenlatro.ServU.Admin
{
	#region OdbcColumns
	/// <summary>
	///  Defines how database columns represent user account data.
	///
	/// <para>
	///  This class is used by OdbcDomainDefinitionSettings objects to define
	///  the column names that represent user account attributes.
	/// </para>
	///
	/// <para>
	///  When an OdbcColumns object is returned by any method, changing any of the properties on
	///  the OdbcColumns object will not affect any domain. Changes only have an effect when
	///  you use the domain's SetAttributes method to update the domain.
	/// </para>
	/// </summary>
	public class OdbcColumns : ICloneable
	{
		/// <summary>
		/// Returns a deep copy of this OdbcColumns object.
		/// </summary>
		/// <returns>A deep copy of this OdbcColumns object.</returns>
		System.Object ICloneable.Clone()
		{
			return this.Clone();
		}
		/// <summary>
		/// Returns a deep copay of this OdbcColumns object.
		/// </summary>
		/// <returns>A deep copy of this OdbcColumns object.</returns>
		public virtual OdbcColumns Clone()
		{
			return new OdbcColumns((string[])Settings.Clone());
		}

		/// <summary>
		/// Tests whether this OdbcColumns object has the same settings as another
		/// OdbcColumns object.
		/// </summary>
		/// <param name="obj">The OdbcColumns object to test.</param>
		/// <returns>true if the other OdbcColumns object has the same settings as this
		/// object, false otherwise.</returns>
		public override bool Equals(object obj)
		{
			if(obj == null) return false;
			if(System.Object.ReferenceEquals(this, obj)) return true;
			if(this.GetType() != obj.GetType()) return false;

			// check settings
			string[] theseSettings=Settings;
			string[] otherSettings=((OdbcColumns)obj).Settings;

			if(theseSettings.Length!=otherSettings.Length) return false;

			for(int i=0;i<theseSettings.Length;i++)
			{
				if(!(theseSettings[i].Equals(otherSettings[i])))
					return false;
			}

			return true;
		}

		/// <summary>
		/// Returns the hash code for this OdbcColumns object.
		/// </summary>
		/// <returns>The hash code for this OdbcColumns object.</returns>
		public override int GetHashCode()
		{
			return string.Join("|", Settings).GetHashCode();
		}

		string[] Settings;
		internal OdbcColumns(string values)
			:this(values.Split('|'))
		{
		}
        
		internal OdbcColumns(string[] values)
		{
			Settings = values;
		}
		ArgumentChecks.ArgumentPresence _Accessor;
		internal string[] GetValues()
		{
			return Settings;
		}
		internal ArgumentChecks.ArgumentPresence GetColumnMap()
		{
			if(_Accessor==null)
			{
                _Accessor = new ArgumentChecks.ArgumentPresence(Settings);
			}
			return _Accessor;
		}

		/// <summary>
		/// The name of the database column that contains the account name.
		/// </summary>
		/// <remarks>
		/// This column must evaluate as VARCHAR.
		///
		/// <para>This column must contain unique values for each account.</para>
		///
		/// <para>You must specify an account name column for the domain. <b>Do not specify "Guests" for an ODBC domain.</b></para>
		/// </remarks>
		public string AccountName
		{
			get
			{
				if(GetColumnMap().HasArgument0())
					return Settings[0];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument0())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[0] = value;
				}
				else
					throw new PropertyNotDefinedException();
			}
		}

		/// <summary>
		/// The name of the database column that contains passwords.
		/// </summary>
		/// <remarks>
		/// <para>
		/// If the passwords are stored in cleartext, this column must evaluate as VARCHAR.
		/// </para>
		/// 
		/// <para>
		/// If you require users to authenticate using passwords by setting the
		/// <c>OdbcDomain.PasswordType</c> property for the domain to 
		/// <c>Zenlatro.ServU.Admin.PasswordType.ClearText</c> or 
		/// <c>Zenlatro.ServU.Admin.PasswordType.SHA1Hash</c>, you must specify
		/// a password column for the domain.
		/// </para>
		/// 
		/// <para>
		/// If the passwords are stored in SHA-1-hashed form, this column must evaluate
		/// as BINARY with a length of 20.
		///
		/// <b>Do not use the VARBINARY type. Use the fixed-length BINARY type.</b>
		/// </para>
		/// 
		/// <para>Do not specify a password column for the FTP Anonymous user, which is created automatically when you add this domain.</para>
		/// </remarks>
		public string Password
		{
			get
			{
				if(GetColumnMap().HasArgument1())
					return Settings[1];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument1())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[1] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		
		/// <summary>
		/// The name of the database column that contains encrypted shared SSL/SSH keys settings.
		/// </summary>
		/// <remarks>
		/// If this column is specified but not defined with a data type of LONGVARBINARY,
		/// the server will not attempt to read Shared keys from it. The server will not
		/// write shared key settings back either. This makes it possible for a database
		/// to be used to authenticate and route sessions to different physical servers
		/// automatically.
		///
		/// <para>To support shared SSL keys, this column must evaluate as LONGVARBINARY.</para>
		///
		/// <para>To learn about the other requirements for using shared SSH keys, see
		/// the Serv-U Administrator's Guide.</para>
		///
		/// <para>Do not specify a shared key column name for the FTP Anonymous user.</para>
		/// </remarks>
		public string SKeySettings
		{
			get
			{
				if(GetColumnMap().HasArgument2())
					return Settings[2];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument2())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[2] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains home directory paths.
		/// </summary>
		/// <remarks>
		/// Use this setting only if user accounts have home directories that are different from the root path defined by the server's MainPath setting.
		/// 
		/// <para>This column must evaluate as VARCHAR.</para>
		/// 
		/// <para>When troubleshooting, check that paths to home directories begin with a slash ("/") if the MainPath setting is in UNIX format, or backslash ("\") if UNIX format is off and MainPath uses backslashes.</para>
		/// 
		/// <para>Do not specify a home directory column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string HomeDirectory
		{
			get
			{
				if(GetColumnMap().HasArgument3())
					return Settings[3];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument3())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[3] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains login messages.
		/// </summary>
		/// <remarks>
		/// This column must evaluate as VARCHAR.
		///
		/// <para>Do not specify a login message column for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string LoginMessageFile
		{
			get
			{
				if(GetColumnMap().HasArgument4())
					return Settings[4];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument4())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[4] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains directory access rules or IP access rules.
		/// </summary>
		/// <remarks>
		/// This column must evaluate as VARCHAR.
		///
		/// <para>Do not specify a  directory access rule or IP access rule column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string DirectoryAndIPAccessRule
		{
			get
			{
				if(GetColumnMap().HasArgument5())
					return Settings[5];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument5())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[5] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains disable account controls.
		/// </summary>
		/// <remarks>
		/// This column must evaluate as TINYINT with values of 0, 1, 2, 5, or 6.
		///
		/// <para>Do not specify a disable account control column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string DisableAccount
		{
			get
			{
				if(GetColumnMap().HasArgument6())
					return Settings[6];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument6())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[6] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains secure login requirements.
		/// </summary>
		/// <remarks>
		/// This column must evaluate as TINYINT with a value of 0 or 1.
		///
		/// <para>Do not specify a secure login requirement control column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string RequireSecureConnection
		{
			get
			{
				if(GetColumnMap().HasArgument7())
					return Settings[7];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument7())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[7] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains lock user in home settings.
		/// </summary>
		/// <remarks>
		/// This column must evaluate as TINYINT with a value of 0 or 1.
		///
		/// <para>Do not specify a  lock user in home directory control column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string LockUserInHomeDirectory
		{
			get
			{
				if(GetColumnMap().HasArgument8())
					return Settings[8];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument8())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[8] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains hide hidden files and directories settings.
		/// </summary>
		/// <remarks>
		/// This column must evaluate as TINYINT with a value of 0 or 1.
		///
		/// <para>Do not specify a  hide hidden files and directories control column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string HideHiddenFilesAndDirectories
		{
			get
			{
				if(GetColumnMap().HasArgument9())
					return Settings[9];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument9())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[9] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains always allow login settings.
		/// </summary>
		/// <remarks>
		/// This column must evaluate as TINYINT with a value of 0 or 1.
		///
		/// <para>Do not specify a  always allow login control column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string AlwaysAllowLogin
		{
			get
			{
				if(GetColumnMap().HasArgument10())
					return Settings[10];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument10())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[10] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains user password change permission settings.
		/// </summary>
		/// <remarks>
		/// This column must evaluate as TINYINT with a value of 0 or 1.
		///
		/// <para>Do not specify a  user password change permission control column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string AllowUserToChangePassword
		{
			get
			{
				if(GetColumnMap().HasArgument11())
					return Settings[11];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument11())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[11] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains disk space quota usage settings.
		/// </summary>
		/// <remarks>
		/// This column must evaluate as TINYINT with a value of 0 or 1.
		///
		/// <para>Do not specify a  disk space quota usage control column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string EnableDiskSpaceQuota
		{
			get
			{
				if(GetColumnMap().HasArgument12())
					return Settings[12];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument12())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[12] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains concurrent user limits by IP address.
		/// </summary>
		/// <remarks>
		/// This setting is an integer; it can be any number from 0 to the MaxUsersLoggedIn server setting.
		///
		/// <para>This column must evaluate as SMALLINT.</para>
		///
		/// <para>Do not specify a  concurrent user limit by IP address column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string MaxConcurrentLoginsFromTheSameIPAddress
		{
			get
			{
				if(GetColumnMap().HasArgument13())
					return Settings[13];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument13())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[13] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains speed limits for uploading.
		/// </summary>
		/// <remarks>
		/// This setting is the sum of the speeds of all current uploads from one connection in the user account.
		/// To enforce the limit, Serv-U slows down the combined speed of all uploads using this account.
		/// If this value is 0 Serv-U does not limit upload speed.
		///
		/// <para>This column must evaluate as INTEGER.</para>
		///
		/// <para>Do not specify a speed upload limit column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string MaxUploadSpeed
		{
			get
			{
				if(GetColumnMap().HasArgument14())
					return Settings[14];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument14())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[14] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains speed limits for downloading.
		/// </summary>
		/// <remarks>
		/// This setting is the sum of the speeds of all current downloads from one connection in the user account.
		/// To enforce the limit, Serv-U slows down the combined speed of all downloads using this account.
		/// If this value is 0 Serv-U does not limit download speed.
		///
		/// <para>This column must evaluate as INTEGER.</para>
		///
		/// <para>Do not specify a speed download limit column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string MaxDownloadSpeed
		{
			get
			{
				if(GetColumnMap().HasArgument15())
					return Settings[15];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument15())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[15] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains concurrent user limits.
		/// </summary>
		/// <remarks>
		/// This setting is an integer; it can be any number from 0 to the MaximumUsers server setting.
		///
		/// <para>This column must evaluate as SMALLINT.</para>
		///
		/// <para>Do not specify a concurrent user limit column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string MaxConcurrentLogins
		{
			get
			{
				if(GetColumnMap().HasArgument16())
					return Settings[16];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument16())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[16] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains idle timeout limits.
		/// </summary>
		/// <remarks>
		/// Idle timeout determines how long (in seconds) connections using this account can be idle before Serv-U disconncects them. The idle timeout value sets a limit on the time between each command a connection sends. If this value is 0, Serv-U does not enforce an idle timeout.
		///
		/// <para>This column must evaluate as INTEGER.</para>
		///
		/// <para>Do not specify an idle timeout column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string IdleTimeout
		{
			get
			{
				if(GetColumnMap().HasArgument17())
					return Settings[17];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument17())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[17] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains session, or hard, timeout limits.
		/// </summary>
		/// <remarks>
		/// Session timeout, or hard, timeout determines the length of time (in minutes) before the connections using this account are disconnected. If this value is 0, Serv-U does not enforce a session timeout.
		///
		/// <para>This column must evaluate as SMALLINT.</para>
		///
		/// <para>Do not specify a session timeout column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string SessionTimeout
		{
			get
			{
				if(GetColumnMap().HasArgument18())
					return Settings[18];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument18())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[18] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that tells Serv-U about ratio enforcement.
		/// </summary>
		/// <remarks>
		/// This column must be defined with a data type of TINYINT.
		///
		/// <para>This setting has three possible values:</para>
		/// <list type="table">
		/// <item><term>0</term>
		/// <description>
		/// Use the settings from the server. Do not enforce locally defined ratio settings.
		/// </description>
		/// </item>
		/// <item><term>1</term>
		/// <description>
		/// Use the settings from the server and any other ratios defined locally for accounts individually.
		/// </description>
		/// </item>
		/// <item><term>2</term>
		/// <description>
		/// Use only the locally defined ratio settings. The server settings are not enforced or taken into account.
		/// </description>
		/// </item>
		/// </list>
		///
		/// <para>Do not specify a file transfer ratio enforcement column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string FileTransferRatiosSetting
		{
			get
			{
				if(GetColumnMap().HasArgument27())
					return Settings[27];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument27())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[27] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that tells Serv-U about the upload fraction of a file transfer ratio.
		/// </summary>
		/// <remarks>
		/// This column must be defined with a data type of TINYINT.
		///
		/// <para>Set this value to 0 to disable the check for this ratio.</para>
		///
		/// <para>Do not specify a file transfer ratio upload fraction column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string FileTransferRatiosUploadFraction
		{
			get
			{
				if(GetColumnMap().HasArgument19())
					return Settings[19];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument19())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[19] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that tells Serv-U about the download fraction of a file transfer ratio.
		/// </summary>
		/// <remarks>
		/// This column must be defined with a data type of TINYINT.
		///
		/// <para>Set this value to 0 to disable the check for this ratio.</para>
		///
		/// <para>Do not specify a file transfer ratio download fraction column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string FileTransferRatiosDownloadFraction
		{
			get
			{
				if(GetColumnMap().HasArgument20())
					return Settings[20];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument20())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[20] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains file transfer ratio credit.
		/// </summary>
		/// <remarks>
		/// This column must be defined with a data type of TINYINT.
		///
		/// <para>Serv-U uses the value in this column to pay credit.</para>
		///
		/// <para>Do not specify a file transfer ratio credit column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string FileTransferRatiosCredit
		{
			get
			{
				if(GetColumnMap().HasArgument21())
					return Settings[21];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument21())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[21] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains current disk space quota usage.
		/// </summary>
		/// <remarks>
		/// This column must be defined with a data type of BIGINT.
		///
		/// <para>Use this column to define the current disk use for this account, which enables Serv-U to enforce a disk quota for this domain.</para>
		///
		/// <para>Do not specify a current disk space use column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string CurrentDiskSpaceUse
		{
			get
			{
				if(GetColumnMap().HasArgument22())
					return Settings[22];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument22())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[22] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains maximum disk space utilization limits.
		/// </summary>
		/// <remarks>
		/// Use this setting to set a user account disk quota.
		///
		/// <para>This column must be defined with a data type of BIGINT.</para>
		///
		/// <para>Do not specify a maximum disk space utilization limit column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string MaxDiskSpaceUse
		{
			get
			{
				if(GetColumnMap().HasArgument23())
					return Settings[23];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument23())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[23] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains the expiration date for this account.
		/// </summary>
		/// <remarks>
		/// This column must be defined with a data type of INTEGER.
		///
		/// <para>If AutomaticExpirationType is set to EXPIRATIONTYPE_LASTDATEINCLUSIVE
		/// (0) or EXPIRATIONTYPE_FIRSTDATEEXPIRED (1), you should store the
		/// expiration date for this account in this column in UTime format. If
		/// the expiration type will be or is EXPIRATIONTYPE_DURATION (2) set this column
		/// to 1234 to start the countdown.</para>
		///
		/// <para>Do not specify an automatic expiration date column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string AutomaticExpirationDate
		{
			get
			{
				if(GetColumnMap().HasArgument24())
					return Settings[24];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument24())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[24] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains the administrative privilege level.
		/// </summary>
		/// <remarks>
		/// This column must evaluate as TINYINT.
		///
		/// <para>Use this column to define administrative privilege levels for users. Serv-U uses this setting to check for administrative privileges.</para>
		/// </remarks>
		
		public string AdministrativePrivilege
		{
			get
			{
				if(GetColumnMap().HasArgument25())
					return Settings[25];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument25())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[25] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that tells Serv-U about the password type.
		/// </summary>
		/// <remarks>
		/// This column must evaluate as TINYINT.
		///
		/// <para>This setting has three possible values:</para>
		/// <list type="table">
		/// <item><term>0=ClearText</term>
		/// <description>
		/// Serv-U passes clear text passwords to your authentication
		/// database procedure, and compares them to the
		/// cleartext version in the database.
		/// </description>
		/// </item>
		/// <item><term>1=Unix</term>
		/// <description>
		/// Dependent on <c>Zenlatro.ServU.Admin.PrimaryDatabaseAccessMethod</c>.
		/// 
		/// <para><c>PrimaryDatabaseAccessMethod</c> set to direct ODBC connection:</para>
		/// <para>
		/// For account creation: The ODBC connection hashes the password and stores
		/// the hash and the MD5 salt in the MD5Salt column on the <c>PasswordsTable</c>
		/// in the database.
		/// </para>
		/// <para>
		/// For authentication: The ODBC connection hashes and salts the password using
		/// the appropriate meothod and gets the MD5 salt it stored during account creation from
		/// the MD5Salt column in the database. It then compares the password it hashed to
		/// the database password hash.
		/// </para>
		/// <para><c>PrimaryDatabaseAccessMethod</c> not set to direct ODBC connection (an Zenlatro.ServU.Admin.Specialized.Database object):</para>
		/// <para>
		/// For account creation: Serv-U passes the hashed password and salt to your
		/// account creation procedure, and the procedure puts them in the database.
		/// </para>
		/// <para>
		/// For authentication: Serv-U passes the salt and password hash from the database
		/// to your database authentication procedure, and the procedure compares the
		/// password and hash to determine if the password is valid.
		/// </para>
		/// </description>
		/// </item>
		/// <item><term>4=SHA1Hash</term>
		/// <description>
		/// <para>
		/// The password is hashed with the SHA-1 algorithm before being passed to your
		/// database procedures. The password is not salted.
		/// </para>
		/// <para>
		/// For account creation: Serv-U passes the hashed password and salt to your
		/// account creation procedure, and the procedure puts them in the database.
		/// </para>
		/// <para>
		/// For authentication: Serv-U passes the password hash from the database
		/// to your database authentication procedure, and the procedure compares the
		/// password and hash to determine if the password is valid.
		/// </para>
		/// </description>
		/// </item>
		/// 
		/// </list>
		/// 
		/// <para>Do not specify a password type column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string PasswordType
		{
			get
			{
				if(GetColumnMap().HasArgument26())
					return Settings[26];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument26())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[26] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains groups of which this account is a member.
		/// </summary>
		/// <remarks>
		/// This column must evaluate as VARCHAR.
		///
		/// <para>Do not specify a  groups control column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string Groups
		{
			get
			{
				if(GetColumnMap().HasArgument28())
					return Settings[28];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument28())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[28] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains notes for this account or domain.
		/// </summary>
		/// <remarks>
		/// This column must evaluate as With length of 20.
		///
		/// <para>Do not specify a notes column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string Notes
		{
			get
			{
				if(GetColumnMap().HasArgument29())
					return Settings[29];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument29())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[29] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains account Directory Access Rules.
		/// </summary>
		/// <remarks>
		/// This column must evaluate as BLOB (type -4)
		///
		/// <para>This database column must contain a pointer to a Directory Access Rule
		/// set already stored in the database, or -1 to specify no rule set. To learn how
		/// to create Directory access rule sets, see "To manage Directory Access Rules from
		/// the Serv-U .NET Admin program" and "To manage Directory Access Rules from a script"
		/// in the Serv-U .NET Administrator's Guide.</para>
		///
		/// <para>Do not specify a  directory access rule or IP access rule column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string DirectoryAndIPAccessRulesIndex
		{
			get
			{
				if(GetColumnMap().HasArgument30())
					return Settings[30];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument30())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[30] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains the type of scheduled expiration for
		/// this account.
		/// </summary>
		/// <remarks>
		/// This column must evaluate as TINYINT.
		///
		/// <para>Use this column to define the way the scheduled expiration works for this account. Serv-U uses this setting to check for the date the account expires.</para>
		///
		/// <para>Do not specify an automatic expiration date column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string AutomaticExpirationType
		{
			get
			{
				if(GetColumnMap().HasArgument31())
					return Settings[31];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument31())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[31] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
		/// <summary>
		/// The name of the database column that contains the date the password was last changed.
		/// </summary>
		/// <remarks>
		/// This column must evaluate as INTEGER.
		///
		/// <para>Use this column to store the date this users password was last changed. Called by Serv-U to check for password expiration dates.</para>
		///
		/// <para>Do not specify a date of last password change column name for the FTP Anonymous user.</para>
		/// </remarks>
		
		public string DateOfLastPasswordChange
		{
			get
			{
				if(GetColumnMap().HasArgument32())
					return Settings[32];
				else
					throw new PropertyNotDefinedException();
			}
			set
			{
				if(GetColumnMap().HasArgument32())
				{
					if(value.Contains(StringUtil.DecodeBase64("fAA=")))
						throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

					Settings[32] = value;
					
				}
				else
					throw new PropertyNotDefinedException();
			}
		}
	}
	#endregion
	#region OdbcConnection
	/// <summary>
	///  Defines how an ODBC database connection is made.
	///
	/// <para>
	///  This class is used by OdbcDomainDefinitionSettings objects to define
	///  the source name, and the database login values used to connect to the database.
	/// </para>
	///
	/// <para>
	///  When an OdbcConnection object is returned by any method, changing any of the properties on
	///  the OdbcConnection object will not affect any domain. Changes only have an effect when
	///  you use the domain's SetAttributes or Connect method to update the domain or connection settings.
	/// </para>
	/// </summary>
	public class OdbcConnection : ICloneable
	{
		string[] Settings;

		#region constructors
		/// <summary>
		/// Creates a new Odbc.  This constructor is for internal use only.
		/// </summary>
		/// <param name="values"></param>
		internal OdbcConnection(string values)
			:this(values.Split('|'))
		{
		}

		/// <summary>
		/// Creates a new Odbc.  This constructor is for internal use only.
		/// </summary>
		/// <param name="values"></param>
		
        internal OdbcConnection(string[] values)
		{
			Settings = values;
        }
		#endregion
		#region methods
        
		/// <summary>
		/// Returns a deep copy of this OdbcConnection object.
		/// </summary>
		/// <returns>A deep copy of this OdbcConnection object.</returns>
		System.Object ICloneable.Clone()
		{
			return this.Clone();
		}
		/// <summary>
		/// Returns a deep copay of this OdbcConnection object.
		/// </summary>
		/// <returns>A deep copy of this OdbcConnection object.</returns>
		public virtual OdbcConnection Clone()
		{
			return new OdbcConnection((string[])Settings.Clone());
		}

		/// <summary>
		/// Tests whether this OdbcConnection object has the same settings as another
		/// OdbcConnection object.
		/// </summary>
		/// <param name="obj">The OdbcConnection object to test.</param>
		/// <returns>true if the other OdbcConnection object has the same settings as this
		/// object, false otherwise.</returns>
		public override bool Equals(object obj)
		{
			if(obj == null) return false;
			if(System.Object.ReferenceEquals(this, obj)) return true;
			if(this.GetType() != obj.GetType()) return false;

			// check settings
			string[] theseSettings=Settings;
			string[] otherSettings=((OdbcConnection)obj).Settings;

			if(theseSettings.Length!=otherSettings.Length) return false;

			for(int i=0;i<theseSettings.Length;i++)
			{
				if(!(theseSettings[i].Equals(otherSettings[i])))
					return false;
			}

			return true;
		}

		/// <summary>
		/// Returns the hash code for this OdbcConnection object.
		/// </summary>
		/// <returns>The hash code for this OdbcConnection object.</returns>
		public override int GetHashCode()
		{
			return string.Join("|", Settings).GetHashCode();
		}

		internal string[] GetParts()
		{
			return Settings;
		}
        
		#endregion
        #region properties
		/// <summary>
		/// The source name of the ODBC connection.
		/// </summary>
		public string SourceName
		{
			get
			{
				return Settings[0];
			}
			set
			{
				if(value.Contains(StringUtil.DecodeBase64("fAA=")))
					throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());

				Settings[0] = value;
			}
		}
		/// <summary>
		/// The account name Serv-U uses to connect to ODBC data sources.
		/// </summary>
		public string AccountName
		{
			get
			{
				return Settings[1];
			}
			set
			{
				if(value.Contains(StringUtil.DecodeBase64("fAA=")))
					throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());
				
				Settings[1] = value;
			}
		}
		/// <summary>
		/// The password Serv-U uses to connect to ODBC data sources.
		/// </summary>
		public string Password
		{
			get
			{
				return Settings[2];
			}
			set
			{
				if(value.Contains(StringUtil.DecodeBase64("fAA=")))
					throw new ArgumentException(AdminMessages.Messages.DbcPipeMessage());
				
				Settings[2] = value;
			}
		}
            #endregion
	}
	#endregion

	#region OdbcDomainDefinitionSettings
	/// <summary>
	///  Defines exactly how to use a database as an external authentication source.

	/// <para>
	///  This class is the value of the DomainTypeDefinition property on an OdbcDomain object.
	///  It determines how the OdbcDomain domain talks to the database.
	/// </para>
	///
	/// <para>
	///  When an OdbcDomainDefinitionSettings object is returned by any method, changing any of the properties on
	///  the OdbcDomainDefinitionSettings object will not affect the domain object. Changes only have an effect
	///  when you pass them to the domain object's DomainTypeDefinition property.
	/// </para>
	/// </summary>
	public class OdbcDomainDefinitionSettings : ICloneable
	{
		#region fields
		Protocol.MultiValueMap _Vars; // Our vars object to be initialized in the constructor.
		#region cruft for databases
		OdbcConnection _Connection;
		OdbcTables _Tables;
		OdbcColumns _Columns;
		OdbcSqlTemplates _SqlTemplates;
		#endregion
		#endregion
		#region constructors & initialization
		#region constructors
		internal OdbcDomainDefinitionSettings(OdbcDomainDefinitionSettings dataToClone)
			: this(dataToClone._Vars.Clone()) // clone the variables of the database connection settings
		{
		}

		internal OdbcDomainDefinitionSettings(Protocol.MultiValueMap vars)
			: base() // still an object
		{
			_Vars = vars;
			LoadSettings();
		}
		#endregion constructors
		#region initialization
		internal void LoadSettings()
		{
			_Connection = new OdbcConnection(_Vars.GetEntry(StringUtil.DecodeBase64("TwBEAEIAQwBTAG8AdQByAGMAZQA=")).GetJoinedValue());
			_Tables = new OdbcTables(_Vars.GetEntry(StringUtil.DecodeBase64("TwBEAEIAQwBUAGEAYgBsAGUAcwA=")).GetJoinedValue());
			_Columns = new OdbcColumns(_Vars.GetEntry(StringUtil.DecodeBase64("TwBEAEIAQwBDAG8AbAB1AG0AbgBzAA==")).GetJoinedValue());
			_SqlTemplates = new OdbcSqlTemplates(_Vars);
		}
		#endregion
		#endregion
		/// <summary>Writes the connection, table and column settings back to the settings store.</summary>

		protected internal void UpdateVars()
		{
			_Vars.SetArray(StringUtil.DecodeBase64("TwBEAEIAQwBTAG8AdQByAGMAZQA="), _Connection.GetParts());
			_Vars.SetArray(StringUtil.DecodeBase64("TwBEAEIAQwBUAGEAYgBsAGUAcwA="), _Tables.GetEntries());
			_Vars.SetArray(StringUtil.DecodeBase64("TwBEAEIAQwBDAG8AbAB1AG0AbgBzAA=="), _Columns.GetValues());
		} // end of UpdateVars()

		/// <summary>
		/// Returns a deep copy of this OdbcDomainDefinitionSettings object.
		/// </summary>
		/// <returns>A deep copy of this OdbcDomainDefinitionSettings object.</returns>
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		/// <summary>
		/// Returns a deep copay of this OdbcDomainDefinitionSettings object.
		/// </summary>
		/// <returns>A deep copy of this OdbcDomainDefinitionSettings object.</returns>
		public virtual OdbcDomainDefinitionSettings Clone()
		{
			UpdateVars();
			return new OdbcDomainDefinitionSettings(this);
		}

		/// <summary>
		/// Tests whether this OdbcDomainDefinitionSettings object has the same settings as another
		/// OdbcDomainDefinitionSettings object.
		/// </summary>
		/// <param name="obj">The OdbcDomainDefinitionSettings object to test.</param>
		/// <returns>true if the other OdbcDomainDefinitionSettings object has the same settings as this
		/// object, false otherwise.</returns>
		public override bool Equals(object obj)
		{
			if(obj == null) return false;
			if(System.Object.ReferenceEquals(this, obj)) return true;
			if(this.GetType() != obj.GetType()) return false;

			OdbcDomainDefinitionSettings odbcDomainDefinitionSettingsOfObject=(OdbcDomainDefinitionSettings)obj;
			odbcDomainDefinitionSettingsOfObject.UpdateVars();

			UpdateVars();

			if(!(_Vars.Equals(odbcDomainDefinitionSettingsOfObject._Vars)))
				return false;

			return true;
		}

		/// <summary>
		/// Returns the hash code for this OdbcDomainDefinitionSettings object.
		/// </summary>
		/// <returns>The hash code for this OdbcDomainDefinitionSettings object.</returns>
		public override int GetHashCode()
		{
			return _Vars.GetHashCode();
		}

		
		/// <summary>
		/// The database connection settings used by the OdbcDomain that the database connection settings object is applied to.
		/// </summary>
		public OdbcConnection Connection
		{
			get{return _Connection;}
			set{_Connection=value;}
		}
		/// <summary>
		/// The database table settings used by the OdbcDomain that the database table settings objec is applied to.
		/// </summary>
		public OdbcTables Tables
		{
			get{return _Tables;}
			set{_Tables=value;}
		}
		/// <summary>
		/// The database column settings used by the OdbcDomain that the database column settings objec is applied to.
		/// </summary>
		public OdbcColumns Columns
		{
			get{return _Columns;}
			set{_Columns=value;}
		}
		/// <summary>
		/// The database sql template settings used by the OdbcDomain that the database sql template settings objec is applied to.
		/// </summary>
		public OdbcSqlTemplates SqlTemplates
		{
			get{
				return _SqlTemplates;
			}
			set
			{
				_SqlTemplates.ListAll = value.ListAll;
				_SqlTemplates.ListByName = value.ListByName;
				_SqlTemplates.ListByNameSorted = value.ListByNameSorted;
				_SqlTemplates.Delete = value.Delete;
				_SqlTemplates.Insert = value.Insert;
				_SqlTemplates.Update = value.Update;
			}
		}
	}
	#endregion
}
