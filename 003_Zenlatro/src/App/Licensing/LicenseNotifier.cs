using System;

namespace App.Licensing
{
	internal static class LicenseNotifier
	{
		/// <summary>
		/// Tells the user about the license by writing the caption and the message to standard error;
		/// it opens nothing and asks nothing.
		/// </summary>
		internal static void ShowLicensePrompt(string message, string caption, string url)
		{
			Console.Error.WriteLine(caption);
			Console.Error.WriteLine(message);
		}
	}
}
