/*
 * Holds four optional fields (GameServerId, GameServerIp, GameServerPort and Ticket), two 32-bit
 * integers and two strings, each with a presence flag set by its setter. SerializedSize caches the
 * encoded length of the present fields, and WriteTo emits them as fields 1 to 4. MergeFrom decodes
 * tags back into a supplied instance until the input is used up.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.DescriptorProtos;
using Google.ProtocolBuffers.Descriptors;
using pbc = global::Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using System;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class LCBeginGameRet : PacketDistributed {
    #region Fields
    public const int gameServerIdFieldNumber = 1;
    private bool hasGameServerId;
    public bool HasGameServerId {
      get {
        return this.hasGameServerId;
      }
    }
    private int gameServerId_ = 0;
    public int GameServerId {
      get {
        return this.gameServerId_;
      }
      set {
        SetGameServerId(value);
      }
    }
    public void SetGameServerId(int value) {
      this.hasGameServerId = true;
      this.gameServerId_ = value;
    }

    public const int gameServerIpFieldNumber = 2;
    private bool hasGameServerIp;
    public bool HasGameServerIp {
      get {
        return this.hasGameServerIp;
      }
    }
    /// <summary>
    /// The value is kept as a plain string and written as a length-delimited field with no format
    /// check.
    /// </summary>
    private string gameServerIp_ = "";
    public string GameServerIp {
      get {
        return this.gameServerIp_;
      }
      set {
        SetGameServerIp(value);
      }
    }
    public void SetGameServerIp(string value) {
      this.hasGameServerIp = true;
      this.gameServerIp_ = value;
    }

    public const int gameServerPortFieldNumber = 3;
    private bool hasGameServerPort;
    public bool HasGameServerPort {
      get {
        return this.hasGameServerPort;
      }
    }
    /// <summary>
    /// Any int can be stored here, with no range enforced; for example, 70000 is accepted and
    /// encoded as a 3-byte varint.
    /// </summary>
    private int gameServerPort_ = 0;
    public int GameServerPort {
      get {
        return this.gameServerPort_;
      }
      set {
        SetGameServerPort(value);
      }
    }
    public void SetGameServerPort(int value) {
      this.hasGameServerPort = true;
      this.gameServerPort_ = value;
    }

    public const int ticketFieldNumber = 4;
    private bool hasTicket;
    public bool HasTicket {
      get {
        return this.hasTicket;
      }
    }
    private string ticket_ = "";
    public string Ticket {
      get {
        return this.ticket_;
      }
      set {
        SetTicket(value);
      }
    }
    public void SetTicket(string value) {
      this.hasTicket = true;
      this.ticket_ = value;
    }

    private int memoizedSerializedSize = -1;
    #endregion

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      // Reuses the total cached by an earlier call.
      if (size != -1) return size;

      size = 0;
      if (HasGameServerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, GameServerId);
      }
      if (HasGameServerIp) {
        size += pb::CodedOutputStream.ComputeStringSize(2, GameServerIp);
      }
      if (HasGameServerPort) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, GameServerPort);
      }
      if (HasTicket) {
        // A 10-character ASCII Ticket adds 1 + 1 + 10 = 12 bytes; a length of 128 bytes or more
        // needs a 2-byte length prefix.
        size += pb::CodedOutputStream.ComputeStringSize(4, Ticket);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasGameServerId) {
        output.WriteInt32(1, GameServerId);
      }
      if (HasGameServerIp) {
        output.WriteString(2, GameServerIp);
      }
      if (HasGameServerPort) {
        output.WriteInt32(3, GameServerPort);
      }
      if (HasTicket) {
        output.WriteString(4, Ticket);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      LCBeginGameRet _this = (LCBeginGameRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        // 8 and 24 are fields 1 and 3 as varints; 18 and 34 are fields 2 and 4 as length-delimited
        // strings.
        switch (tag) {
          // ReadTag yields 0 at end of input, which returns the filled instance.
          case 0: {
            return _this;
          }
          case 8: {
            _this.GameServerId = input.ReadInt32();
            break;
          }
          case 18: {
            _this.GameServerIp = input.ReadString();
            break;
          }
          case 24: {
            _this.GameServerPort = input.ReadInt32();
            break;
          }
          case 34: {
            _this.Ticket = input.ReadString();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      // Nothing is required, so every instance is reported as initialized.
      return true;
    }
  }
  
  #endregion
}
