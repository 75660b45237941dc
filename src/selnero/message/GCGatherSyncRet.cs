/*
 * Holds a reply of four optional scalar fields (two ints and two longs) and converts it to and
 * from the protocol buffer wire format. Each field keeps a has-flag beside its value, and only
 * setters raise it. SerializedSize and WriteTo visit the flagged fields in field-number order.
 * MergeFrom reads tags from a stream and routes each value through the matching setter on the
 * target instance.
 */
namespace selnero.message {
  [global::System.Serializable]
  public class GCGatherSyncRet : PacketDistributed {
    public const int gtypeFieldNumber = 1;
    /// <summary>
    /// Only SetGtype raises this flag, and it stays set. The flag, not the value, decides whether
    /// field 1 is written, so an explicit 0 still goes on the wire.
    /// </summary>
    private bool hasGtype;
    private int gtype_ = 0;
    
    public bool HasGtype {
      get { return hasGtype; }
    }
    public int Gtype {
      get {
        return gtype_;
      }
      set {
        SetGtype(value);
      }
    }
    
    public void SetGtype(int value) {
      hasGtype = true;
      gtype_ = value;
    }
    
    public const int paramFieldNumber = 2;
    private bool hasParam;
    private long param_ = 0L;
    
    public bool HasParam {
      get { return hasParam; }
    }
    public long Param {
      get {
        return param_;
      }
      set {
        SetParam(value);
      }
    }
    
    public void SetParam(long value) {
      hasParam = true;
      param_ = value;
    }
    
    public const int param2FieldNumber = 3;
    private bool hasParam2;
    private long param2_ = 0L;
    
    public bool HasParam2 {
      get { return hasParam2; }
    }
    public long Param2 {
      get {
        return param2_;
      }
      set {
        SetParam2(value);
      }
    }
    
    public void SetParam2(long value) {
      hasParam2 = true;
      param2_ = value;
    }
    
    public const int retCodeFieldNumber = 4;
    private bool hasRetCode;
    private int retCode_ = 0;
    
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get {
        return retCode_;
      }
      set {
        SetRetCode(value);
      }
    }
    
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    /// <summary>
    /// -1 means the size has not been computed yet; a real size is never negative. The first result
    /// is kept and returned on later calls, so all fields should be set before that first call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasGtype) {
        // A scalar costs one tag byte (field numbers up to 15) plus its varint. For example, Gtype
        // 3 adds 1 + 1 = 2 bytes, and Param 300 adds 1 + 2 = 3 bytes, because 300 needs two 7-bit
        // groups.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Gtype);
      }
      if (HasParam) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, Param);
      }
      if (HasParam2) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(3, Param2);
      }
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasGtype) {
        output.WriteInt32(1, Gtype);
      }
      if (HasParam) {
        output.WriteInt64(2, Param);
      }
      if (HasParam2) {
        output.WriteInt64(3, Param2);
      }
      if (HasRetCode) {
        output.WriteInt32(4, RetCode);
      }
    }

    /// <summary>
    /// Fills the instance passed in as _base rather than this one, and the cast throws if it is
    /// another packet type. A field that appears twice keeps its last value.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input,PacketDistributed _base) {
		GCGatherSyncRet __base = (GCGatherSyncRet) _base;
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            // ReadTag returns 0 once the input is exhausted, which ends the loop and returns the
            // filled instance.
            case 0: {
              return __base;
            }
            default: {
              break;
            }
            // A tag is the field number times 8 plus the wire type, here 0 for varints. So 8, 16,
            // 24 and 32 select fields 1 to 4.
            case 8: {
              __base.Gtype = input.ReadInt32();
              break;
            }
            case 16: {
              __base.Param = input.ReadInt64();
              break;
            }
            case 24: {
              __base.Param2 = input.ReadInt64();
              break;
            }
            case 32: {
              __base.RetCode = input.ReadInt32();
              break;
            }
          }
        }
      
    }

	/// <summary>
	/// There are no nested messages or required fields to check, so every state counts as complete.
	/// </summary>
	public override bool IsInitialized() {
		return true;
    }  
  }
  
}
