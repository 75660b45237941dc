/*
 * Carries an ip string, a port number, and account, pwd and dbName strings, encoded and decoded in
 * the Protocol Buffers wire format. Four of the five fields are length-delimited strings; port is
 * an int32 varint. Setters raise presence flags, and SerializedSize and WriteTo cover only flagged
 * fields. MergeFrom assigns fields from tags read until the stream ends.
 */
#pragma warning disable 1591, 0612, 3021

using pb = global::Google.ProtocolBuffers;

namespace selnero.message
{

  #region Messages

  [global::System.Serializable]
  public class Msg_DBParam : PacketDistributed
  {
    #region Fields

    #region Field ip
    /// <summary>
    /// This string field has the tag (1 &lt;&lt; 3) | 2 = 10, the first case that MergeFrom
    /// matches.
    /// </summary>
    public const int ipFieldNumber = 1;
    private bool hasIp;
    private string ip_ = "";

    public bool HasIp
    {
      get { return hasIp; }
    }

    public string Ip
    {
      get { return ip_; }
      set { SetIp(value); }
    }

    public void SetIp(string value)
    {
      hasIp = true;
      ip_ = value;
    }
    #endregion

    #region Field port
    /// <summary>
    /// A plain int32 with no range check here. A value up to 65535 takes at most 3 varint bytes.
    /// </summary>
    public const int portFieldNumber = 2;
    private bool hasPort;
    private int port_ = 0;

    public bool HasPort
    {
      get { return hasPort; }
    }

    public int Port
    {
      get { return port_; }
      set { SetPort(value); }
    }

    public void SetPort(int value)
    {
      hasPort = true;
      port_ = value;
    }
    #endregion

    #region Field account
    public const int accountFieldNumber = 3;
    private bool hasAccount;
    private string account_ = "";

    public bool HasAccount
    {
      get { return hasAccount; }
    }

    public string Account
    {
      get { return account_; }
      set { SetAccount(value); }
    }

    public void SetAccount(string value)
    {
      hasAccount = true;
      account_ = value;
    }
    #endregion

    #region Field pwd
    public const int pwdFieldNumber = 4;
    private bool hasPwd;
    private string pwd_ = "";

    public bool HasPwd
    {
      get { return hasPwd; }
    }

    public string Pwd
    {
      get { return pwd_; }
      set { SetPwd(value); }
    }

    public void SetPwd(string value)
    {
      hasPwd = true;
      pwd_ = value;
    }
    #endregion

    #region Field dbName
    public const int dbNameFieldNumber = 5;
    private bool hasDbName;
    private string dbName_ = "";

    public bool HasDbName
    {
      get { return hasDbName; }
    }

    public string DbName
    {
      get { return dbName_; }
      set { SetDbName(value); }
    }

    public void SetDbName(string value)
    {
      hasDbName = true;
      dbName_ = value;
    }
    #endregion
    #endregion

    #region Methods

    /// <summary>
    /// -1 means not yet computed; once set, SerializedSize returns it directly.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Example: a 9-character ASCII Ip and Port = 8080 alone give 1 + 1 + 9 = 11 for the string,
    /// plus 1 + 2 = 3 for the port, since 8080 needs 13 bits. The total is 14.
    /// </summary>
    public override int SerializedSize()
    {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasIp)
      {
        size += pb::CodedOutputStream.ComputeStringSize(1, Ip);
      }
      if (HasPort)
      {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Port);
      }
      if (HasAccount)
      {
        size += pb::CodedOutputStream.ComputeStringSize(3, Account);
      }
      if (HasPwd)
      {
        size += pb::CodedOutputStream.ComputeStringSize(4, Pwd);
      }
      if (HasDbName)
      {
        size += pb::CodedOutputStream.ComputeStringSize(5, DbName);
      }
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Writes flagged fields in order 1 to 5, matching what SerializedSize counted.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output)
    {
      int size = SerializedSize();
      if (HasIp)
      {
        output.WriteString(1, Ip);
      }
      if (HasPort)
      {
        output.WriteInt32(2, Port);
      }
      if (HasAccount)
      {
        output.WriteString(3, Account);
      }
      if (HasPwd)
      {
        output.WriteString(4, Pwd);
      }
      if (HasDbName)
      {
        output.WriteString(5, DbName);
      }
    }



    /// <summary>
    /// _base must be a Msg_DBParam. Tags 10, 26, 34 and 42 are the string fields 1, 3, 4 and 5
    /// (wire type 2), and 16 is port, field 2 as a varint.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
      Msg_DBParam result = (Msg_DBParam)(object)_base;
      while (true)
      {
        uint tag = input.ReadTag();
        switch (tag)
        {
          case 0:
            {
              return result;
            }
          default:
            {
              break; 
            }
          case 10:
            {
              result.Ip = input.ReadString();
              break;
            }
          case 16:
            {
              result.Port = input.ReadInt32();
              break;
            }
          case 26:
            {
              result.Account = input.ReadString();
              break;
            }
          case 34:
            {
              result.Pwd = input.ReadString();
              break;
            }
          case 42:
            {
              result.DbName = input.ReadString();
              break;
            }
        }
      }
    }
    #endregion
    /// <summary>
    /// No field is checked, so this always returns true.
    /// </summary>
    public override bool IsInitialized()
    {
      return true;
    }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
