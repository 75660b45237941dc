/*
 * Holds a message with two optional integers, PlayerId and BeastId, and converts it to and from
 * protocol buffer wire format. Each setter flags its field present, and SerializedSize and WriteTo
 * cover only flagged fields, in order 1 then 2. SerializedSize caches the total after its first
 * call, and MergeFrom fills the instance passed as _base until the input runs out.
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
  public class GCBroadcastRide : PacketDistributed {
    #region Constructors and field initializers

    public GCBroadcastRide() { }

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
    /// Sets the presence flag even for 0, so a zero id is sent.
    /// </summary>
    public void SetPlayerId(int value) {
      hasPlayerId = true;
      playerId_ = value;
    }
    #endregion
    #region Fields
    public const int beastIdFieldNumber = 2;
    private bool hasBeastId;
    private int beastId_ = 0;
    #endregion
    
    #region Properties
      
    public bool HasBeastId {
      get { return hasBeastId; }
    }
    public int BeastId {
      get { return beastId_; }
      set { SetBeastId(value); }
    }
    public void SetBeastId(int value) {
      hasBeastId = true;
      beastId_ = value;
    }
    
    #endregion
  	
  #region Parsing
    
    public override int SerializedSize() {
      int memoizedSerializedSize = this.memoizedSerializedSize;
      // Returns the stored size unless it is still -1.
      if (memoizedSerializedSize != -1) return memoizedSerializedSize;
      
      int size = 0;
      if (HasPlayerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      if (HasBeastId) {
        // A negative int32 is sign-extended to 10 varint bytes, so PlayerId -5 takes 11 bytes and
        // BeastId 10 takes 2, for 13 in all.
        size += pb::CodedOutputStream.ComputeInt32Size(2, BeastId);
      }
      this.memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      }
      if (HasBeastId) {
        output.WriteInt32(2, BeastId);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
	// _base must be a GCBroadcastRide, or the cast throws.
	GCBroadcastRide this_ = (GCBroadcastRide)(object)_base;
      while (true) {
        // A tag of 0 means end of input, and 8 and 16 are fields 1 and 2 as varints. A repeated
        // field keeps the last value.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
          
          return this_;
          case 8: {
            this_.PlayerId = input.ReadInt32();
            break;
          }
          case 16: {
            this_.BeastId = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    #endregion
    
        private int memoizedSerializedSize = -1;

    /// <summary>
    /// Nothing is required, so every instance is initialized.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
  
  #endregion
}

#endregion Designer generated code
