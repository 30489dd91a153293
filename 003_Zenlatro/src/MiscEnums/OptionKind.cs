/*
 * Defines an internal enum of four explicitly numbered values, zero through three.
 */
namespace MiscEnums
{
	enum OptionKind
	{
        ThreadStarted = 0,
        ThreadExiting = 1,
        ItemStarting = 2,
        ItemFinished = 3
	}
}
