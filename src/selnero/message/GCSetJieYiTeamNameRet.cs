/*
 * Carries a return code, a name string and a 64-bit time value, each optional, and encodes or
 * decodes them as protocol buffer fields 1, 2 and 3. Presence flags set by the setters decide what
 * is sized and written. The size is cached after its first computation, and MergeFrom reads until
 * ReadTag yields 0.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCSetJieYiTeamNameRet : PacketDistributed {
    #region Fields
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public const int nameFieldNumber = 2;
    private bool hasName;
    private string name_ = "";
    public const int timeFieldNumber = 3;
    private bool hasTime;
    /// <summary>
    /// This field is 64-bit, so it is sized and written with the Int64 varint routines rather than
    /// the Int32 ones used for RetCode.
    /// </summary>
    private long time_ = 0L;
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
    public bool HasTime {
      get { return hasTime; }
    }
    public long Time {
      get { return time_; }
      set { SetTime(value); }
    }
    public void SetTime(long value) {
      hasTime = true;
      time_ = value;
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
        size += pb::CodedOutputStream.ComputeStringSize(2, Name);
      }
      if (HasTime) {
        // Int64 varints take one to ten bytes. Time 1000 needs two value bytes, so with the
        // one-byte tag the field adds 3.
        size += pb::CodedOutputStream.ComputeInt64Size(3, Time);
      }
      memoizedSerializedSize = size;
      return size;
    }
    #region Methods
    public override void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in field-number order, matching the order in which SerializedSize sums them.
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasName) {
        output.WriteString(2, Name);
      }
      if (HasTime) {
        output.WriteInt64(3, Time);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _instance) {
      GCSetJieYiTeamNameRet _instance_Builder = (GCSetJieYiTeamNameRet)_instance;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _instance;
          }
          // If a tag repeats in the input, the later value replaces the earlier one, because each
          // case simply calls the setter again.
          case 8: {
            _instance_Builder.RetCode = input.ReadInt32();
            break;
          }
          case 18: {
            _instance_Builder.Name = input.ReadString();
            break;
          }
          case 24: {
            _instance_Builder.Time = input.ReadInt64();
            break;
          }
        }
      }
    }
    /// <summary>
    /// No field is required, so the message counts as initialized whatever flags are set.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    
    #endregion
  }
  
}

#endregion Designer generated code
