using System;
using System.Collections.Generic;

namespace Zenlatro.Collections.Generic
{
	/// <summary>
	/// A list whose items can be moved one place up or down.
	/// </summary>
	internal class OrderableList<T> : List<T>
	{
		internal OrderableList()
		{
		}

		internal OrderableList(IEnumerable<T> items)
			: base(items)
		{
		}

		/// <summary>
		/// Swaps the item at index with the one before it.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">index is not 1 to Count - 1.</exception>
		internal void MoveUp(int index)
		{
			if (index < 1 || index >= Count)
			{
				throw new ArgumentOutOfRangeException("index");
			}
			Swap(index - 1, index);
		}

		/// <summary>
		/// Swaps the item at index with the one after it.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">index is not 0 to Count - 2.</exception>
		internal void MoveDown(int index)
		{
			if (index < 0 || index >= Count - 1)
			{
				throw new ArgumentOutOfRangeException("index");
			}
			Swap(index, index + 1);
		}

		private void Swap(int first, int second)
		{
			T item = this[first];
			this[first] = this[second];
			this[second] = item;
		}
	}
}
