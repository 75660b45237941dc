/*
 * Holds a player message plus two optional integers, a move type and a stop range, and converts
 * them to and from protocol buffer wire format. Setters raise presence flags that SerializedSize
 * and WriteTo check, except for the player, which is emitted on every call. SerializedSize caches
 * its total, WriteTo emits fields in ascending number order, and MergeFrom reads tagged fields
 * into a passed-in instance until the input ends.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class CGSyncPosition : PacketDistributed {
    public const int playerFieldNumber = 1;
    private bool hasPlayer;
    /// <summary>
    /// Starts as an empty instance, so the player entry always has an object to size and write even
    /// while HasPlayer is false.
    /// </summary>
    private Msg_Player player_ = new Msg_Player();
    public bool HasPlayer {
      get { return hasPlayer; }
    }
    public Msg_Player Player {
      get { return player_; }
      set { SetPlayer(value); }
    }
    public void SetPlayer(Msg_Player value) {
        hasPlayer = true;
        player_ = value;
    }
    
    public const int moveTypeFieldNumber = 2;
    private bool hasMoveType;
    private int moveType_ = 0;
    public bool HasMoveType {
      get { return hasMoveType; }
    }
    public int MoveType {
      get { return moveType_; }
      set { SetMoveType(value); }
    }
    public void SetMoveType(int value) {
        hasMoveType = true;
        moveType_ = value;
    }
    
    public const int stopRangeFieldNumber = 3;
    private bool hasStopRange;
    private int stopRange_ = 0;
    public bool HasStopRange {
      get { return hasStopRange; }
    }
    public int StopRange {
      get { return stopRange_; }
      set { SetStopRange(value); }
    }
    public void SetStopRange(int value) {
        hasStopRange = true;
        stopRange_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      // -1 marks the size as not yet computed; once a value is stored, later calls return it
      // without reading the fields again.
      if (size != -1) return size;
      
      size = 0;
      {
        int msgSize = Player.SerializedSize();
        // A nested message costs one tag byte for field 1, then a varint holding its length, then
        // its own bytes; a 12-byte player gives 1 + 1 + 12 = 14.
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
      }
      if (HasMoveType) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, MoveType);
      }
      if (HasStopRange) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, StopRange);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      {
        // Written with no presence check, unlike fields 2 and 3, and the length prefix must equal
        // the number of bytes Player.WriteTo then emits.
        output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) Player.SerializedSize());
        Player.WriteTo(output);
      }
      if (HasMoveType) {
        output.WriteInt32(2, MoveType);
      }
      if (HasStopRange) {
        output.WriteInt32(3, StopRange);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGSyncPosition _this = (CGSyncPosition) _base;      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 10: {
            // Tag 10 is field 1 with wire type 2 (length-delimited); each occurrence builds a
            // fresh player that replaces the previous one rather than merging into it.
            Msg_Player ret = new Msg_Player(); input.ReadMessage(ret); _this.Player = ret;
            break;
          }
          case 16: {
            _this.MoveType = input.ReadInt32();
            break;
          }
          case 24: {
            _this.StopRange = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    
    public override bool IsInitialized() {
      if (HasPlayer) {
        if (!Player.IsInitialized()) return false;
      }
      return true;
    }
  }
  #endregion
  
}

#endregion Designer generated code
