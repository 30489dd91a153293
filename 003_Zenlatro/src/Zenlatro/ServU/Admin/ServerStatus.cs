/*
 * Loads a server's live status over the session connection and exposes its counters and bandwidth
 * limits as read-only properties. LoadData sends one status request, turns the response chain into
 * a key/value status map, and parses the bandwidth entry at once if it is present. The counter
 * properties read that same map later: each asks the statistics object built from the map whether
 * its entry exists, then parses the entry's raw value as a long. LoadData must run before the
 * counter properties are read, since they all depend on the map it fills.
 */
using System;

namespace Zenlatro.ServU.Admin
{
  /// <summary><para>Represents a server status object.</para></summary>
  public class ServerStatus : ReadableSettings
  {
    internal const string StatBandwidthKey = "StatBandwidth";
    /// <summary>
    /// Key/value map from the last LoadData response; the source for every counter property and for
    /// the statistics object.
    /// </summary>
    private Protocol.MultiValueMap statusValues;
    /// <summary>
    /// Built from statusValues on the first GetStatistics call after each LoadData and reused until the next.
    /// </summary>
    private Protocol.Statistics.ServerStatistics statistics;
    /// <summary>
    /// Null when the last response had no bandwidth entry.
    /// </summary>
    private BandwidthInfo bandwidth;

    internal ServerStatus(Net.SessionConnection connection)
      : base(connection)
    {
    }

    /// <summary><para>Overridable. Override to implement your own data loading logic.</para></summary>
    protected internal override void LoadData()
    {
      App.Commands.ValidationReport request = ServerStatus.CreateCommandRequest();
      Responses.ResponseChain response;
      try
      {
        response = GetConnection().SendCommand(request);
      }
      catch (Errors.ServerResponseException ex)
      {
        // Server errors are rewrapped: this message starts with a newline, and the
        // ServUErrorException constructor appends two more newlines and the server's response
        // text.
        throw new ServUErrorException(Environment.NewLine + StringUtil.DecodeBase64("VwBoAGUAbgAgAGEAdAB0AGUAbQBwAHQAaQBuAGcAIAB0AG8AIABsAG8AYQBkACAAcwBlAHIAdgBlAHIAIABzAHQAYQB0AHUAcwAgAGQAYQB0AGEALAAgAFMAZQByAHYALQBVACAAcgBlAHMAcABvAG4AZABlAGQAIAB3AGkAdABoACAAYQBuACAAZQByAHIAbwByADoA"), ex);
      }
      this.statusValues = response.BuildStatusMap();
      this.statistics = null;
      // A missing bandwidth entry is not an error; Bandwidth is then null, unlike the counters,
      // which throw.
      if (!this.statusValues.HasKey(StringUtil.DecodeBase64("UwB0AGEAdABCAGEAbgBkAHcAaQBkAHQAaAA=")))
      {
        this.bandwidth = null;
      }
      else
      {
        string value = this.statusValues.GetEntry(StringUtil.DecodeBase64("UwB0AGEAdABCAGEAbgBkAHcAaQBkAHQAaAA=")).GetValue();
        // Parsed once at load time, so Bandwidth reflects only the most recent LoadData call.
        this.bandwidth = BandwidthInfo.ParseDelimited(value);
      }
    }

    /// <summary>
    /// Static, since building the request needs no instance state.
    /// </summary>
    internal static App.Commands.ValidationReport CreateCommandRequest()
    {
      return new App.Commands.ValidationReport(StringUtil.DecodeBase64("RwBFAFQAUwBUAEEAVABVAFMASQBOAEYATwA="), 200);
    }

    /// <summary>
    /// Returns the statistics object of the last status map, built on the first call after each
    /// LoadData.
    /// </summary>
    internal Protocol.Statistics.ServerStatistics GetStatistics()
    {
      if (this.statistics == null)
      {
        this.statistics = new Protocol.Statistics.ServerStatistics(this.statusValues);
      }
      return this.statistics;
    }

    /// <summary><para>Gets the bandwidth limitations of the server.</para></summary>
    public BandwidthInfo Bandwidth
    {
      get
      {
        return this.bandwidth;
      }
    }

    /// <summary><para>Gets the max sockets amount allowed to be opened simultaneously.</para></summary>
    public long MaxSockets
    {
      get
      {
        // Each counter first checks availability through the statistics object and only then reads
        // and parses the raw entry; an absent entry raises PropertyNotDefinedException rather than
        // returning a default.
        if (this.GetStatistics().HasMaxSockets())
        {
          string value = this.statusValues.GetEntry(StringUtil.DecodeBase64("UwB0AGEAdABNAGEAeABTAG8AYwBrAGUAdABzAA==")).GetValue();
          return AdminValueConversion.ValueConverter.ParseLong(value);
        }
        else
        {
          throw new PropertyNotDefinedException();
        }
      }
    }

    /// <summary><para>Gets the current amount of open sockets.</para></summary>
    public long CurrentSocketsCount
    {
      get
      {
        if (this.GetStatistics().HasCurrentSocketsCount())
        {
          string value = this.statusValues.GetEntry(StringUtil.DecodeBase64("UwB0AGEAdABDAHUAcgBTAG8AYwBrAGUAdABzAA==")).GetValue();
          return AdminValueConversion.ValueConverter.ParseLong(value);
        }
        else
        {
          throw new PropertyNotDefinedException();
        }
      }
    }

    /// <summary><para>Gets the number of current file transfers.</para></summary>
    public long CurrentTransfersCount
    {
      get
      {
        if (this.GetStatistics().HasCurrentTransfersCount())
        {
          string value = this.statusValues.GetEntry(StringUtil.DecodeBase64("UwB0AGEAdABUAHIAYQBuAHMAZgBlAHIAcwA=")).GetValue();
          return AdminValueConversion.ValueConverter.ParseLong(value);
        }
        else
        {
          throw new PropertyNotDefinedException();
        }
      }
    }

    /// <summary><para>Gets the max amount of concurrent users at the same time. (logged in \ anonymous)</para></summary>
    public long MaxConcurrentUsers
    {
      get
      {
        if (this.GetStatistics().HasMaxConcurrentUsers())
        {
          string value = this.statusValues.GetEntry(StringUtil.DecodeBase64("UwB0AGEAdABNAGEAeABVAHMAZQByAHMA")).GetValue();
          return AdminValueConversion.ValueConverter.ParseLong(value);
        }
        else
        {
          throw new PropertyNotDefinedException();
        }
      }
    }

    /// <summary><para>Gets the current number of logged in users.</para></summary>
    public long CurrentLoggedInUsersCount
    {
      get
      {
        if (this.GetStatistics().HasCurrentLoggedInUsersCount())
        {
          string value = this.statusValues.GetEntry(StringUtil.DecodeBase64("UwB0AGEAdABUAG8AdABhAGwAVQBzAGUAcgBzAA==")).GetValue();
          return AdminValueConversion.ValueConverter.ParseLong(value);
        }
        else
        {
          throw new PropertyNotDefinedException();
        }
      }
    }

    /// <summary><para>Gets the number of logged in anonymous users amount.</para></summary>
    public long CurrentAnonymousLoggedInUsersCount
    {
      get
      {
        // Same pattern as the other counters: check the entry's presence, then parse its value as
        // a long.
        if (this.GetStatistics().HasCurrentAnonymousLoggedInUsersCount())
        {
          string value = this.statusValues.GetEntry(StringUtil.DecodeBase64("UwB0AGEAdABBAG4AbwBuAFUAcwBlAHIAcwA=")).GetValue();
          return AdminValueConversion.ValueConverter.ParseLong(value);
        }
        else
        {
          throw new PropertyNotDefinedException();
        }
      }
    }
  }
}
