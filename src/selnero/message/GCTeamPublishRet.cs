/*
 * Carries a result code plus a CopyId and a level range, StartLv to EndLv, as four optional int32
 * protocol buffer fields numbered 1 to 4. Setters flag a field as present. SerializedSize sums the
 * encoded size of the flagged fields once and caches it, and WriteTo emits them in field order.
 * MergeFrom decodes tags into the passed instance until the input ends. CopyId is field 2 here but
 * field 1 in GCSyncRecruitInfo, so the two encodings cannot be read as each other.
 */
using System;
using System.Xml.Serialization;
using Google.ProtocolBuffers;


namespace selnero.message
{
  [Serializable]
  public class GCTeamPublishRet : PacketDistributed {
    
    /// <summary>
    /// RetCode takes field 1, which shifts CopyId, StartLv and EndLv to 2, 3 and 4.
    /// </summary>
    public const int retCodeFieldNumber = 1;
    private int retCode_ = 0;
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    /// <summary>
    /// HasRetCode stays false on a fresh instance until a value is set or decoded.
    /// </summary>
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    public const int copyIdFieldNumber = 2;
    private int copyId_ = 0;
    private bool hasCopyId;
    public bool HasCopyId {
      get { return hasCopyId; }
    }
    public int CopyId {
      get { return copyId_; }
      set { SetCopyId(value); }
    }
    public void SetCopyId(int value) {
      hasCopyId = true;
      copyId_ = value;
    }
    
    public const int startLvFieldNumber = 3;
    private int startLv_ = 0;
    private bool hasStartLv;
    public bool HasStartLv {
      get { return hasStartLv; }
    }
    public int StartLv {
      get { return startLv_; }
      set { SetStartLv(value); }
    }
    public void SetStartLv(int value) {
      hasStartLv = true;
      startLv_ = value;
    }
    
    public const int endLvFieldNumber = 4;
    private int endLv_ = 0;
    private bool hasEndLv;
    public bool HasEndLv {
      get { return hasEndLv; }
    }
    public int EndLv {
      get { return endLv_; }
      set { SetEndLv(value); }
    }
    public void SetEndLv(int value) {
      hasEndLv = true;
      endLv_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      // Returns the first computed size; the setters do not clear this cache.
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        // Tags for fields 1 to 15 fit in one byte, so RetCode 0 costs 2 bytes. RetCode -1 costs
        // 11, because negative int32 values are written as ten-byte varints.
        size += CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasCopyId) {
        size += CodedOutputStream.ComputeInt32Size(2, CopyId);
      }
      if (HasStartLv) {
        size += CodedOutputStream.ComputeInt32Size(3, StartLv);
      }
      if (HasEndLv) {
        size += CodedOutputStream.ComputeInt32Size(4, EndLv);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(CodedOutputStream output) {
      // Fills the size cache; the local is not used further.
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasCopyId) {
        output.WriteInt32(2, CopyId);
      }
      if (HasStartLv) {
        output.WriteInt32(3, StartLv);
      }
      if (HasEndLv) {
        output.WriteInt32(4, EndLv);
      }
    }
    
    /// <summary>
    /// Casts _base to this type, so passing another message type throws InvalidCastException.
    /// </summary>
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      GCTeamPublishRet retVal = (GCTeamPublishRet)_base;
      while (true) {
        switch (input.ReadTag()) {
          case 0: {
            return retVal;
          }
          case 8: {
            retVal.RetCode = (int)input.ReadInt32();
            break;
          }
          case 16: {
            retVal.CopyId = (int)input.ReadInt32();
            break;
          }
          case 24: {
            retVal.StartLv = (int)input.ReadInt32();
            break;
          }
          // 32 is field 4 as a varint: 4 << 3 | 0.
          case 32: {
            retVal.EndLv = (int)input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// All fields are optional scalars, so nothing can be missing.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
}
