/*
 * Checks how the admin library maps installed license data to a license type and to trial days,
 * and how license types convert to and from their names. Install writes the data through a shared
 * manager for the library's product name. Each test uninstalls in a finally block, so no data is
 * left behind for later tests, including the ServerJobTests that reuse Manager and Install.
 */
using System;
using Xunit;
using Zenlatro.Licensing;
using Zenlatro.ServU.Admin.Licensing;

namespace Zenlatro.Tests
{
	public class AdminLicensingTests
	{
		/// <summary>
		/// ServerJobTests uses this same manager to install and remove data around its connect
		/// checks.
		/// </summary>
		internal static readonly ZenlatroLicenseManager Manager = new ZenlatroLicenseManager(LicenseUtil.LICENSING_PRODUCT_NAME);

		/// <summary>
		/// Installs unsigned license data for the admin library, as a customer's registry could hold it.
		/// </summary>
		internal static void Install(string edition, bool isTrial, int daysSincePurchase)
		{
			var info = new ZenlatroLicenseInfo("Ann", "ann@example.org", LicenseUtil.LICENSING_PRODUCT_NAME, edition, isTrial);
			// The extra hour puts the age just past a whole number of days, so time spent between
			// here and the check cannot change the day count.
			info.DatePurchased = DateTime.Now.AddDays(-daysSincePurchase).AddHours(-1);
			// The key is a Base64 signature, a bar, then the encoded info, the same layout the
			// licensing tests validate and parse.
			Manager.InstallLicenseData("Ann", "ann@example.org", Convert.ToBase64String(new byte[128]) + "|" + info.ToEncodedString());
		}

		/// <summary>
		/// A trial 10 days old is still a Trial and one 40 days old is expired. A non-trial
		/// Personal license still counts after 400 days. The Enterprise edition maps to None.
		/// </summary>
		[Theory]
		[InlineData("Standard", true, 10, AdminLibraryLicenseType.Trial)]
		[InlineData("Standard", true, 40, AdminLibraryLicenseType.ExpiredTrial)]
		[InlineData("Personal", false, 400, AdminLibraryLicenseType.Personal)]
		[InlineData("Standard", false, 0, AdminLibraryLicenseType.Standard)]
		[InlineData("Secure", false, 0, AdminLibraryLicenseType.Secure)]
		[InlineData("Professional", false, 0, AdminLibraryLicenseType.Professional)]
		[InlineData("Corporate", false, 0, AdminLibraryLicenseType.Corporate)]
		[InlineData("Enterprise", false, 0, AdminLibraryLicenseType.None)]
		public void InstalledLicenseTypeFollowsTheInstalledData(string edition, bool isTrial, int daysSincePurchase, AdminLibraryLicenseType expected)
		{
			Install(edition, isTrial, daysSincePurchase);
			try
			{
				Assert.Equal(expected, LicenseUtil.GetInstalledLicenseType());
			}
			finally
			{
				Manager.UninstallLicenseData();
			}
			// Once the data is uninstalled, the type falls back to None.
			Assert.Equal(AdminLibraryLicenseType.None, LicenseUtil.GetInstalledLicenseType());
		}

		[Fact]
		public void DaysLeftInTrialCountFromThePurchase()
		{
			Install("Standard", true, 10);
			try
			{
				// Ten days into a trial leaves 20, so the trial runs 30 days from the purchase
				// date.
				Assert.Equal(20, LicenseUtil.GetDaysLeftInTrial());
			}
			finally
			{
				Manager.UninstallLicenseData();
			}
		}

		[Fact]
		public void LicenseTypesConvertToTheirNamesAndBack()
		{
			foreach (AdminLibraryLicenseType type in Enum.GetValues(typeof(AdminLibraryLicenseType)))
			{
				// Every enum value survives a round trip through its name.
				Assert.Equal(type, LicenseUtil.AdminLibraryLicenseTypeEnumFromString(LicenseUtil.AdminLibraryLicenseTypeEnumToString(type)));
			}
			Assert.Equal("Professional", LicenseUtil.AdminLibraryLicenseTypeEnumToString(AdminLibraryLicenseType.Professional));
			// An undefined value such as 42 prints as None. Lowercase "trial" and null both parse
			// to None, even though Trial exists.
			Assert.Equal("None", LicenseUtil.AdminLibraryLicenseTypeEnumToString((AdminLibraryLicenseType)42));
			Assert.Equal(AdminLibraryLicenseType.None, LicenseUtil.AdminLibraryLicenseTypeEnumFromString("trial"));
			Assert.Equal(AdminLibraryLicenseType.None, LicenseUtil.AdminLibraryLicenseTypeEnumFromString(null));
		}
	}
}
