/*
 * Holds a message with two optional integers, PlayerId and TemplateId, and converts it to and from
 * protocol buffer wire format. Each setter raises a presence flag, and SerializedSize and WriteTo
 * include only flagged fields, field 1 before field 2. SerializedSize caches its result after the
 * first call, and MergeFrom fills the instance passed as _base until the input ends.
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
  public class GCBroadcastWing : PacketDistributed {
    #region Constructors and field initializers

    public GCBroadcastWing() { }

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
    /// Raises the flag for any value, 0 included.
    /// </summary>
    public void SetPlayerId(int value) {
      hasPlayerId = true;
      playerId_ = value;
    }
    #endregion
    #region Fields
    public const int templateIdFieldNumber = 2;
    private bool hasTemplateId;
    private int templateId_ = 0;
    #endregion
    
    #region Properties
      
    public bool HasTemplateId {
      get { return hasTemplateId; }
    }
    public int TemplateId {
      get { return templateId_; }
      set { SetTemplateId(value); }
    }
    public void SetTemplateId(int value) {
      hasTemplateId = true;
      templateId_ = value;
    }
    
    #endregion
  	
  #region Parsing
    
    public override int SerializedSize() {
      int memoizedSerializedSize = this.memoizedSerializedSize;
      // Skips recomputation once the cache holds anything but -1.
      if (memoizedSerializedSize != -1) return memoizedSerializedSize;
      
      int size = 0;
      if (HasPlayerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      if (HasTemplateId) {
        // Only flagged fields count. With PlayerId unset and TemplateId 300, the size is just 1 +
        // 2 = 3 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(2, TemplateId);
      }
      this.memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      }
      if (HasTemplateId) {
        output.WriteInt32(2, TemplateId);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
	// _base must be a GCBroadcastWing, or the cast throws.
	GCBroadcastWing this_ = (GCBroadcastWing)(object)_base;
      while (true) {
        // 0 means end of input, and 8 and 16 are fields 1 and 2 as varints. A field seen twice
        // keeps the later value.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
          
          return this_;
          case 8: {
            this_.PlayerId = input.ReadInt32();
            break;
          }
          case 16: {
            this_.TemplateId = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    #endregion
    
        private int memoizedSerializedSize = -1;

    /// <summary>
    /// No required fields exist, so the check cannot fail.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
  
  #endregion
}

#endregion Designer generated code
