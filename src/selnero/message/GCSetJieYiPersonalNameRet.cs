/*
 * Carries an optional 32-bit return code and an optional name string, with protocol buffer sizing,
 * writing and reading that cover only fields whose has-flag is set. MergeFrom fills the instance
 * it is given through the setters and returns that same instance when the input ends.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCSetJieYiPersonalNameRet : PacketDistributed {
    #region Fields
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public const int nameFieldNumber = 2;
    private bool hasName;
    /// <summary>
    /// Starts empty with hasName false, so an untouched name is neither sized nor written. SetName
    /// with an empty string still marks it present.
    /// </summary>
    private string name_ = "";
    private int memoizedSerializedSize = -1;
    #endregion
    #region Properties
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    public bool HasName {
      get { return hasName; }
    }
    public string Name {
      get { return name_; }
      set { SetName(value); }
    }
    public void SetName(string value) {
      hasName = true;
      name_ = value;
    }
    
    #endregion
    
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasName) {
        // A string costs a tag, a varint length prefix and its UTF-8 bytes. Name "abc" gives 1 + 1
        // + 3 = 5 bytes.
        size += pb::CodedOutputStream.ComputeStringSize(2, Name);
      }
      memoizedSerializedSize = size;
      return size;
    }
    #region Methods
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasName) {
        output.WriteString(2, Name);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _instance) {
      // The cast requires the passed packet to be this type and throws otherwise.
      GCSetJieYiPersonalNameRet _instance_Builder = (GCSetJieYiPersonalNameRet)_instance;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _instance;
          }
          case 8: {
            _instance_Builder.RetCode = input.ReadInt32();
            break;
          }
          // 18 is field 2 with wire type 2 (length-delimited), unlike the varint tags 8, 16 and 24
          // used for integers.
          case 18: {
            _instance_Builder.Name = input.ReadString();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
    
    #endregion
  }
  
}

#endregion Designer generated code
