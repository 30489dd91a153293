/*
 * Wraps a MultiValueMap of settings and reports, one setting at a time, whether the map contains a
 * key. Each check decodes its key name from a Base64 literal through StringUtil at call time and
 * passes that name to HasKey, so only presence is tested and no value is read. The checks share no
 * state beyond the map given at construction, need no particular call order and can be repeated
 * freely.
 */
using Protocol;
namespace Probes
{
	internal class ObjectPropertyProbe
	{
		/// <summary>
		/// Stores the map as given; no result is cached, so each check queries the stored map when
		/// it is called.
		/// </summary>
		internal ObjectPropertyProbe(MultiValueMap vars)
		{
			this.settings = vars;
		}

		public bool HasSetting1()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64(""));
		}

		public bool HasSpeedLimitDown()
		{
			// The decoded name is not kept, so every call decodes the literal again before the
			// lookup.
			return this.settings.HasKey(StringUtil.DecodeBase64("UwBwAGUAZQBkAEwAaQBtAGkAdABEAG8AdwBuAA=="));
		}

		public bool HasSetting2()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64(""));
		}

		public bool HasCheckAnonPass()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("QwBoAGUAYwBrAEEAbgBvAG4AUABhAHMAcwA="));
		}

		public bool HasDeletePartialUploads()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("RABlAGwAZQB0AGUAUABhAHIAdABpAGEAbABVAHAAbABvAGEAZABzAA=="));
		}

		public bool HasSetting3()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64(""));
		}

		public bool HasBlockFtpBounceAttack()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("QgBsAG8AYwBrAEYAVABQAEIAbwB1AG4AYwBlAEEAdAB0AGEAYwBrAA=="));
		}

		public bool HasAntiHammer()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("QQBuAHQAaQBIAGEAbQBtAGUAcgA="));
		}

		public bool HasAntiHammerTries()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("QQBuAHQAaQBIAGEAbQBtAGUAcgBUAHIAaQBlAHMA"));
		}

		public bool HasAntiHammerWindow()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("QQBuAHQAaQBIAGEAbQBtAGUAcgBXAGkAbgBkAG8AdwA="));
		}

		public bool HasAntiHammerBlock()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("QQBuAHQAaQBIAGEAbQBtAGUAcgBCAGwAbwBjAGsA"));
		}

		/// <summary>
		/// Each Cert* probe checks one key, so a caller that needs the whole certificate group must
		/// combine their results itself.
		/// </summary>
		public bool HasCertCommon()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("QwBlAHIAdABDAG8AbQBtAG8AbgA="));
		}

		public bool HasSetting4()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64(""));
		}

		public bool HasCertOrganization()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("QwBlAHIAdABPAHIAZwBhAG4AaQB6AGEAdABpAG8AbgA="));
		}

		public bool HasCertOrgUnit()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("QwBlAHIAdABPAHIAZwBVAG4AaQB0AA=="));
		}

		public bool HasCertCity()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("QwBlAHIAdABDAGkAdAB5AA=="));
		}

		public bool HasCertState()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("QwBlAHIAdABTAHQAYQB0AGUA"));
		}

		public bool HasCertCountry()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("QwBlAHIAdABDAG8AdQBuAHQAcgB5AA=="));
		}

		public bool HasSetting5()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64(""));
		}

		public bool HasDirCacheSize()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("RABpAHIAQwBhAGMAaABlAFMAaQB6AGUA"));
		}

		public bool HasSetting6()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64(""));
		}

		public bool HasSecurity()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("UwBlAGMAdQByAGkAdAB5AA=="));
		}

		public bool HasSetting7()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64(""));
		}

		public bool HasUseUPnP()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("VQBzAGUAVQBQAG4AUAA="));
		}

		public bool HasPacketTimeOut()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("UABhAGMAawBlAHQAVABpAG0AZQBPAHUAdAA="));
		}

		public bool HasDirListMask()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("RABpAHIATABpAHMAdABNAGEAcwBrAA=="));
		}

		/// <summary>
		/// Unlike most probes here, this method and the range-flag pair below are internal rather
		/// than public, so they can be reached only inside this assembly.
		/// </summary>
		internal bool HasPasvPortStart()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("UABBAFMAVgBQAG8AcgB0AFMAdABhAHIAdAA="));
		}

		/// <summary>
		/// Delegates to HasInternalRangeFlag, so both names always give the same answer for the
		/// same map.
		/// </summary>
		internal bool HasInternalRangeFlagAlias()
		{
			return this.HasInternalRangeFlag();
		}

		internal bool HasInternalRangeFlag()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("UABBAFMAVgBQAG8AcgB0AFIAYQBuAGcAZQA="));
		}

		public bool HasSocketInlineOob()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("UwBvAGMAawBlAHQASQBuAGwAaQBuAGUATwBPAEIA"));
		}

		public bool HasSocketKeepAlive()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("UwBvAGMAawBlAHQASwBlAGUAcABBAGwAaQB2AGUA"));
		}

		public bool HasSetting8()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64(""));
		}

		public bool HasSocketSndBuffer()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("UwBvAGMAawBlAHQAUwBuAGQAQgB1AGYAZgBlAHIA"));
		}

		public bool HasSetting9()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64(""));
		}

		public bool HasSetting10()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64(""));
		}

		/// <summary>
		/// Uses a different literal from HasPacketTimeOut, so the presence of one key says nothing
		/// about the other.
		/// </summary>
		public bool HasPacketTimeOutDynamic()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64("UABhAGMAawBlAHQAVABpAG0AZQBPAHUAdABEAHkAbgBhAG0AaQBjAA=="));
		}

		public bool HasSetting11()
		{
			return this.settings.HasKey(StringUtil.DecodeBase64(""));
		}

		/// <summary>
		/// The class's only state. It is set once by the constructor, and no member assigns it
		/// again.
		/// </summary>
		private MultiValueMap settings;
	}
}
