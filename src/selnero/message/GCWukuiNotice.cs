/*
 * Holds a notice with an optional int32 Id as field 1 and an optional string Parms as field 2, in
 * the protocol buffers wire format. Each setter raises a presence flag. Only flagged fields are
 * sized and written. MergeFrom reads tags until the stream yields 0 and stores values through the
 * setters. The computed size is cached in memoizedSerializedSize.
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
  public class GCWukuiNotice : PacketDistributed {
    #region Construction
    public GCWukuiNotice() {}
    #endregion
    #region Fields
    private int id_ = 0;
    /// <summary>
    /// Empty by default and not sent until SetParms raises its flag.
    /// </summary>
    private string parms_ = "";
    #endregion
    #region Standard message methods
    /// <summary>
    /// -1 means not yet computed; any other value short-circuits SerializedSize.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
      }
      if (HasParms) {
        // Counted in UTF-8 bytes: Parms "a,b" costs 1 tag + 1 length + 3 = 5 bytes.
        size += pb::CodedOutputStream.ComputeStringSize(2, Parms);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();

      if (HasId) {
        output.WriteInt32(1, Id);
      }
      if (HasParms) {
        output.WriteString(2, Parms);
      }
    }
    
    #endregion
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCWukuiNotice self=(GCWukuiNotice)_base;
      while (true) {
        uint tag = input.ReadTag();
        // Tag 8 is field 1 as a varint and tag 18 is field 2 as a length-delimited string.
        switch (tag) {
          case 0: {
            return self;
          }
          default: {
            break;
          }
          case 8: {
            self.Id = input.ReadInt32();
            break;
          }
          case 18: {
            self.Parms = input.ReadString();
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
    public const int idFieldNumber = 1;
    private bool hasId;
    public bool HasId {
      get { return hasId; }
    }
    public int Id {
      get { return id_; }
      set { SetId(value); }
    }
    public void SetId(int value) {
      hasId = true;
      id_ = value;
    }
    public const int parmsFieldNumber = 2;
    private bool hasParms;
    public bool HasParms {
      get { return hasParms; }
    }
    public string Parms {
      get { return parms_; }
      set { SetParms(value); }
    }
    /// <summary>
    /// Any string, empty included, raises hasParms, so it is written with its length.
    /// </summary>
    public void SetParms(string value) {
      hasParms = true;
      parms_ = value;
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
