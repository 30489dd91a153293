/*
 * Builds the text of user-facing messages: each method joins fixed text fragments, decoded at call
 * time by StringUtil.DecodeBase64, with values passed in by the caller, and returns the result.
 * The name-rule methods share two builders, BracketRuleMessage and PipeRuleMessage, which put a
 * caller-given subject before one fixed suffix, so the small wrappers differ only in the subject
 * fragment they pass. The two licensing messages build one line from the license type and the
 * caller's values, then add a newline and the text of UpgradeSuggestionMessage. No state is kept,
 * and every call decodes its fragments again.
 */
using System;
using System.Text;
using Zenlatro.ServU.Admin.Licensing;

namespace AdminMessages {
    internal static class Messages {
        // Setting properties text
        internal static string UndefinedPropertyMessage(string s) { return StringUtil.DecodeBase64("VABoAGUAIABwAHIAbwBwAGUAcgB0AHkAIAA=") + s + StringUtil.DecodeBase64("IABpAHMAIABuAG8AdAAgAGQAZQBmAGkAbgBlAGQAIAAoAFMAZQByAHYALQBVACAAZABpAGQAbgAnAHQAIABpAG4AYwBsAHUAZABlACAAYQBuAHkAIABkAGEAdABhACAAZgBvAHIAIAB0AGgAaQBzACAAcAByAG8AcABlAHIAdAB5ACkALgA="); }
        /// <summary>
        /// Appends one fixed suffix to s and uses s as given: a null s adds nothing to the
        /// concatenation, and an empty one leaves only the suffix.
        /// </summary>
        internal static string BracketRuleMessage(string s) { return s + StringUtil.DecodeBase64("IABjAGEAbgBuAG8AdAAgAGMAbwBuAHQAYQBpAG4AIAByAGkAZwBoAHQAIABiAHIAYQBjAGsAZQB0ACAAYwBoAGEAcgBhAGMAdABlAHIAcwAgACgAXQApAC4A"); }
        /// <summary>
        /// Passes a fixed subject fragment to BracketRuleMessage; GroupNameBracketMessage below
        /// does the same with its own fragment.
        /// </summary>
        internal static string UserNameBracketMessage() { return BracketRuleMessage(StringUtil.DecodeBase64("QQAgAHUAcwBlAHIAbgBhAG0AZQA=")); }
        internal static string GroupNameBracketMessage() { return BracketRuleMessage(StringUtil.DecodeBase64("QQAgAGcAcgBvAHUAcAAgAG4AYQBtAGUA")); }
        /// <summary>
        /// Same shape as BracketRuleMessage with a different fixed suffix; each of the four
        /// wrappers below supplies its own subject fragment.
        /// </summary>
        internal static string PipeRuleMessage(string s) { return s + StringUtil.DecodeBase64("IABjAGEAbgBuAG8AdAAgAGMAbwBuAHQAYQBpAG4AIABwAGkAcABlACAAYwBoAGEAcgBhAGMAdABlAHIAcwAgACgAfAApAC4A"); }
        internal static string UserNamePipeMessage() { return PipeRuleMessage(StringUtil.DecodeBase64("QQAgAHUAcwBlAHIAbgBhAG0AZQA=")); }
        internal static string GroupNamePipeMessage() { return PipeRuleMessage(StringUtil.DecodeBase64("QQAgAGcAcgBvAHUAcAAgAG4AYQBtAGUA")); }
        internal static string DomainNamePipeMessage() { return PipeRuleMessage(StringUtil.DecodeBase64("QQAgAGQAbwBtAGEAaQBuACAAbgBhAG0AZQA=")); }
        internal static string DbcPipeMessage() { return PipeRuleMessage(StringUtil.DecodeBase64("TwBEAEIAQwAgAHAAcgBvAHAAZQByAHQAaQBlAHMA")); }
        /// <summary>
        /// All four arguments are already strings, so the caller does any number formatting. They
        /// appear in the order Value, Name, Min, Max, each separated by a fixed fragment; for
        /// example Value "0", Name "Port", Min "1", Max "10" come out in that order.
        /// </summary>
        internal static string RangeMessage(string Name, string Value, string Min, string Max) { return Value + StringUtil.DecodeBase64("") + Name + StringUtil.DecodeBase64("LgAgAFQAaABlACAAdgBhAGwAdQBlACAAbQB1AHMAdAAgAGIAZQAgAHcAaQB0AGgAaQBuACAAdABoAGUAIAByAGEAbgBnAGUAIABbAA==") + Min + StringUtil.DecodeBase64("LAA=") + Max + StringUtil.DecodeBase64("XQAuAA=="); }
        /// <summary>
        /// Builds the same leading part as RangeMessage, then uses a longer closing fragment
        /// followed by Equalto and a final fragment, so the five arguments appear as Value, Name,
        /// Min, Max, Equalto.
        /// </summary>
        internal static string RangeOrUnspecifiedMessage(string Name, string Value, string Min, string Max, string Equalto) { return Value + StringUtil.DecodeBase64("") + Name + StringUtil.DecodeBase64("LgAgAFQAaABlACAAdgBhAGwAdQBlACAAbQB1AHMAdAAgAGIAZQAgAHcAaQB0AGgAaQBuACAAdABoAGUAIAByAGEAbgBnAGUAIABbAA==") + Min + StringUtil.DecodeBase64("LAA=") + Max + StringUtil.DecodeBase64("XQAgAG8AcgAsACAAdABvACAAbABlAGEAdgBlACAAdABoAGUAIAB2AGEAbAB1AGUAIAB1AG4AcwBwAGUAYwBpAGYAaQBlAGQALAAgAGIAZQAgAGUAcQB1AGEAbAAgAHQAbwAgAA==") + Equalto + StringUtil.DecodeBase64("LgA="); }

        // Licensing
        internal static string ServerLicenseMessage(AdminLibraryLicenseType licensetype, String NeedsLicenseText, Int32 LicensedAdmins, Int32 CurAdmins) {
            StringBuilder sb = new StringBuilder();
            // The Int32 counts become text through string concatenation, and NeedsLicenseText is
            // written twice: once after LicensedAdmins and once after CurAdmins.
            sb.Append(StringUtil.DecodeBase64("SQBuAHQAZQBsAGwAaQBkAGUAdgAgAFMAZQByAHYALQBVACAALgBOAEUAVAAgAEEAZABtAGkAbgAgAA==") + licensetype.ToString() + StringUtil.DecodeBase64("IABjAGABvtDoNE0HgNQsDOnMuuMtCXpJSWG0CLxKrVRaWDTPNUZkNHPFRCKgDKRXGKVYNPJWghMvWEPGxkAbBOSQOHP8JGkIlCYrZSHXjUMsULVJNFRyLXJJbWTdRX5KJFR=") + LicensedAdmins + StringUtil.DecodeBase64("IAA=") + NeedsLicenseText + StringUtil.DecodeBase64("IAAoANDMmHUlHOZXfhMdQJSNgaMoBSODZDJ1TQ7XbQZePEOBqrUoHVLHAoXuNF8KjlQcUMTQeBQjMEWTAXH5JH0TMFLfELLZjnAmOD==") + CurAdmins + StringUtil.DecodeBase64("IAA=") + NeedsLicenseText + StringUtil.DecodeBase64("KQAuAA=="));
            // Environment.NewLine puts the upgrade text on its own line, using the host platform's
            // line ending.
            sb.Append(Environment.NewLine);
            sb.Append(UpgradeSuggestionMessage());
            return sb.ToString();
        }

        /// <summary>
        /// Same layout as ServerLicenseMessage, but the first line carries only the license type
        /// and needslicense, with no counts.
        /// </summary>
        internal static string UnsupportedLicenseMessage(AdminLibraryLicenseType licensetype, string needslicense) {
            StringBuilder sb = new StringBuilder();
            sb.Append(StringUtil.DecodeBase64("SQBuAHQAZQBsAGwAaQBkAGUAdgAgAFMAZQByAHYALQBVACAALgBOAEUAVAAgAEEAZABtAGkAbgAgAA==") + licensetype.ToString() + StringUtil.DecodeBase64("IABkAG8AZQBzACAAbgBvAHQAIABzAHUAcABwAG8AcgB0ACAA") + needslicense + StringUtil.DecodeBase64("LgA="));
            sb.Append(Environment.NewLine);
            sb.Append(UpgradeSuggestionMessage());
            return sb.ToString();
        }

        /// <summary>
        /// Returns one fixed decoded text with no inputs; both licensing messages end with it.
        /// </summary>
        internal static string UpgradeSuggestionMessage() { return StringUtil.DecodeBase64("SQBmACAAeQBvAHUAIABuAGUAZQBkACAAdABvACAAZABvACAAbQBvAHIAZQAgAHQAaABhAG4AIAB3AGgAYQB0ACAAeQBvAHUAcgAgAGMAdQByAHIAZQBuAHQAIABhAGQAbQBpAG4AIABsAGkAYgByAGEAcgB5ACAAZQBkAGkAdABpAG8AbgAgAGEAbABsAG8AdwBzACwAIAB2AGkAcwBpAHQAIAB3AHcAdwAuAHMAZQByAHYAdQBkAG4AYQAuAGMAbwBtACAAZgBvAHIAIABpAG4AZgBvAHIAbQBhAHQAaQBvAG4AIABvAG4AIAB1AHAAZwByAGEAZABpAG4AZwAgAHQAbwAgAGEAIABtAG8AcgBlACAAYwBhAHAAYQBiAGwAZQAgAFMAZQByAHYALQBVACAAVwBlAGIAIABBAGQAbQBpAG4AaQBzAHQAcgBhAHQAbwByACAAZgBvAHIAIAAuAE4ARQBUACAAZQBkAGkAdABpAG8AbgAuAA=="); }

        /// <summary>
        /// Returns fixed decoded text with no inputs.
        /// </summary>
        internal static string DemoAdminMessage() { return StringUtil.DecodeBase64("VABoAGUAIABEAGUAbQBvACAAbwBmACAAUwBlAHIAdgAtAFUAIAAuAE4ARQBUACAAQQBkAG0AaQBuACAAZABvAGUAcwAgAG4AbwB0ACAAYQBsAGwAbwB3ACAAbQBhAGsAaQBuAGcAIABjAGgAYQBuAGcAZQBzACAAdABvACAAUwBlAHIAdgAtAFUALgA="); }
    }
}
