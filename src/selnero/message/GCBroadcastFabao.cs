/*
 * Holds a message with two optional integers, PlayerId and FabaoId, and converts it to and from
 * protocol buffer wire format. Setters raise a presence flag, and SerializedSize and WriteTo skip
 * any field whose flag is still false, writing field 1 before field 2. SerializedSize keeps its
 * result in memoizedSerializedSize, and MergeFrom reads into the instance passed as _base until
 * the input ends.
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
  public class GCBroadcastFabao : PacketDistributed {
    #region Constructors and field initializers

    public GCBroadcastFabao() { }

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
    /// Raises the flag for any value, so 0 is still encoded.
    /// </summary>
    public void SetPlayerId(int value) {
      hasPlayerId = true;
      playerId_ = value;
    }
    #endregion
    #region Fields
    public const int fabaoIdFieldNumber = 2;
    private bool hasFabaoId;
    private int fabaoId_ = 0;
    #endregion
    
    #region Properties
      
    public bool HasFabaoId {
      get { return hasFabaoId; }
    }
    public int FabaoId {
      get { return fabaoId_; }
      set { SetFabaoId(value); }
    }
    public void SetFabaoId(int value) {
      hasFabaoId = true;
      fabaoId_ = value;
    }
    
    #endregion
  	
  #region Parsing
    
    public override int SerializedSize() {
      int memoizedSerializedSize = this.memoizedSerializedSize;
      // The -1 sentinel forces computation on the first call only.
      if (memoizedSerializedSize != -1) return memoizedSerializedSize;
      
      int size = 0;
      if (HasPlayerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      if (HasFabaoId) {
        // PlayerId 1 takes 1 + 1 bytes and FabaoId 128 takes 1 + 2, because 128 no longer fits in
        // seven bits, for 5 bytes in all.
        size += pb::CodedOutputStream.ComputeInt32Size(2, FabaoId);
      }
      this.memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      }
      if (HasFabaoId) {
        output.WriteInt32(2, FabaoId);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
	// _base must be a GCBroadcastFabao, or the cast throws.
	GCBroadcastFabao this_ = (GCBroadcastFabao)(object)_base;
      while (true) {
        // ReadTag gives 0 at end of input, and 8 and 16 are fields 1 and 2 as varints. A later
        // value replaces an earlier one.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
          
          return this_;
          case 8: {
            this_.PlayerId = input.ReadInt32();
            break;
          }
          case 16: {
            this_.FabaoId = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    #endregion
    
        private int memoizedSerializedSize = -1;

    /// <summary>
    /// No field is required, so this always succeeds.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
  
  #endregion
}

#endregion Designer generated code
