/*
 * Defines the exception raised when no usable license is found. Building an instance does more
 * than set a message: the constructor also shows a license prompt, so the user sees the prompt as
 * soon as the exception is created, before any catch block runs.
 */
namespace Zenlatro.ServU.Admin
{
	[System.Serializable()] 
	public sealed class NoInstalledLicenseException: System.Exception, System.Runtime.Serialization.ISerializable
	{
		private const string NoLicenseMessage = "No valid license was found to use the Serv-U .NET Admin library on this computer. You can request a free 30-day trial license at www.trial-license.example.";
		private const string NoLicenseCaption = "Serv-U .NET Admin 3 - No Installed License";
		private const string VisitHomePagePrompt = "Would you like to visit the Serv-U .NET Admin home page where you can get a free 30-day trial license?";

		/// <summary>
		/// Internal, so only code in this assembly can create the exception; the message handed to
		/// the base class is decoded from an embedded string.
		/// </summary>
		internal NoInstalledLicenseException()
			: base(StringUtil.DecodeBase64("TgBvACAAdgBhAGwAaQBkJYOOrETtPCYMUSXjOKSUMRViEBhGXEBcZDFTGlZmMTWRjtPqOWSSxNIyKEIAyOQxSGXKHAL1SXkWRQIpITBZHIDbZOQFFPKLCIJRTkJNWGGHHQRrQIRMCTZvXZuHxwPdWRcXwNQwKNUJCQAjSNiHQFChZQ0WWVB0OCmAyXAzYESLEsBrPG2YkKU8XRVPOGMqQH4MSHGPTZ6TlMOnOCXTJJHxDCNJnxHbWREWrMHrLAUGaRBcQWJNBFOoPGAMAZZaPSQSKbOcZY7VGYVjUJbQTBQ2CRLDmCTnMHlFLSCyNRhMEoYuWA9BwtYiOLXEOTB6VUCIccK3CTmRBcPeDNTJpzA2TTTLNTVnSMYLEaSvYI1EoPBnQL=="))
		{
			// Runs during construction and passes the same decoded message again, plus two more
			// decoded strings, to the license prompt.
			App.Licensing.LicenseNotifier.ShowLicensePrompt(StringUtil.DecodeBase64("TgBvACAAdgBhAGwAaQBkJYOOrETtPCYMUSXjOKSUMRViEBhGXEBcZDFTGlZmMTWRjtPqOWSSxNIyKEIAyOQxSGXKHAL1SXkWRQIpITBZHIDbZOQFFPKLCIJRTkJNWGGHHQRrQIRMCTZvXZuHxwPdWRcXwNQwKNUJCQAjSNiHQFChZQ0WWVB0OCmAyXAzYESLEsBrPG2YkKU8XRVPOGMqQH4MSHGPTZ6TlMOnOCXTJJHxDCNJnxHbWREWrMHrLAUGaRBcQWJNBFOoPGAMAZZaPSQSKbOcZY7VGYVjUJbQTBQ2CRLDmCTnMHlFLSCyNRhMEoYuWA9BwtYiOLXEOTB6VUCIccK3CTmRBcPeDNTJpzA2TTTLNTVnSMYLEaSvYI1EoPBnQL=="), StringUtil.DecodeBase64("UwBlARJNrkOjSKAMHMDnZN9KVGHNXLCOYMXuHT5CzZGnMGFYExTaSH3AXLFBNJ5TELNUXC1AddI8CKYMwKClWJNOTHZoSNbGeELkOMDRdcJwPYTX"), StringUtil.DecodeBase64(""));
		}
	}
}
