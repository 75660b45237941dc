/*
 * Holds a message with two optional integers, PlayerId and VipLevel, and converts it to and from
 * protocol buffer wire format. Setters record presence, and SerializedSize and WriteTo emit only
 * present fields, field 1 first. SerializedSize stores its total in memoizedSerializedSize, and
 * MergeFrom decodes into the instance passed as _base until the input ends.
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
  public class GCBroadcastVipLevel : PacketDistributed {
    #region Constructors and field initializers

    public GCBroadcastVipLevel() { }

    #endregion
    public const int playerIdFieldNumber = 1;
    private bool hasPlayerId;

    #region Properties

    public bool HasPlayerId {
      get { return hasPlayerId; }
    }
    private int playerId_ = 0;
    public int PlayerId {
      get { return playerId_; }
      set { SetPlayerId(value); }
    }
    /// <summary>
    /// Flags the field even for 0, so a zero value is still serialized.
    /// </summary>
    public void SetPlayerId(int value) {
      hasPlayerId = true;
      playerId_ = value;
    }
    #endregion
    #region Fields
    public const int vipLevelFieldNumber = 2;
    private bool hasVipLevel;
    private int vipLevel_ = 0;
    #endregion
    
    #region Properties
      
    public bool HasVipLevel {
      get { return hasVipLevel; }
    }
    public int VipLevel {
      get { return vipLevel_; }
      set { SetVipLevel(value); }
    }
    public void SetVipLevel(int value) {
      hasVipLevel = true;
      vipLevel_ = value;
    }
    
    #endregion
  	
  #region Parsing
    
    public override int SerializedSize() {
      int memoizedSerializedSize = this.memoizedSerializedSize;
      // -1 is the not-yet-computed marker; other values are returned directly.
      if (memoizedSerializedSize != -1) return memoizedSerializedSize;
      
      int size = 0;
      if (HasPlayerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      if (HasVipLevel) {
        // PlayerId 16384 is the first value needing a three-byte varint, giving 1 + 3 bytes, and
        // VipLevel 12 adds 1 + 1, for 6 bytes in all.
        size += pb::CodedOutputStream.ComputeInt32Size(2, VipLevel);
      }
      this.memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      }
      if (HasVipLevel) {
        output.WriteInt32(2, VipLevel);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
	// _base must be a GCBroadcastVipLevel, or the cast throws.
	GCBroadcastVipLevel this_ = (GCBroadcastVipLevel)(object)_base;
      while (true) {
        // Tag 0 ends the loop at end of input, and 8 and 16 are fields 1 and 2 as varints. The
        // last value read wins.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
          
          return this_;
          case 8: {
            this_.PlayerId = input.ReadInt32();
            break;
          }
          case 16: {
            this_.VipLevel = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    #endregion
    
        private int memoizedSerializedSize = -1;

    /// <summary>
    /// No field is required, so this returns true for every state.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
  
  #endregion
}

#endregion Designer generated code
