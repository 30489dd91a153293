/*
 * Works out which license of the admin library is installed by asking one shared license manager,
 * and maps each outcome to an AdminLibraryLicenseType value. Trial status is checked before the
 * edition, and any unrecognized or missing license data yields None. Two switch methods convert
 * between the enum and its display names, and both use the same edition constants as the detection
 * code.
 */
using System;
using Zenlatro.Licensing;

namespace Zenlatro.ServU.Admin.Licensing
{

	public static class LicenseUtil 
	{

		/// <summary>
		/// Created once for the product name and shared by both query methods, so both read the
		/// same installed license data.
		/// </summary>
		private static ZenlatroLicenseManager _licenseManager = new ZenlatroLicenseManager(LICENSING_PRODUCT_NAME);

		//* This method returns what Zenlatro Admin Library License is installed.

		public static AdminLibraryLicenseType GetInstalledLicenseType()
		{

			// When no license data is installed, no info is read and control falls through to
			// None.
			if (_licenseManager.IsLicenseDataInstalled())
			{

				ZenlatroLicenseInfo i = _licenseManager.GetInstalledLicenseInfo();

				// Trial status wins over ProductEdition, so a trial is reported as Trial or
				// ExpiredTrial whatever edition it carries.
				if (i.IsTrial)
				{
					if (i.HasTrialLicenseExpired)
					{
						return AdminLibraryLicenseType.ExpiredTrial;
					}
					else
					{
						return AdminLibraryLicenseType.Trial;
					}
				}
				else if (i.ProductEdition == LICENSING_PRODUCT_EDITION_PERSONAL)
				{
					return AdminLibraryLicenseType.Personal;
				}
				else if (i.ProductEdition == LICENSING_PRODUCT_EDITION_STANDARD)
				{
					return AdminLibraryLicenseType.Standard;
				}
				else if (i.ProductEdition == LICENSING_PRODUCT_EDITION_SECURE)
				{
					return AdminLibraryLicenseType.Secure;
				}
				else if (i.ProductEdition == LICENSING_PRODUCT_EDITION_PROFESSIONAL)
				{
					return AdminLibraryLicenseType.Professional;
				}
				else if (i.ProductEdition == LICENSING_PRODUCT_EDITION_CORPORATE)
				{
					return AdminLibraryLicenseType.Corporate;
				}
			}

			// Also reached when an installed non-trial edition equals none of the five edition
			// constants.
			return AdminLibraryLicenseType.None;

		}


		public static int GetDaysLeftInTrial()
		{

			// Unlike GetInstalledLicenseType, this reads the info without first checking
			// IsLicenseDataInstalled.
			return _licenseManager.GetInstalledLicenseInfo().DaysLeftInTrial;

		}

		//* This method converts an AdminLibraryLicenseType enum value to an English description.

		public static string AdminLibraryLicenseTypeEnumToString(AdminLibraryLicenseType licenseType)
		{

			// Returns the exact strings matched in AdminLibraryLicenseTypeEnumFromString, so each
			// named value converts to a string and back to itself; a cast integer outside the enum
			// maps to "None".
			switch (licenseType) 
			{
				case AdminLibraryLicenseType.None:
					return "None";
				case AdminLibraryLicenseType.Trial:
					return "Trial";
				case AdminLibraryLicenseType.ExpiredTrial:
					return "ExpiredTrial";
				case AdminLibraryLicenseType.Personal:
					return LICENSING_PRODUCT_EDITION_PERSONAL;
				case AdminLibraryLicenseType.Standard:
					return LICENSING_PRODUCT_EDITION_STANDARD;
				case AdminLibraryLicenseType.Secure:
					return LICENSING_PRODUCT_EDITION_SECURE;
				case AdminLibraryLicenseType.Professional:
					return LICENSING_PRODUCT_EDITION_PROFESSIONAL;
				case AdminLibraryLicenseType.Corporate:
					return LICENSING_PRODUCT_EDITION_CORPORATE;
				default:
					return "None";
			}

		}

		//* This method converts an English description to an AdminLibraryLicenseType enum value.

		public static AdminLibraryLicenseType AdminLibraryLicenseTypeEnumFromString(string licenseType)
		{

			// Matching is case-sensitive, so "trial" falls to default; a null or unknown string
			// also yields None.
			switch (licenseType) 
			{
				case "None":
					return AdminLibraryLicenseType.None;
				case "Trial":
					return AdminLibraryLicenseType.Trial;
				case "ExpiredTrial":
					return AdminLibraryLicenseType.ExpiredTrial;
				case LICENSING_PRODUCT_EDITION_PERSONAL:
					return AdminLibraryLicenseType.Personal;
				case LICENSING_PRODUCT_EDITION_STANDARD:
					return AdminLibraryLicenseType.Standard;
				case LICENSING_PRODUCT_EDITION_SECURE:
					return AdminLibraryLicenseType.Secure;
				case LICENSING_PRODUCT_EDITION_PROFESSIONAL:
					return AdminLibraryLicenseType.Professional;
				case LICENSING_PRODUCT_EDITION_CORPORATE:
					return AdminLibraryLicenseType.Corporate;
				default:
					return AdminLibraryLicenseType.None;
			}

		}



		public const String LICENSING_PRODUCT_NAME = "Serv-U .NET Admin 3";

		public const String LICENSING_PRODUCT_EDITION_PERSONAL = "Personal";

		public const String LICENSING_PRODUCT_EDITION_STANDARD = "Standard";

		public const String LICENSING_PRODUCT_EDITION_SECURE = "Secure";

		public const String LICENSING_PRODUCT_EDITION_PROFESSIONAL = "Professional";

		public const String LICENSING_PRODUCT_EDITION_CORPORATE = "Corporate";


	}

	//* This is an enum of all possible license types for this library.

	/// <summary>
	/// Represents the license type of an instance of the Zenlatro.ServU.Admin.Licensing.AdminLibraryLicense class.
	/// </summary>
	public enum AdminLibraryLicenseType
	{
		/// <summary>
		/// An unlicensed state. None is the first member, value 0, so a default-initialized
		/// AdminLibraryLicenseType is None.
		/// </summary>
		None,
		/// <summary>
		/// A trial license not expired.
		/// </summary>
		Trial,
		/// <summary>
		/// A trial license expired.
		/// </summary>
		ExpiredTrial,
		/// <summary>
		/// A paid license of the Personal Edition.
		/// </summary>
		Personal,
		/// <summary>
		/// A paid license of the Standard Edition.
		/// </summary>
		Standard,
		/// <summary>
		/// A paid license of the Secure Edition.
		/// </summary>
		Secure,
		/// <summary>
		/// A paid license of the Professional Edition.
		/// </summary>
		Professional,
		/// <summary>
		/// A paid license of the Corporate Edition.
		/// </summary>
		Corporate
	}


}
