/*
 * Reports, for a MultiValueMap given at construction, whether individual setting keys are present.
 * Each check decodes its key name from a Base64 literal through StringUtil on every call and
 * passes that name to HasKey. Several checks come in pairs where an Alias method only delegates to
 * its base method, so the two always agree. The static IsAvailable ignores the map entirely.
 */
using Protocol;
using Probes;
using AdminValueConversion;

namespace SettingsProbes
{
	internal class SettingsProbe
	{
		internal SettingsProbe(MultiValueMap vars)
		{
            // The map is the only instance state; no member reassigns it, and results are never
            // cached, so each check queries the map when called.
            this.settings = vars;
		}

		public bool HasEncryptPasswords()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64("RQBuAGMAcgB5AHAAdABQAGEAcwBzAHcAbwByAGQAcwA="));
		}

		public bool HasDisable()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64("RABpAHMAYQBiAGwAZQA="));
		}

		public bool HasExpirationType()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64("RQB4AHAAaQByAGEAdABpAG8AbgBUAHkAcABlAA=="));
		}

		public bool HasExpire()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64("RQB4AHAAaQByAGUA"));
		}

		/// <summary>
		/// Returns true unconditionally and needs no instance, so a caller can use it before any
		/// map exists.
		/// </summary>
		public static bool IsAvailable()
		{
			return true;
		}

		/// <summary>
		/// Tests only that the key is present; this class never reads the stored value.
		/// </summary>
		public bool HasPassword()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64("UABhAHMAcwB3AG8AcgBkAA=="));
		}

		public bool HasHomeDir()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64("SABvAG0AZQBEAGkAcgA="));
		}

		public bool HasSetting1()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64(""));
		}

		public bool HasSetting2()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64(""));
		}

		public bool HasNeedSecure()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64("TgBlAGUAZABTAGUAYwB1AHIAZQA="));
		}

		public bool HasHideHidden()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64("SABpAGQAZQBIAGkAZABkAGUAbgA="));
		}

		public bool HasSetting3()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64(""));
		}

		public bool HasSetting4()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64(""));
		}

		public bool HasChangePassword()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64("QwBoAGEAbgBnAGUAUABhAHMAcwB3AG8AcgBkAA=="));
		}

		/// <summary>
		/// Alias pairs add no logic of their own, so changing a key means editing only the base
		/// method.
		/// </summary>
		public bool HasSetting5Alias()
		{
			return this.HasSetting5();
		}

		public bool HasSetting5()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64(""));
		}

		public bool HasSpeedLimitDownAlias()
		{
			return this.HasSpeedLimitDown();
		}

		/// <summary>
		/// Uses the same Base64 literal as ObjectPropertyProbe.HasSpeedLimitDown, so both probes
		/// agree when given the same map.
		/// </summary>
		public bool HasSpeedLimitDown()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64("UwBwAGUAZQBkAEwAaQBtAGkAdABEAG8AdwBuAA=="));
		}

		public bool HasSetting6Alias()
		{
			return this.HasSetting6();
		}

		public bool HasSetting6()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64(""));
		}

		public bool HasSessionTimeOutAlias()
		{
			return this.HasSessionTimeOut();
		}

		public bool HasSessionTimeOut()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64("UwBlAHMAcwBpAG8AbgBUAGkAbQBlAE8AdQB0AA=="));
		}

		public bool HasSetting7()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64(""));
		}

		public bool HasSetting8()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64(""));
		}

		public bool HasPasswordType()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64("UABhAHMAcwB3AG8AcgBkAFQAeQBwAGUA"));
		}

		public bool HasSetting9()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64(""));
		}

		public bool HasRatioUp()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64("UgBhAHQAaQBvAFUAcAA="));
		}

		public bool HasRatioDown()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64("UgBhAHQAaQBvAEQAbwB3AG4A"));
		}

		/// <summary>
		/// The ratio-related keys are checked one at a time; the presence of RatioUp or RatioDown
		/// does not imply this key.
		/// </summary>
		public bool HasRatiosCredit()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64("UgBhAHQAaQBvAHMAQwByAGUAZABpAHQA"));
		}

		public bool HasQuotaEnable()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64("UQB1AG8AdABhAEUAbgBhAGIAbABlAA=="));
		}

		public bool HasQuotaCurrentAlias()
		{
			return this.HasQuotaCurrent();
		}

		public bool HasQuotaCurrent()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64("UQB1AG8AdABhAEMAdQByAHIAZQBuAHQA"));
		}

		public bool HasQuotaMaximumAlias()
		{
			return this.HasQuotaMaximum();
		}

		/// <summary>
		/// The current and maximum quota keys are separate, so a map may contain either one without
		/// the other.
		/// </summary>
		public bool HasQuotaMaximum()
		{
            return this.settings.HasKey(StringUtil.DecodeBase64("UQB1AG8AdABhAE0AYQB4AGkAbQB1AG0A"));
		}

		private MultiValueMap settings;
	}
}
