/*
 * Checks directory permissions and their string forms, access rule lists, and directory cache
 * entries. The permission letters are never written out; they are read from the ToString of a
 * fully set DirectoryPermissions. Permissions then turns an x/- mask into a string of those
 * letters by position. Equality is tested flag by flag, and again after copies, moves and string
 * round trips.
 */
using System;
using System.Linq;
using Xunit;
using Zenlatro.ServU.Admin;

namespace Zenlatro.Tests
{
	public class DirectoryTests
	{
		// The letter of each permission is the first character of the token ToString writes for it.
		private static readonly string AllLetters = new string(Enumerable.Range(0, 9)
			.Select(i => FullPermissions().ToString()[i * 4]).ToArray());

		/// <summary>
		/// Sets every public property to true through reflection, so a new flag is covered without
		/// editing the tests. This assumes every property is a settable bool.
		/// </summary>
		private static DirectoryPermissions FullPermissions()
		{
			var permissions = new DirectoryPermissions();
			foreach (var property in typeof(DirectoryPermissions).GetProperties())
			{
				property.SetValue(permissions, true);
			}
			return permissions;
		}

		private static DirectoryPermissions Permissions(string mask)
		{
			// Each 'x' takes the letter for its position and anything else becomes '-'. For
			// example, "x-x-x-x-x" sets positions 0, 2, 4, 6 and 8.
			return new DirectoryPermissions(new string(mask.Select((c, i) => c == 'x' ? AllLetters[i] : '-').ToArray()));
		}

		[Fact]
		public void PermissionStringsSetAndClearFlagsAndRoundTrip()
		{
			// Nine letters set every flag and nine dashes clear them all.
			Assert.Equal(FullPermissions(), new DirectoryPermissions(AllLetters));
			Assert.Equal(new DirectoryPermissions(), new DirectoryPermissions("---------"));

			DirectoryPermissions mixed = Permissions("x-x-x-x-x");
			// This pins which property sits at each position: the even positions are read, append,
			// execute, create directories and inherit.
			Assert.True(mixed.ReadFiles && mixed.AppendToFiles && mixed.ExecuteFiles && mixed.CreateDirectories && mixed.SubDirectoriesInheritPermissions);
			Assert.False(mixed.WriteFiles || mixed.DeleteFiles || mixed.ListDirectories || mixed.RemoveDirectories);
			// ToCompactString and Parse round-trip both alternating masks. An empty string parses
			// to no flags.
			Assert.Equal(mixed, DirectoryPermissions.Parse(mixed.ToCompactString()));
			Assert.Equal(Permissions("-x-x-x-x-"), DirectoryPermissions.Parse(Permissions("-x-x-x-x-").ToCompactString()));
			Assert.Equal(new DirectoryPermissions(), DirectoryPermissions.Parse(""));
		}

		[Fact]
		public void PermissionStringsOfAWrongLengthOrLetterAreRefused()
		{
			// A string one letter short is refused, and so is a '?' at any single position.
			Assert.Throws<ArgumentException>(() => new DirectoryPermissions(AllLetters.Substring(1)));
			for (int i = 0; i < 9; i++)
			{
				string wrong = AllLetters.Substring(0, i) + "?" + AllLetters.Substring(i + 1);
				Assert.Throws<ArgumentException>(() => new DirectoryPermissions(wrong));
			}
		}

		[Fact]
		public void PermissionsEqualOnlyWhenEveryFlagMatches()
		{
			// Clearing any one flag must break equality, which shows Equals compares every flag.
			foreach (var property in typeof(DirectoryPermissions).GetProperties())
			{
				DirectoryPermissions changed = FullPermissions();
				property.SetValue(changed, false);
				Assert.NotEqual(FullPermissions(), changed);
			}
		}

		[Fact]
		public void AccessRuleListKeepsItsOrderAndRebuildsFromItsStrings()
		{
			var list = new DirectoryAccessRuleList();
			list.Add("/pub", Permissions("x----x---"));
			list.AddWithGroup("/home", FullPermissions(), "staff");
			list.Add(new DirectoryAccessRule("/tmp", new DirectoryPermissions()));

			// Starting from /pub, /home, /tmp, MoveUp(2) gives /pub, /tmp, /home, and MoveDown(0)
			// then gives /tmp, /pub, /home.
			list.MoveUp(2);
			list.MoveDown(0);
			Assert.Equal(new[] { "/tmp", "/pub", "/home" }, list.Cast<DirectoryAccessRule>().Select(rule => rule.Path));
			// The first rule cannot move up and the last cannot move down. Indexes outside the
			// list throw the same exception.
			Assert.Throws<ArgumentOutOfRangeException>(() => list.MoveUp(0));
			Assert.Throws<ArgumentOutOfRangeException>(() => list.MoveDown(2));
			Assert.Throws<ArgumentOutOfRangeException>(() => list.MoveUp(3));
			Assert.Throws<ArgumentOutOfRangeException>(() => list.MoveDown(-1));

			// The copy starts equal, but a move within it leaves the original's order alone, so it
			// holds its own list.
			var copy = new DirectoryAccessRuleList(list);
			Assert.Equal(list, copy);
			copy.MoveDown(0);
			Assert.NotEqual(list, copy);
			Assert.Equal("/tmp", list[0].Path);

			// The string form keeps the group: the rule added with staff comes back with it, and a
			// rule added without a group comes back null.
			DirectoryAccessRuleList rebuilt = DirectoryAccessRuleList.FromStringList(list.ToStringList());
			Assert.Equal(list, rebuilt);
			Assert.Equal("staff", rebuilt[2].Group);
			Assert.Null(rebuilt[1].Group);

			// Remove matches an equal rule. /home without its staff group does not match the
			// stored rule, so it returns false.
			Assert.True(list.Remove(new DirectoryAccessRule("/pub", Permissions("x----x---"))));
			Assert.False(list.Remove(new DirectoryAccessRule("/home", FullPermissions())));
			// After /pub is removed and index 0 (/tmp) is dropped, only /home remains.
			list.RemoveAt(0);
			Assert.Equal("/home", list.Cast<DirectoryAccessRule>().Single().Path);
		}

		[Fact]
		public void CacheEntryPrintsTabDelimitedAndComparesEveryField()
		{
			var entry = new DirectoryCacheEntry(12, 30, 4096, "/pub", "admin", "127.0.0.1:21");
			// ToString joins the six fields with tabs, in constructor order.
			Assert.Equal("12\t30\t4096\t/pub\tadmin\t127.0.0.1:21", entry.ToString());
			Assert.Equal(entry, new DirectoryCacheEntry(12, 30, 4096, "/pub", "admin", "127.0.0.1:21"));
			Assert.NotEqual(entry, new DirectoryCacheEntry(13, 30, 4096, "/pub", "admin", "127.0.0.1:21"));
			Assert.NotEqual(entry, new DirectoryCacheEntry(12, 30, 4096, "/pub", "guest", "127.0.0.1:21"));
			// The string constructor refuses this bar-separated text with five fields.
			Assert.Throws<ArgumentException>(() => new DirectoryCacheEntry("12|30|4096|/pub|admin"));
		}
	}
}
