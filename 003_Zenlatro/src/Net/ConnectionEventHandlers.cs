/*
 * Delegate types for handlers of SessionConnection's domain log and user log event arguments.
 */
namespace Net
{
	internal delegate void ConnectionEventHandler(object sender, SessionConnection.DomainLogEventArgs e);

	internal delegate void UserLogEventHandler(object sender, SessionConnection.UserLogEventArgs e);
}
