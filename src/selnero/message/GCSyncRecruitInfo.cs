/*
 * Holds three optional int32 values, CopyId, StartLv and EndLv, and converts them to and from
 * protocol buffer wire bytes as field numbers 1 to 3. Each setter records presence in a flag.
 * SerializedSize counts only the flagged fields and caches the total, and WriteTo emits those same
 * fields in field-number order. MergeFrom reads tags until the input ends, overwriting fields on
 * the instance it is given. Set every field before the first SerializedSize or WriteTo call,
 * because the cached size is kept from then on.
 */
using System;
using System.Xml.Serialization;
using Google.ProtocolBuffers;


namespace selnero.message
{
  [Serializable]
  public class GCSyncRecruitInfo : PacketDistributed {
    
    /// <summary>
    /// Field numbers are the protobuf tag numbers; MergeFrom's case labels are these shifted left
    /// three bits, so field 1 becomes 8.
    /// </summary>
    public const int copyIdFieldNumber = 1;
    private int copyId_ = 0;
    private bool hasCopyId;
    public bool HasCopyId {
      get { return hasCopyId; }
    }
    public int CopyId {
      get { return copyId_; }
      set { SetCopyId(value); }
    }
    /// <summary>
    /// Any value, even 0, marks the field present, so a 0 is still written rather than left out.
    /// </summary>
    public void SetCopyId(int value) {
      hasCopyId = true;
      copyId_ = value;
    }
    
    public const int startLvFieldNumber = 2;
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
    
    public const int endLvFieldNumber = 3;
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
    
    /// <summary>
    /// -1 means not yet computed; a real size is never negative, so it cannot collide with this
    /// marker.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasCopyId) {
        // Example: CopyId 300 takes a one-byte tag plus a two-byte varint, 3 bytes. A negative
        // value is sign-extended to a ten-byte varint, 11 bytes in total.
        size += CodedOutputStream.ComputeInt32Size(1, CopyId);
      }
      if (HasStartLv) {
        size += CodedOutputStream.ComputeInt32Size(2, StartLv);
      }
      if (HasEndLv) {
        size += CodedOutputStream.ComputeInt32Size(3, EndLv);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(CodedOutputStream output) {
      // Called so that the size cache is filled; the returned value is not read in this method.
      int size = SerializedSize();
      if (HasCopyId) {
        output.WriteInt32(1, CopyId);
      }
      if (HasStartLv) {
        output.WriteInt32(2, StartLv);
      }
      if (HasEndLv) {
        output.WriteInt32(3, EndLv);
      }
    }
    
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      GCSyncRecruitInfo retVal = (GCSyncRecruitInfo)_base;
      while (true) {
        switch (input.ReadTag()) {
          // ReadTag yields 0 at the end of input, which ends the loop and returns the same
          // instance that was passed in as _base.
          case 0: {
            return retVal;
          }
          // 8 is field 1 with wire type 0 (varint); if field 1 appears again it overwrites the
          // earlier value, so the last one wins.
          case 8: {
            retVal.CopyId = (int)input.ReadInt32();
            break;
          }
          case 16: {
            retVal.StartLv = (int)input.ReadInt32();
            break;
          }
          case 24: {
            retVal.EndLv = (int)input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// No field is required, so an instance counts as complete even with no flags set.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
}
