/*
 * Answers, position by position, whether a string argument list holds a non-null value at a given
 * index, with one accessor for each index from 0 through 32. The array reference is stored as
 * passed, so later changes the caller makes to its elements show up in subsequent answers. Every
 * accessor applies the same two-part test: the index must be inside the array, and the element
 * there must not be null.
 */
namespace ArgumentChecks
{
	internal class ArgumentPresence
	{
		private   string[] values;
		internal ArgumentPresence(string[] values)
		{
			// No null check is made here; a null array makes every HasArgument accessor throw
			// NullReferenceException when it reads Length.
			this.values = values;
		}

		public   bool HasArgument0()
		{
			// The && short-circuits, so an empty array returns false instead of throwing
			// IndexOutOfRangeException.
			if ( values.Length > 0 && values[0] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument1()
		{
			// Only null means absent, and an empty string counts as supplied; for { "a", null, ""
			// } this returns false while HasArgument2 returns true.
			if ( values.Length > 1 && values[1] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument2()
		{
			if ( values.Length > 2 && values[2] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument3()
		{
			// With three values the array holds indices 0 to 2, so Length 3 fails the test against
			// 3 and the method returns false.
			if ( values.Length > 3 && values[3] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument4()
		{
			if ( values.Length > 4 && values[4] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument5()
		{
			if ( values.Length > 5 && values[5] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument6()
		{
			// Each accessor reads only its own index; HasArgument6 says nothing about positions 0
			// to 5, which may be null.
			if ( values.Length > 6 && values[6] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument7()
		{
			if ( values.Length > 7 && values[7] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument8()
		{
			if ( values.Length > 8 && values[8] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument9()
		{
			if ( values.Length > 9 && values[9] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument10()
		{
			// From here on the index has two digits, but the test is unchanged: Length must exceed
			// 10 before values[10] is read.
			if ( values.Length > 10 && values[10] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument11()
		{
			if ( values.Length > 11 && values[11] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument12()
		{
			if ( values.Length > 12 && values[12] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument13()
		{
			if ( values.Length > 13 && values[13] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument14()
		{
			// An array of 15 values reaches index 14, so this is the highest accessor that can
			// return true for it.
			if ( values.Length > 14 && values[14] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument15()
		{
			if ( values.Length > 15 && values[15] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument16()
		{
			if ( values.Length > 16 && values[16] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument17()
		{
			if ( values.Length > 17 && values[17] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument18()
		{
			// Answers are computed on each call, not cached, so setting values[18] to null in the
			// caller's array flips this result to false.
			if ( values.Length > 18 && values[18] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument19()
		{
			if ( values.Length > 19 && values[19] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument20()
		{
			if ( values.Length > 20 && values[20] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument21()
		{
			if ( values.Length > 21 && values[21] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument22()
		{
			// A trailing run of nulls behaves like a shorter array: both cases return false here.
			if ( values.Length > 22 && values[22] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument23()
		{
			if ( values.Length > 23 && values[23] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument24()
		{
			if ( values.Length > 24 && values[24] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument25()
		{
			if ( values.Length > 25 && values[25] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument26()
		{
			// An array of length 27 is the smallest for which this can return true.
			if ( values.Length > 26 && values[26] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument27()
		{
			if ( values.Length > 27 && values[27] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument28()
		{
			if ( values.Length > 28 && values[28] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument29()
		{
			if ( values.Length > 29 && values[29] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument30()
		{
			// The body mirrors the other accessors with the index set to 30; changing the rule
			// means changing every copy alike.
			if ( values.Length > 30 && values[30] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument31()
		{
			if ( values.Length > 31 && values[31] != null )
			{
				return true;
			}
			return false;
		}

		public   bool HasArgument32()
		{
			// Index 32 is the last position with an accessor; elements at 33 and beyond are never
			// inspected by this class.
			if ( values.Length > 32 && values[32] != null )
			{
				return true;
			}
			return false;
		}
	}

}
