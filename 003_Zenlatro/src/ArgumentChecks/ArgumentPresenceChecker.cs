/*
 * Reports, for a string array given at construction, whether each of its first six positions
 * exists and holds a non-null string. Each check tests the length before indexing, so a short
 * array gives false rather than an exception.
 */
namespace ArgumentChecks
{
	internal class ArgumentPresenceChecker
	{
		internal ArgumentPresenceChecker(string[] values)
		{
			this.values = values;
		}

		public bool HasFirstArgument()
		{
			return this.values.Length > 0 && this.values[0] != null;
		}

		public bool HasSecondArgument()
		{
			return this.values.Length > 1 && this.values[1] != null;
		}

		public bool HasThirdArgument()
		{
			return this.values.Length > 2 && this.values[2] != null;
		}

		public bool HasFourthArgument()
		{
			return this.values.Length > 3 && this.values[3] != null;
		}

		public bool HasFifthArgument()
		{
			return this.values.Length > 4 && this.values[4] != null;
		}

		public bool HasSixthArgument()
		{
			return this.values.Length > 5 && this.values[5] != null;
		}

		private string[] values;
	}
}
