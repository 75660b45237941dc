/*
 * Holds a request with two optional int32 fields, PlayerId as field 1 and HasEquip as field 2, in
 * the protocol buffers wire format. Each setter raises a presence flag, and only flagged fields
 * are sized and written. MergeFrom loops over tags until the stream yields 0, assigning through
 * the setters so decoded fields become present. The size is computed once and then served from
 * memoizedSerializedSize.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class CGAskPlayerDetail : PacketDistributed {
    #region Construction
    public CGAskPlayerDetail() {}
    #endregion
    #region Fields
    private int playerId_ = 0;
    private int hasEquip_ = 0;
    #endregion
    #region Standard message methods
    /// <summary>
    /// Starts at -1 so the first SerializedSize call does the real count; later calls return the
    /// stored number.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasPlayerId) {
        // Example: PlayerId 5 encodes as one tag byte and one value byte, 2 bytes; 128 or more
        // needs a second value byte.
        size += pb::CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      if (HasHasEquip) {
        // HasEquip is the int32 value itself; HasHasEquip is its presence flag, and the two must
        // not be confused.
        size += pb::CodedOutputStream.ComputeInt32Size(2, HasEquip);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();

      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      }
      if (HasHasEquip) {
        output.WriteInt32(2, HasEquip);
      }
    }
    
    #endregion
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGAskPlayerDetail self=(CGAskPlayerDetail)_base;
      while (true) {
        uint tag = input.ReadTag();
        // Tag 8 is field 1 and tag 16 is field 2, both varint-encoded.
        switch (tag) {
          case 0: {
            return self;
          }
          default: {
            break;
          }
          case 8: {
            self.PlayerId = input.ReadInt32();
            break;
          }
          case 16: {
            self.HasEquip = input.ReadInt32();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      return true;
    }

    #region Extensions
    #endregion
    public const int playerIdFieldNumber = 1;
    private bool hasPlayerId;
    public bool HasPlayerId {
      get { return hasPlayerId; }
    }
    public int PlayerId {
      get { return playerId_; }
      set { SetPlayerId(value); }
    }
    public void SetPlayerId(int value) {
      hasPlayerId = true;
      playerId_ = value;
    }
    public const int hasEquipFieldNumber = 2;
    private bool hasHasEquip;
    public bool HasHasEquip {
      get { return hasHasEquip; }
    }
    public int HasEquip {
      get { return hasEquip_; }
      set { SetHasEquip(value); }
    }
    /// <summary>
    /// Setting any value, even 0, raises hasHasEquip, so the field is sent explicitly rather than
    /// left absent.
    /// </summary>
    public void SetHasEquip(int value) {
      hasHasEquip = true;
      hasEquip_ = value;
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
