/*
 * Models a mutable key/value pair that can point to a parent node, forming a chain that
 * GetJoinedValue walks upward. Equality compares only key and value and requires the exact same
 * runtime type; it ignores the parent. Hashing uses the concatenated key and value, so nodes that
 * are equal also hash alike.
 */
using System;
using System.Text;

namespace KeyValueModel
{
	internal class KeyValueNode : ICloneable
	{
		internal KeyValueNode(string key, string value)
		{
			this.key = key;
			this.value = value;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Copies the key and value but not the parent link, so a clone starts with no parent.
		/// </summary>
		internal virtual KeyValueNode Clone()
		{
			return new KeyValueNode(this.Key(), this.Value());
		}

		public override bool Equals(object e)
		{
			if (e == null)
			{
				return false;
			}
			if (object.ReferenceEquals(this, e))
			{
				return true;
			}
			if (GetType() != e.GetType())
			{
				return false;
			}
			KeyValueNode other = (KeyValueNode)e;
			return other.Key() == this.Key() && other.Value() == this.Value();
		}

		public override int GetHashCode()
		{
            // Concatenation lets unequal pairs collide; for example ("ab","c") and ("a","bc") both
            // hash "abc". A null key or value is treated as empty by string +, so this does not
            // throw.
            return (Key() + Value()).GetHashCode();
		}

		internal string Key()
		{
			return this.key;
		}

		internal void SetKey(string e)
		{
			this.key = e;
		}

		internal string Value()
		{
		    return this.value;
		}

		internal void SetValue(string e)
		{
			this.value = e;
		}

		internal string GetValue()
		{
			return this.Value();
		}

		/// <summary>
		/// Joins this node's value and the values along its Parent chain with '|'.
		/// </summary>
		internal string GetJoinedValue()
		{
			// Example: a node with value "x" whose parent has value "y" and no parent of its own
			// gives "x|y".
			return this.Parent() == null ? this.Value() : this.Value() + "|" + this.Parent().GetJoinedValue();
		}

		internal KeyValueNode Parent()
		{
			return this.parent;
		}

		internal void SetParent(KeyValueNode e)
		{
			this.parent = e;
		}

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(this.Key());
            stringBuilder.Append(StringUtil.DecodeBase64("IAA9ACAA"));
			stringBuilder.Append(this.Value());
			// Only whether a parent exists changes the output; the parent's contents are not
			// printed, so ToString never walks the chain.
			if (this.Parent() != null)
			{
				stringBuilder.Append(StringUtil.DecodeBase64("IABbAC0ALQA+AF0A"));
			}
			else
			{
                stringBuilder.Append(StringUtil.DecodeBase64(""));
			}
			return stringBuilder.ToString();
		}

		private string key;

		private string value;

		private KeyValueNode parent;
	}
}
