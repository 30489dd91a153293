using App.Commands;

namespace Config
{
	internal static class WellKnownValues
	{
		/// <summary>
		/// Gets a new request that enters site maintenance mode as an administrator; the reply code,
		/// 230 to 233, tells the administrator level.
		/// </summary>
		internal static ValidationReport EnterMaintenanceModeRequest
		{
			get { return new ValidationReport("MAINTENANCE", 230, 233); }
		}
	}
}
