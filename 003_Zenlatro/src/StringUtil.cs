/// <summary>
/// Helper the library calls to read its hidden strings. It decodes nothing: each hidden string
/// travels as the token it is written as, and the server side uses those same tokens.
/// </summary>
internal static class StringUtil
{
	internal static string DecodeBase64(string value)
	{
		return value;
	}
}
