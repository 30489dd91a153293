/*
 * Answers whether a wrapped MultiValueMap contains particular keys. Each method decodes its Base64
 * literal through StringUtil on every call and passes the result to HasKey, so nothing is cached
 * and the map is queried afresh each time.
 */
using Protocol;

namespace ResponseVariables
{
  internal class ResponseVariableChecks
  {
    /// <summary>
    /// This is the only state; every method reads it and none changes it.
    /// </summary>
    private MultiValueMap variables;

    internal ResponseVariableChecks(MultiValueMap vars) => this.variables = vars;

    public bool HasFirstVariable() => this.variables.HasKey(StringUtil.DecodeBase64(""));

    public bool HasIP() => this.variables.HasKey(StringUtil.DecodeBase64("SQBQAA=="));

    public bool HasPortNo() => this.variables.HasKey(StringUtil.DecodeBase64("UABvAHIAdABOAG8A"));

    public bool HasDomainID() => this.variables.HasKey(StringUtil.DecodeBase64("RABvAG0AYQBpAG4ASQBEAA=="));

    public bool HasFifthVariable() => this.variables.HasKey(StringUtil.DecodeBase64(""));

    public bool HasSixthVariable() => this.variables.HasKey(StringUtil.DecodeBase64(""));

    public bool HasDynDNSEnable() => this.variables.HasKey(StringUtil.DecodeBase64("RAB5AG4ARABOAFMARQBuAGEAYgBsAGUA"));

    public bool HasDynIPAddress() => this.variables.HasKey(StringUtil.DecodeBase64("RAB5AG4ASQBQAEEAZABkAHIAZQBzAHMA"));

    public bool HasDynIPName() => this.variables.HasKey(StringUtil.DecodeBase64("RAB5AG4ASQBQAE4AYQBtAGUA"));

    public bool HasTenthVariable() => this.variables.HasKey(StringUtil.DecodeBase64(""));

    public bool HasStore() => this.variables.HasKey(StringUtil.DecodeBase64("UwB0AG8AcgBlAA=="));

    public bool HasTwelfthVariable() => this.variables.HasKey(StringUtil.DecodeBase64(""));
  }
}
