/*
 * Holds a message with two optional integers, PlayerId and SoulId, and converts it to and from
 * protocol buffer wire format. Each setter records a presence flag, and SerializedSize and WriteTo
 * include only flagged fields, in order 1 then 2. SerializedSize caches its total for later calls,
 * and MergeFrom decodes into the instance passed as _base until the input ends.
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
  public class GCBroadcastActiveSoul : PacketDistributed {
    #region Constructors and field initializers

    public GCBroadcastActiveSoul() { }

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
    /// Marks the field present even when the value is 0.
    /// </summary>
    public void SetPlayerId(int value) {
      hasPlayerId = true;
      playerId_ = value;
    }
    #endregion
    #region Fields
    public const int soulIdFieldNumber = 2;
    private bool hasSoulId;
    private int soulId_ = 0;
    #endregion
    
    #region Properties
      
    public bool HasSoulId {
      get { return hasSoulId; }
    }
    public int SoulId {
      get { return soulId_; }
      set { SetSoulId(value); }
    }
    public void SetSoulId(int value) {
      hasSoulId = true;
      soulId_ = value;
    }
    
    #endregion
  	
  #region Parsing
    
    public override int SerializedSize() {
      int memoizedSerializedSize = this.memoizedSerializedSize;
      // -1 means the size is not computed yet; otherwise the stored total is reused.
      if (memoizedSerializedSize != -1) return memoizedSerializedSize;
      
      int size = 0;
      if (HasPlayerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      if (HasSoulId) {
        // PlayerId 200000 needs a three-byte varint, so with SoulId 3 the total is (1 + 3) + (1 +
        // 1) = 6 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(2, SoulId);
      }
      this.memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      }
      if (HasSoulId) {
        output.WriteInt32(2, SoulId);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
	// _base must be a GCBroadcastActiveSoul, or the cast throws.
	GCBroadcastActiveSoul this_ = (GCBroadcastActiveSoul)(object)_base;
      while (true) {
        // Tag 0 is end of input, and 8 and 16 are fields 1 and 2 as varints. A repeated field
        // overwrites the earlier value.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
          
          return this_;
          case 8: {
            this_.PlayerId = input.ReadInt32();
            break;
          }
          case 16: {
            this_.SoulId = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    #endregion
    
        private int memoizedSerializedSize = -1;

    /// <summary>
    /// No field is required, so the answer never depends on the state.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
  
  #endregion
}

#endregion Designer generated code
