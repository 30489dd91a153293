namespace AdminValueConversion
{

    using System;
    using System.Net;
    using System.Globalization;




    /// <summary>
    /// Convert values to and from the Serv-U Management Protocol string representation.
    /// </summary>
    internal static class ValueConverter
    {

        /// <summary>
        /// The number of seconds in a day.
        /// </summary>
        private const long SecondsPerDay = 86400L;

        /// <summary>
        /// The origin of the Serv-U Management Protocol date/time representation.
        /// </summary>
        private static readonly DateTime Origin;

        /// <summary>
        /// Static intializer.
        /// </summary>
        static ValueConverter()
        {
            Origin = new DateTime(1969, 12, 31, 19, 0, 0);
        }

        /// <summary>
        /// Returns the binary equivalent of the Serv-U Management Protocol boolean representation.
        /// </summary>
        /// <param name="sValue">Serv-U Management Protocol boolean string representation.</param>
        /// <returns>Binary equivalent of the Serv-U Management Protocol boolean representation.</returns>
        internal static bool ParseBool(string sValue)
        {
            if (sValue == StringUtil.DecodeBase64("MQA="))
            {
                //   Serv-U Management Protocol boolean true.
                return true;
            }
            else if (sValue == StringUtil.DecodeBase64("MAA="))
            {
                //   Serv-U Management Protocol boolean false.
                return false;
            }
            else if (sValue == null)
            {
                //   Serv-U Management Protocol boolean null is false.
                return false;
            }

            // Else throw an exception.
            throw new ArgumentOutOfRangeException(sValue + StringUtil.DecodeBase64("IABjAG8AdQBsAGQAIABuAG8AdAAgAGIAZQAgAGkAbgB0AGUAcgBwAHIAZQB0AGUAZAAgAGEAcwAgAGEAIABiAG8AbwBsAC4AIABVAHMAZQAgACIAMAAiACAAZgBvAHIAIABmAGEAbABzAGUALAAgACIAMQAiACAAZgBvAHIAIAB0AHIAdQBlACwAIABvAHIAIABuAHUAbABsACAAKABpAG4AdABlAHIAcAByAGUAdABlAGQAIABhAHMAIABmAGEAbABzAGUAKQAuAA=="));
        }

        /// <summary>
        /// Returns the Serv-U Management Protocol boolean string representation for the binary value.
        /// </summary>
        /// <param name="bValue">Binary boolean value.</param>
        /// <returns>Serv-U Management Protocol boolean string representation.</returns>
        internal static string FormatBool(bool bValue)
        {
            if (bValue == true)
            {
                return StringUtil.DecodeBase64("MQA=");
            }
            else
            {
                return StringUtil.DecodeBase64("MAA=");
            }
        }

        /// <summary>
        /// Returns the long equivalent of the Serv-U Management Protocol long representation.
        /// </summary>
        /// <param name="sValue">Serv-U Management Protocol long string representation.</param>
        /// <returns>Binary equivalent of the Serv-U Management Protocol long representation.</returns>
        internal static long ParseLong(string sValue)
        {
            long lResult;    // The result of TryParse.

            if (Int64.TryParse(
                sValue,
                NumberStyles.Integer,
                CultureInfo.InvariantCulture.NumberFormat,
                out lResult))
            {
                return lResult;
            }

            // Else throw an exception.
            throw new ArgumentException(sValue + StringUtil.DecodeBase64("IABjAG8AdQBsAGQAIABuAG8AdAAgAGIAZQAgAHAAYQByAHMAZQBkACAAYQBzACAAYQAgAGwAbwBuAGcALgA="));
        }

        /// <summary>
        /// Returns the Serv-U Management Protocol long string representation for the binary value.
        /// </summary>
        /// <param name="lValue">Binary long value.</param>
        /// <returns>Serv-U Management Protocol long string representation.</returns>
        internal static string FormatLong(long lValue)
        {
            return lValue.ToString(CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Returns the int equivalent of the Serv-U Management Protocol int representation.
        /// </summary>
        /// <param name="sValue">Serv-U Management Protocol int string representation.</param>
        /// <returns>Binary equivalent of the Serv-U Management Protocol int representation.</returns>
        internal static int ParseInt(string sValue)
        {
            int lResult;    // The result of TryParse.

            if (Int32.TryParse(
                sValue,
                NumberStyles.Integer,
                CultureInfo.InvariantCulture.NumberFormat,
                out lResult))
            {
                return lResult;
            }

            // Else throw an exception.
            throw new ArgumentException(sValue + StringUtil.DecodeBase64("IABjAG8AdQBsAGQAIABuAG8AdAAgAGIAZQAgAHAAYQByAHMAZQBkACAAYQBzACAAYQBuACAAaQBuAHQALgA="));
        }

        /// <summary>
        /// Returns the Serv-U Management Protocol int string representation for the binary value.
        /// </summary>
        /// <param name="lValue">Binary int value.</param>
        /// <returns>Serv-U Management Protocol int string representation.</returns>
        internal static string FormatInt(int lValue)
        {
            return lValue.ToString(CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Returns the byte equivalent of the Serv-U Management Protocol byte representation.
        /// </summary>
        /// <param name="sValue">Serv-U Management Protocol byte string representation.</param>
        /// <returns>Binary equivalent of the Serv-U Management Protocol byte representation.</returns>
        internal static int ParseByte(string sValue)
        {
            byte lResult;    // The result of TryParse.

            if (Byte.TryParse(
                sValue,
                NumberStyles.Integer,
                CultureInfo.InvariantCulture.NumberFormat,
                out lResult))
            {
                return lResult;
            }

            // Else throw an exception.
            throw new ArgumentException(sValue + StringUtil.DecodeBase64("IABjAG8AdQBsAGQAIABuAG8AdAAgAGIAZQAgAHAAYQByAHMAZQBkACAAYQBzACAAYQAgAGIAeQB0AGUALgA="));
        }

        /// <summary>
        /// Returns the Serv-U Management Protocol byte string representation for the binary value.
        /// </summary>
        /// <param name="lValue">Binary byte value.</param>
        /// <returns>Serv-U Management Protocol byte string representation.</returns>
        internal static string FormatByte(byte lValue)
        {
            return lValue.ToString(CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Returns the double equivalent of the Serv-U Management Protocol double representation.
        /// </summary>
        /// <param name="sValue">Serv-U Management Protocol double string representation.</param>
        /// <returns>Binary equivalent of the Serv-U Management Protocol double representation.</returns>
        internal static double ParseDouble(string sValue)
        {
            double lResult;    // The result of TryParse.

            if (Double.TryParse(
                sValue,
                NumberStyles.Float,
                CultureInfo.InvariantCulture.NumberFormat,
                out lResult))
            {
                return lResult;
            }

            // Else throw an exception.
            throw new ArgumentException(sValue + StringUtil.DecodeBase64("IABjAG8AdQBsAGQAIABuAG8AdAAgAGIAZQAgAHAAYQByAHMAZQBkACAAYQBzACAAYQAgAGQAbwB1AGIAbABlAC4A"));
        }

        /// <summary>
        /// Returns the Serv-U Management Protocol double string representation for the binary value.
        /// </summary>
        /// <param name="lValue">Binary double value.</param>
        /// <returns>Serv-U Management Protocol double string representation.</returns>
        internal static string FormatDouble(double lValue)
        {
            return lValue.ToString(CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Returns the float equivalent of the Serv-U Management Protocol double representation.
        /// </summary>
        /// <param name="sValue">Serv-U Management Protocol float string representation.</param>
        /// <returns>Binary equivalent of the Serv-U Management Protocol float representation.</returns>
        internal static float ParseFloat(string sValue)
        {
            float lResult;    // The result of TryParse.

            if (Single.TryParse(
                sValue,
                NumberStyles.Float,
                CultureInfo.InvariantCulture.NumberFormat,
                out lResult))
            {
                return lResult;
            }

            // Else throw an exception.
            throw new ArgumentException(sValue + StringUtil.DecodeBase64("IABjAG8AdQBsAGQAIABuAG8AdAAgAGIAZQAgAHAAYQByAHMAZQBkACAAYQBzACAAYQAgAGYAbABvAGEAdAAuAA=="));
        }

        /// <summary>
        /// Returns the Serv-U Management Protocol float string representation for the binary value.
        /// </summary>
        /// <param name="lValue">Binary float value.</param>
        /// <returns>Serv-U Management Protocol float string representation.</returns>
        internal static string FormatFloat(float lValue)
        {
            return lValue.ToString(CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Returns the IPAddr equivalent of the Serv-U Management Protocol IPAddr representation.
        /// </summary>
        /// <param name="sValue">Serv-U Management Protocol IPAddr string representation.</param>
        /// <returns>Binary equivalent of the Serv-U Management Protocol IPAddr representation.</returns>
        internal static IPAddress ParseIPAddress(string sValue)
        {
            IPAddress lResult;    // The result of TryParse.

            if (IPAddress.TryParse(
                sValue,
                out lResult))
            {
                return lResult;
            }

            // Else throw an exception.
            throw new ArgumentException(sValue + StringUtil.DecodeBase64("IABjAG8AdQBsAGQAIABuAG8AdAAgAGIAZQAgAHAAYQByAHMAZQBkACAAYQBzACAAYQBuACAASQBQAEEAZABkAHIAZQBzAHMALgA="));
        }

        /// <summary>
        /// Returns the Serv-U Management Protocol IPAddr string representation for the binary value.
        /// </summary>
        /// <param name="lValue">Binary IPAddr value.</param>
        /// <returns>Serv-U Management Protocol IPAddr string representation.</returns>
        internal static string FormatIPAddress(IPAddress lValue)
        {
            return lValue.ToString();
        }


        /// <summary>
        /// Returns the binary equivalent of the Serv-U Management Protocol LicenseType representation.
        /// </summary>
        /// <param name="sValue">Serv-U Management Protocol LicenseType string representation.</param>
        /// <returns>Binary equivalent of the Serv-U Management Protocol LicenseType representation.</returns>
        internal static Zenlatro.ServU.Admin.LicenseType ParseLicenseType(string sValue)
        {
            if (sValue == StringUtil.DecodeBase64("MAA="))
            {
                return Zenlatro.ServU.Admin.LicenseType.StandardEdition;
            }
            else if (sValue == StringUtil.DecodeBase64("MQA="))
            {
                return Zenlatro.ServU.Admin.LicenseType.ProfessionalEdition;
            }
            else if (sValue == StringUtil.DecodeBase64("MgA="))
            {
                return Zenlatro.ServU.Admin.LicenseType.CorporateEdition;
            }
            else if (sValue == StringUtil.DecodeBase64("MwA="))
            {
                return Zenlatro.ServU.Admin.LicenseType.PersonalEdition;
            }

            return Zenlatro.ServU.Admin.LicenseType.Unsupported;
        }

        /// <summary>
        /// Returns the Serv-U Management Protocol LicenseType string representation for the binary value.
        /// </summary>
        /// <param name="lValue">Binary LicenseType value.</param>
        /// <returns>Serv-U Management Protocol LicenseType string representation.</returns>
        internal static string LicenseTypeToString(Zenlatro.ServU.Admin.LicenseType lValue)
        {
            switch (lValue)
            {
                case Zenlatro.ServU.Admin.LicenseType.StandardEdition:
                    return StringUtil.DecodeBase64("MAA=");

                case Zenlatro.ServU.Admin.LicenseType.ProfessionalEdition:
                    return StringUtil.DecodeBase64("MQA=");

                case Zenlatro.ServU.Admin.LicenseType.CorporateEdition:
                    return StringUtil.DecodeBase64("MgA=");

                case Zenlatro.ServU.Admin.LicenseType.PersonalEdition:
                    return StringUtil.DecodeBase64("MwA=");

                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the binary equivalent of the Serv-U Management Protocol LicenseRegistrationStatusType representation.
        /// </summary>
        /// <param name="sValue">Serv-U Management Protocol LicenseRegistrationStatusType string representation.</param>
        /// <returns>Binary equivalent of the Serv-U Management Protocol LicenseRegistrationStatusType representation.</returns>
        internal static Zenlatro.ServU.Admin.LicenseRegistrationStatusType ParseRegistrationStatus(string sValue)
        {
            if (sValue == StringUtil.DecodeBase64(""))
            {
                return Zenlatro.ServU.Admin.LicenseRegistrationStatusType.ValidRegistration;
            }
            else if (sValue == StringUtil.DecodeBase64("SQBuAFQAcgB5AE8AdQB0AA=="))
            {
                return Zenlatro.ServU.Admin.LicenseRegistrationStatusType.Trial;
            }
            else if (sValue == StringUtil.DecodeBase64(""))
            {
                return Zenlatro.ServU.Admin.LicenseRegistrationStatusType.TrialExpired;
            }

            return Zenlatro.ServU.Admin.LicenseRegistrationStatusType.Unsupported;
        }

        /// <summary>
        /// Returns the Serv-U Management Protocol LicenseRegistrationStatusType string representation for the binary value.
        /// </summary>
        /// <param name="lValue">Binary LicenseRegistrationStatusType value.</param>
        /// <returns>Serv-U Management Protocol LicenseRegistrationStatusType string representation.</returns>
        internal static string RegistrationStatusToString(Zenlatro.ServU.Admin.LicenseRegistrationStatusType lValue)
        {
            switch (lValue)
            {
                case Zenlatro.ServU.Admin.LicenseRegistrationStatusType.ValidRegistration:
                    return StringUtil.DecodeBase64("");

                case Zenlatro.ServU.Admin.LicenseRegistrationStatusType.Trial:
                    return StringUtil.DecodeBase64("SQBuAFQAcgB5AE8AdQB0AA==");

                case Zenlatro.ServU.Admin.LicenseRegistrationStatusType.TrialExpired:
                    return StringUtil.DecodeBase64("");

                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the binary equivalent of the Serv-U Management Protocol DomainPersistenceType representation.
        /// </summary>
        /// <param name="sValue">Serv-U Management Protocol DomainPersistenceType string representation.</param>
        /// <returns>Binary equivalent of the Serv-U Management Protocol DomainPersistenceType representation.</returns>
        internal static Zenlatro.ServU.Admin.DomainPersistenceType ParsePersistenceType(string sValue)
        {
            if (sValue == StringUtil.DecodeBase64("UwB0AG8AcgBlAEkAbgBpAA=="))
            {
                return Zenlatro.ServU.Admin.DomainPersistenceType.IniFile;
            }
            else if (sValue == StringUtil.DecodeBase64("UwB0AG8AcgBlAFIAZQBnAGkAcwB0AHIAeQA="))
            {
                return Zenlatro.ServU.Admin.DomainPersistenceType.Registry;
            }
            else if (sValue == StringUtil.DecodeBase64("UwB0AG8AcgBlAE8ARABCAEMA"))
            {
                return Zenlatro.ServU.Admin.DomainPersistenceType.Odbc;
            }
            else if (sValue == StringUtil.DecodeBase64("UwB0AG8AcgBlAE4AVAA="))
            {
                return Zenlatro.ServU.Admin.DomainPersistenceType.Windows;
            }

            return Zenlatro.ServU.Admin.DomainPersistenceType.Unsupported;
        }

        /// <summary>
        /// Returns the Serv-U Management Protocol DomainPersistenceType string representation for the binary value.
        /// </summary>
        /// <param name="lValue">Binary DomainPersistenceType value.</param>
        /// <returns>Serv-U Management Protocol DomainPersistenceType string representation.</returns>
        internal static string PersistenceTypeToString(Zenlatro.ServU.Admin.DomainPersistenceType lValue)
        {
            switch (lValue)
            {
                case Zenlatro.ServU.Admin.DomainPersistenceType.IniFile:
                    return StringUtil.DecodeBase64("UwB0AG8AcgBlAEkAbgBpAA==");

                case Zenlatro.ServU.Admin.DomainPersistenceType.Registry:
                    return StringUtil.DecodeBase64("UwB0AG8AcgBlAFIAZQBnAGkAcwB0AHIAeQA=");

                case Zenlatro.ServU.Admin.DomainPersistenceType.Odbc:
                    return StringUtil.DecodeBase64("UwB0AG8AcgBlAE8ARABCAEMA");

                case Zenlatro.ServU.Admin.DomainPersistenceType.Windows:
                    return StringUtil.DecodeBase64("UwB0AG8AcgBlAE4AVAA=");

                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the binary equivalent of the Serv-U Management Protocol DomainConnectionSecurityType representation.
        /// </summary>
        /// <param name="sValue">Serv-U Management Protocol DomainConnectionSecurityType string representation.</param>
        /// <returns>Binary equivalent of the Serv-U Management Protocol DomainConnectionSecurityType representation.</returns>
        internal static Zenlatro.ServU.Admin.DomainConnectionSecurityType ParseConnectionSecurity(string sValue)
        {
            if (sValue == StringUtil.DecodeBase64("UwBTAEwATgBvAG4AZQA="))
            {
                return Zenlatro.ServU.Admin.DomainConnectionSecurityType.NoEncryption;
            }
            else if (sValue == StringUtil.DecodeBase64("UwBTAEwARQB4AHAAbABpAGMAaQB0AA=="))
            {
                return Zenlatro.ServU.Admin.DomainConnectionSecurityType.ExplicitEncryption;
            }
            else if (sValue == StringUtil.DecodeBase64("UwBTAEwASQBtAHAAbABpAGMAaQB0AA=="))
            {
                return Zenlatro.ServU.Admin.DomainConnectionSecurityType.ImplicitEncryption;
            }

            return Zenlatro.ServU.Admin.DomainConnectionSecurityType.Unsupported;
        }

        /// <summary>
        /// Returns the Serv-U Management Protocol DomainConnectionSecurityType string representation for the binary value.
        /// </summary>
        /// <param name="lValue">Binary DomainConnectionSecurityType value.</param>
        /// <returns>Serv-U Management Protocol DomainConnectionSecurityType string representation.</returns>
        internal static string ConnectionSecurityToString(Zenlatro.ServU.Admin.DomainConnectionSecurityType lValue)
        {
            switch (lValue)
            {
                case Zenlatro.ServU.Admin.DomainConnectionSecurityType.NoEncryption:
                    return StringUtil.DecodeBase64("UwBTAEwATgBvAG4AZQA=");

                case Zenlatro.ServU.Admin.DomainConnectionSecurityType.ExplicitEncryption:
                    return StringUtil.DecodeBase64("UwBTAEwARQB4AHAAbABpAGMAaQB0AA==");

                case Zenlatro.ServU.Admin.DomainConnectionSecurityType.ImplicitEncryption:
                    return StringUtil.DecodeBase64("UwBTAEwASQBtAHAAbABpAGMAaQB0AA==");

                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the binary equivalent of the Serv-U Management Protocol DomainLogFileRotationType representation.
        /// </summary>
        /// <param name="sValue">Serv-U Management Protocol DomainLogFileRotationType string representation.</param>
        /// <returns>Binary equivalent of the Serv-U Management Protocol DomainLogFileRotationType representation.</returns>
        internal static Zenlatro.ServU.Admin.DomainLogFileRotationType ParseLogRotation(string sValue)
        {
            if (sValue == StringUtil.DecodeBase64("TgBvAG4AZQA="))
            {
                return Zenlatro.ServU.Admin.DomainLogFileRotationType.None;
            }
            else if (sValue == StringUtil.DecodeBase64(""))
            {
                return Zenlatro.ServU.Admin.DomainLogFileRotationType.Daily;
            }
            else if (sValue == StringUtil.DecodeBase64(""))
            {
                return Zenlatro.ServU.Admin.DomainLogFileRotationType.Weekly;
            }
            else if (sValue == StringUtil.DecodeBase64(""))
            {
                return Zenlatro.ServU.Admin.DomainLogFileRotationType.Monthly;
            }
            else if (sValue == StringUtil.DecodeBase64(""))
            {
                return Zenlatro.ServU.Admin.DomainLogFileRotationType.Yearly;
            }

            return Zenlatro.ServU.Admin.DomainLogFileRotationType.Unsupported;
        }

        /// <summary>
        /// Returns the Serv-U Management Protocol DomainLogFileRotationType string representation for the binary value.
        /// </summary>
        /// <param name="lValue">Binary DomainLogFileRotationType value.</param>
        /// <returns>Serv-U Management Protocol DomainLogFileRotationType string representation.</returns>
        internal static string LogRotationToString(Zenlatro.ServU.Admin.DomainLogFileRotationType lValue)
        {
            switch (lValue)
            {
                case Zenlatro.ServU.Admin.DomainLogFileRotationType.None:
                    return StringUtil.DecodeBase64("TgBvAG4AZQA=");

                case Zenlatro.ServU.Admin.DomainLogFileRotationType.Daily:
                    return StringUtil.DecodeBase64("");

                case Zenlatro.ServU.Admin.DomainLogFileRotationType.Weekly:
                    return StringUtil.DecodeBase64("");

                case Zenlatro.ServU.Admin.DomainLogFileRotationType.Monthly:
                    return StringUtil.DecodeBase64("");

                case Zenlatro.ServU.Admin.DomainLogFileRotationType.Yearly:
                    return StringUtil.DecodeBase64("");

                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the binary equivalent of the Serv-U Management Protocol UserAccountAdministratorType representation.
        /// </summary>
        /// <param name="sValue">Serv-U Management Protocol UserAccountAdministratorType string representation.</param>
        /// <returns>Binary equivalent of the Serv-U Management Protocol UserAccountAdministratorType representation.</returns>
        internal static Zenlatro.ServU.Admin.UserAccountAdministratorType ParseAdministratorType(string sValue)
        {
            if (sValue == StringUtil.DecodeBase64("TgBvAG4AZQA="))
            {
                return Zenlatro.ServU.Admin.UserAccountAdministratorType.None;
            }
            else if (sValue == StringUtil.DecodeBase64(""))
            {
                return Zenlatro.ServU.Admin.UserAccountAdministratorType.GroupAdministrator;
            }
            else if (sValue == StringUtil.DecodeBase64(""))
            {
                return Zenlatro.ServU.Admin.UserAccountAdministratorType.DomainAdministrator;
            }
            else if (sValue == StringUtil.DecodeBase64(""))
            {
                return Zenlatro.ServU.Admin.UserAccountAdministratorType.SystemAdministrator;
            }
            else if (sValue == StringUtil.DecodeBase64("UgBlAGEAZABPAG4AbAB5AA=="))
            {
                return Zenlatro.ServU.Admin.UserAccountAdministratorType.ReadOnlySystemAdministrator;
            }

            return Zenlatro.ServU.Admin.UserAccountAdministratorType.Unsupported;
        }

        /// <summary>
        /// Returns the Serv-U Management Protocol UserAccountAdministratorType string representation for the binary value.
        /// </summary>
        /// <param name="lValue">Binary UserAccountAdministratorType value.</param>
        /// <returns>Serv-U Management Protocol UserAccountAdministratorType string representation.</returns>
        internal static string AdministratorTypeToString(Zenlatro.ServU.Admin.UserAccountAdministratorType lValue)
        {
            switch (lValue)
            {
                case Zenlatro.ServU.Admin.UserAccountAdministratorType.None:
                    return StringUtil.DecodeBase64("TgBvAG4AZQA=");

                case Zenlatro.ServU.Admin.UserAccountAdministratorType.GroupAdministrator:
                    return StringUtil.DecodeBase64("");

                case Zenlatro.ServU.Admin.UserAccountAdministratorType.DomainAdministrator:
                    return StringUtil.DecodeBase64("");

                case Zenlatro.ServU.Admin.UserAccountAdministratorType.SystemAdministrator:
                    return StringUtil.DecodeBase64("");

                case Zenlatro.ServU.Admin.UserAccountAdministratorType.ReadOnlySystemAdministrator:
                    return StringUtil.DecodeBase64("UgBlAGEAZABPAG4AbAB5AA==");

                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the binary equivalent of the Serv-U Management Protocol UserAccountAutomaticExpirationType representation.
        /// </summary>
        /// <param name="sValue">Serv-U Management Protocol UserAccountAutomaticExpirationType string representation.</param>
        /// <returns>Binary equivalent of the Serv-U Management Protocol UserAccountAutomaticExpirationType representation.</returns>
        internal static Zenlatro.ServU.Admin.UserAccountAutomaticExpirationType ParseExpirationType(string sValue)
        {
            if (sValue == StringUtil.DecodeBase64(""))
            {
                return Zenlatro.ServU.Admin.UserAccountAutomaticExpirationType.DeleteUser;
            }
            else if (sValue == StringUtil.DecodeBase64("RABpAHMAYQBiAGwAZQA="))
            {
                return Zenlatro.ServU.Admin.UserAccountAutomaticExpirationType.DisableUser;
            }

            return Zenlatro.ServU.Admin.UserAccountAutomaticExpirationType.Unsupported;
        }

        /// <summary>
        /// Returns the Serv-U Management Protocol UserAccountAutomaticExpirationType string representation for the binary value.
        /// </summary>
        /// <param name="lValue">Binary UserAccountAutomaticExpirationType value.</param>
        /// <returns>Serv-U Management Protocol UserAccountAutomaticExpirationType string representation.</returns>
        internal static string ExpirationTypeToString(Zenlatro.ServU.Admin.UserAccountAutomaticExpirationType lValue)
        {
            switch (lValue)
            {
                case Zenlatro.ServU.Admin.UserAccountAutomaticExpirationType.DeleteUser:
                    return StringUtil.DecodeBase64("");

                case Zenlatro.ServU.Admin.UserAccountAutomaticExpirationType.DisableUser:
                    return StringUtil.DecodeBase64("RABpAHMAYQBiAGwAZQA=");

                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the binary equivalent of the Serv-U Management Protocol UserAccountFileTransferRatioType representation.
        /// </summary>
        /// <param name="sValue">Serv-U Management Protocol UserAccountFileTransferRatioType string representation.</param>
        /// <returns>Binary equivalent of the Serv-U Management Protocol UserAccountFileTransferRatioType representation.</returns>
        internal static Zenlatro.ServU.Admin.UserAccountFileTransferRatioType ParseTransferRatio(string sValue)
        {
            if (sValue == StringUtil.DecodeBase64("TgBvAG4AZQA="))
            {
                return Zenlatro.ServU.Admin.UserAccountFileTransferRatioType.None;
            }
            else if (sValue == StringUtil.DecodeBase64(""))
            {
                return Zenlatro.ServU.Admin.UserAccountFileTransferRatioType.CountFilesPerSession;
            }
            else if (sValue == StringUtil.DecodeBase64("QgB5AHQAZQBzAFAAZQByAFMAZQBzAHMAaQBvAG4A"))
            {
                return Zenlatro.ServU.Admin.UserAccountFileTransferRatioType.CountBytesPerSession;
            }
            else if (sValue == StringUtil.DecodeBase64(""))
            {
                return Zenlatro.ServU.Admin.UserAccountFileTransferRatioType.CountFilesOverAllSessions;
            }
            else if (sValue == StringUtil.DecodeBase64(""))
            {
                return Zenlatro.ServU.Admin.UserAccountFileTransferRatioType.CountBytesOverAllSessions;
            }

            return Zenlatro.ServU.Admin.UserAccountFileTransferRatioType.Unsupported;
        }

        /// <summary>
        /// Returns the Serv-U Management Protocol UserAccountFileTransferRatioType string representation for the binary value.
        /// </summary>
        /// <param name="lValue">Binary UserAccountFileTransferRatioType value.</param>
        /// <returns>Serv-U Management Protocol UserAccountFileTransferRatioType string representation.</returns>
        internal static string TransferRatioToString(Zenlatro.ServU.Admin.UserAccountFileTransferRatioType lValue)
        {
            switch (lValue)
            {
                case Zenlatro.ServU.Admin.UserAccountFileTransferRatioType.None:
                    return StringUtil.DecodeBase64("TgBvAG4AZQA=");

                case Zenlatro.ServU.Admin.UserAccountFileTransferRatioType.CountFilesPerSession:
                    return StringUtil.DecodeBase64("");

                case Zenlatro.ServU.Admin.UserAccountFileTransferRatioType.CountBytesPerSession:
                    return StringUtil.DecodeBase64("QgB5AHQAZQBzAFAAZQByAFMAZQBzAHMAaQBvAG4A");

                case Zenlatro.ServU.Admin.UserAccountFileTransferRatioType.CountFilesOverAllSessions:
                    return StringUtil.DecodeBase64("");

                case Zenlatro.ServU.Admin.UserAccountFileTransferRatioType.CountBytesOverAllSessions:
                    return StringUtil.DecodeBase64("");

                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the binary equivalent of the Serv-U Management Protocol UserAccountPasswordType representation.
        /// </summary>
        /// <param name="sValue">Serv-U Management Protocol UserAccountPasswordType string representation.</param>
        /// <returns>Binary equivalent of the Serv-U Management Protocol UserAccountPasswordType representation.</returns>
        internal static Zenlatro.ServU.Admin.UserAccountPasswordType ParsePasswordType(string sValue)
        {
            if (sValue == StringUtil.DecodeBase64(""))
            {
                return Zenlatro.ServU.Admin.UserAccountPasswordType.Regular;
            }
            else if (sValue == StringUtil.DecodeBase64("TwBUAFAAIABTAC8ASwBFAFkAIABNAEQANAA="))
            {
                return Zenlatro.ServU.Admin.UserAccountPasswordType.OneTimePasswordSKeyMD4;
            }
            else if (sValue == StringUtil.DecodeBase64("TwBUAFAAIABTAC8ASwBFAFkAIABNAEQANQA="))
            {
                return Zenlatro.ServU.Admin.UserAccountPasswordType.OneTimePasswordSKeyMD5;
            }

            return Zenlatro.ServU.Admin.UserAccountPasswordType.Unsupported;
        }

        /// <summary>
        /// Returns the Serv-U Management Protocol UserAccountPasswordType string representation for the binary value.
        /// </summary>
        /// <param name="lValue">Binary UserAccountPasswordType value.</param>
        /// <returns>Serv-U Management Protocol UserAccountPasswordType string representation.</returns>
        internal static string PasswordTypeToString(Zenlatro.ServU.Admin.UserAccountPasswordType lValue)
        {
            switch (lValue)
            {
                case Zenlatro.ServU.Admin.UserAccountPasswordType.Regular:
                    return StringUtil.DecodeBase64("");

                case Zenlatro.ServU.Admin.UserAccountPasswordType.OneTimePasswordSKeyMD4:
                    return StringUtil.DecodeBase64("TwBUAFAAIABTAC8ASwBFAFkAIABNAEQANAA=");

                case Zenlatro.ServU.Admin.UserAccountPasswordType.OneTimePasswordSKeyMD5:
                    return StringUtil.DecodeBase64("TwBUAFAAIABTAC8ASwBFAFkAIABNAEQANQA=");

                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the binary equivalent of the Serv-U Management Protocol UserLogLineType representation.
        /// </summary>
        /// <param name="sValue">Serv-U Management Protocol UserLogLineType string representation.</param>
        /// <returns>Binary equivalent of the Serv-U Management Protocol UserLogLineType representation.</returns>
        internal static Zenlatro.ServU.Admin.UserLogLineType ParseLogLineType(string sValue)
        {
            if (sValue == StringUtil.DecodeBase64("QwA="))
            {
                return Zenlatro.ServU.Admin.UserLogLineType.ClientCommand;
            }
            else if (sValue == StringUtil.DecodeBase64("UgA="))
            {
                return Zenlatro.ServU.Admin.UserLogLineType.ServerResponse;
            }

            return Zenlatro.ServU.Admin.UserLogLineType.Unsupported;
        }

        /// <summary>
        /// Returns the Serv-U Management Protocol UserLogLineType string representation for the binary value.
        /// </summary>
        /// <param name="lValue">Binary UserLogLineType value.</param>
        /// <returns>Serv-U Management Protocol UserLogLineType string representation.</returns>
        internal static string LogLineTypeToString(Zenlatro.ServU.Admin.UserLogLineType lValue)
        {
            switch (lValue)
            {
                case Zenlatro.ServU.Admin.UserLogLineType.ClientCommand:
                    return StringUtil.DecodeBase64("QwA=");

                case Zenlatro.ServU.Admin.UserLogLineType.ServerResponse:
                    return StringUtil.DecodeBase64("UgA=");

                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the binary equivalent of the Serv-U Management Protocol UserLogTransferType representation.
        /// </summary>
        /// <param name="sValue">Serv-U Management Protocol UserLogTransferType string representation.</param>
        /// <returns>Binary equivalent of the Serv-U Management Protocol UserLogTransferType representation.</returns>
        internal static Zenlatro.ServU.Admin.UserLogTransferType ParseLogTransferType(string sValue)
        {
            if (sValue == StringUtil.DecodeBase64("MAA="))
            {
                return Zenlatro.ServU.Admin.UserLogTransferType.Download;
            }
            else if (sValue == StringUtil.DecodeBase64("MQA="))
            {
                return Zenlatro.ServU.Admin.UserLogTransferType.Upload;
            }

            return Zenlatro.ServU.Admin.UserLogTransferType.Unsupported;
        }

        /// <summary>
        /// Returns the Serv-U Management Protocol UserLogTransferType string representation for the binary value.
        /// </summary>
        /// <param name="lValue">Binary UserLogTransferType value.</param>
        /// <returns>Serv-U Management Protocol UserLogTransferType string representation.</returns>
        internal static string LogTransferTypeToString(Zenlatro.ServU.Admin.UserLogTransferType lValue)
        {
            switch (lValue)
            {
                case Zenlatro.ServU.Admin.UserLogTransferType.Download:
                    return StringUtil.DecodeBase64("MAA=");

                case Zenlatro.ServU.Admin.UserLogTransferType.Upload:
                    return StringUtil.DecodeBase64("MQA=");

                default:
                    return null;
            }
        }

        /// <summary>
        /// Converts a nullable DateTime value from its Serv-U Management Protocol representation to its binary Nullable(Of DateTime) equivalent.
        /// </summary>
        /// <param name="sValue">Serv-U Management Protocol DateTime string representation.</param>
        /// <returns>Binary Nullable(Of DateTime) equivalent of the Serv-U Protocol DateTime representation.</returns>
        internal static DateTime? ParseSecondsSinceEpoch(string sValue)
        {
            // Deal with the null representation
            if (sValue == StringUtil.DecodeBase64("MAA="))
            {
                return null;
            }

            // Convert the offset in seconds to days since the origin.
            long lGMTOffsetSeconds = ValueConverter.ParseLong(sValue);
            double days = lGMTOffsetSeconds / (double)SecondsPerDay;
            DateTime originsnow = Origin.AddDays(days);

            // Return the converted Date/Time.
            return originsnow;
        }

        /// <summary>
        /// Converts a DateTime value from its Nullable(Of DateTime) representation to its Serv-U Management Protocol string equivalent.
        /// </summary>
        /// <param name="dtValue">Nullable(Of DateTime) representation.</param>
        /// <returns>Serv-U Management Protocol DateTime string equivalent of the Nullable(Of DateTime) representation.</returns>
        internal static string FormatSecondsSinceEpoch(DateTime? dtValue)
        {
            if (dtValue.HasValue)
            {
                // Convert the DateTime to a time span.
                System.TimeSpan origa;
                DateTime orig1;
                orig1 = dtValue.Value;
                origa = new System.TimeSpan(orig1.Ticks - Origin.Ticks);

                // Take the time span and get the offset in seconds.
                return ((long)origa.TotalSeconds).ToString(CultureInfo.InvariantCulture.NumberFormat);
            }
            else
            {
                // Return the null representation
                return StringUtil.DecodeBase64("MAA=");
            }
        }

        /// <summary>
        /// Converts a TimeSpan value from its Serv-U Management Protocol representation to its binary TimeSpan equivalent.
        /// </summary>
        /// <param name="sValue">Serv-U Management Protocol TimeSpan string representation.</param>
        /// <returns>Binary TimeSpan equivalent of the Serv-U Protocol TimeSpan representation.</returns>
        internal static TimeSpan ParseTimeSpan(string sValue)
        {
            try
            {
                // Convert the time span in seconds to a TimeSpan structure.
                int lTimeSpanSeconds = ValueConverter.ParseInt(sValue);
                return new TimeSpan(0, 0, lTimeSpanSeconds);
            }
            catch (System.ArgumentException)
            {
                // Serv-U sends an erroneous value at the moment due to an internal bug.
                // Return a valid value so that the VFS can be recreated.
                return new TimeSpan(0);
            }
        }

        /// <summary>
        /// Converts a TimeSpan value from its binary TimeSpan equivalent to its Serv-U Management Protocol representation.
        /// </summary>
        /// <param name="tsValue">Binary TimeSpan equivalent of the Serv-U Protocol TimeSpan representation.</param>
        /// <returns>Serv-U Management Protocol TimeSpan representation.</returns>
        internal static string FormatTimeSpanSeconds(TimeSpan tsValue)
        {
            return tsValue.TotalSeconds.ToString(StringUtil.DecodeBase64("MAA="), CultureInfo.InvariantCulture.NumberFormat);
        }

    }

}
