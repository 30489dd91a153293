/*
 * Checks license key validation, the position-coded date key, encoding and parsing of license
 * info, trial and upgrade-protection periods, and storing license data through the manager. None
 * of these tests has a key whose signature verifies, so every validation is expected to fail.
 * Parsing and storage are checked on the data part alone.
 */
using System;
using System.Linq;
using Xunit;
using Zenlatro.Licensing;

namespace Zenlatro.Tests
{
	public class LicensingTests
	{
		// A signature of the right length that the public key does not verify: no valid key can be made.
		private static readonly string ForgedSignature = Convert.ToBase64String(new byte[128]);

		/// <summary>
		/// The customer name holds a newline and the date has milliseconds. Copies read back show
		/// the newline as a space and the milliseconds dropped.
		/// </summary>
		private static ZenlatroLicenseInfo NewInfo()
		{
			var info = new ZenlatroLicenseInfo("Ann\nLee", "ann@example.org", "Product", "Standard", false);
			info.CustomerCity = "Oslo";
			info.AdditionalInformation = "note";
			info.DatePurchased = new DateTime(2026, 3, 4, 5, 6, 7, 890);
			info.DaysOfUpgradeProtection = 90;
			return info;
		}

		[Fact]
		public void LicenseKeyIsRefusedUnlessItsSignatureMatches()
		{
			string data = NewInfo().ToEncodedString();
			// The full key, the signature alone, and the base check with a 64-byte signature are
			// all refused. Text that is not Base64 throws FormatException instead of returning
			// false.
			Assert.False(ZenlatroLicenseKeyValidator.ValidateLicenseKey("Ann Lee", "ann@example.org", ForgedSignature + "|" + data));
			Assert.False(ZenlatroLicenseKeyValidator.ValidateLicenseKey("Ann Lee", "ann@example.org", ForgedSignature));
			Assert.False(ZenlatroLicenseKeyValidator.ValidateBaseLicenseKey("Ann Lee|ann@example.org|" + data, Convert.ToBase64String(new byte[64])));
			Assert.Throws<FormatException>(() => ZenlatroLicenseKeyValidator.ValidateLicenseKey("Ann Lee", "ann@example.org", "not base64!|" + data));
		}

		[Fact]
		public void DateKeyDecodesByPositionAndRefusesAForgedSignature()
		{
			// Positions 0-1 and 6 on give the year plus 1103, 2-3 twice the month plus 7, 4-5 the day plus 3.
			string encoded = Util.Encode("31312129");
			Assert.Equal(new DateTime(2026, 12, 18), DateTimeKeyValidator.DecodeDateTime(encoded));
			// Two signatures of different lengths are both refused for the same encoded date.
			Assert.False(DateTimeKeyValidator.ValidateDateTimeKey(encoded, Convert.ToBase64String(Enumerable.Repeat((byte)1, 40).ToArray())));
			Assert.False(DateTimeKeyValidator.ValidateDateTimeKey(encoded, Convert.ToBase64String(new byte[20])));
			// Four characters cannot hold the positions from 4 on, so decoding throws.
			Assert.Throws<ArgumentOutOfRangeException>(() => DateTimeKeyValidator.DecodeDateTime(Util.Encode("3131")));
		}

		[Fact]
		public void LicenseInfoRoundTripsThroughItsEncodedForms()
		{
			ZenlatroLicenseInfo info = NewInfo();
			// The bare encoded data and a full key with a signature in front both parse to the
			// same fields.
			foreach (ZenlatroLicenseInfo copy in new[] { ZenlatroLicenseInfo.ParseFromEncodedString(info.ToEncodedString()), ZenlatroLicenseInfo.ParseFromExpandedLicenseKey(ForgedSignature + "|" + info.ToEncodedString()) })
			{
				Assert.Equal(info.ToString(), copy.ToString());
				Assert.Equal("Ann Lee", copy.CustomerName);
				Assert.Equal("Oslo", copy.CustomerCity);
				Assert.Equal(new DateTime(2026, 3, 4, 5, 6, 7), copy.DatePurchased);
				Assert.Equal(90, copy.DaysOfUpgradeProtection);
				Assert.False(copy.IsTrial);
			}
			// Text with too few lines gives null rather than an exception.
			Assert.Null(ZenlatroLicenseInfo.Parse("too\nfew\nfields"));
		}

		[Fact]
		public void TrialAndUpgradeProtectionFollowThePurchaseDate()
		{
			var info = new ZenlatroLicenseInfo("Ann", "ann@example.org", "Product", "Standard", true);
			// Ten days and an hour after purchase, 20 trial days remain. The extra hour keeps the
			// whole-day count stable while the test runs.
			info.DatePurchased = DateTime.Now.AddDays(-10).AddHours(-1);
			Assert.Equal(20, info.DaysLeftInTrial);
			Assert.False(info.HasTrialLicenseExpired);
			Assert.False(info.HasUpgradeProtectionExpired);

			// At 30 days and 23 hours, 0 days are left. At 31 days the count is -1 and the trial
			// is expired.
			info.DatePurchased = DateTime.Now.AddDays(-30).AddHours(-23);
			Assert.Equal(0, info.DaysLeftInTrial);
			info.DatePurchased = DateTime.Now.AddDays(-31);
			Assert.Equal(-1, info.DaysLeftInTrial);
			Assert.True(info.HasTrialLicenseExpired);
			// A purchase date in the future also counts as an expired trial.
			info.DatePurchased = DateTime.Now.AddDays(2);
			Assert.True(info.HasTrialLicenseExpired);

			// This info never sets DaysOfUpgradeProtection, and 61 days after purchase its
			// protection has expired.
			info.DatePurchased = DateTime.Now.AddDays(-61);
			Assert.True(info.HasUpgradeProtectionExpired);
			// For a license that is not a trial, DaysLeftInTrial reads -1 and the trial is not
			// reported as expired.
			info.IsTrial = false;
			Assert.Equal(-1, info.DaysLeftInTrial);
			Assert.False(info.HasTrialLicenseExpired);
		}

		[Fact]
		public void LicenseDataIsInstalledReadAndUninstalledInTheRegistry()
		{
			// A new GUID in the product name gives each run its own location, so nothing left from
			// an earlier run is seen.
			var manager = new ZenlatroLicenseManager("Zenlatro Tests " + Guid.NewGuid());
			Assert.False(manager.IsLicenseDataInstalled());
			string key = ForgedSignature + "|" + NewInfo().ToEncodedString();
			manager.InstallLicenseData("Ann Lee", "ann@example.org", key);
			try
			{
				Assert.True(manager.IsLicenseDataInstalled());
				Assert.Equal("Ann Lee", manager.GetInstalledCustomerName());
				Assert.Equal("ann@example.org", manager.GetInstalledCustomerEmail());
				Assert.Equal(key, manager.GetInstalledlicenseKey());
				Assert.Equal("Standard", manager.GetInstalledLicenseInfo().ProductEdition);
				// The data is installed and can be read back, yet it is not valid because the
				// signature does not verify.
				Assert.False(manager.IsValidLicenseInstalled());
			}
			finally
			{
				manager.UninstallLicenseData();
			}
			// After uninstalling, both the data and any claim of validity are gone.
			Assert.False(manager.IsLicenseDataInstalled());
			Assert.False(manager.IsValidLicenseInstalled());
		}
	}
}
