/*
 * Carries three optional int32 fields, CopySceneId, IsContinue and DifficultType, as protobuf
 * fields 1 to 3 of a PacketDistributed message. Each setter flags its field as present.
 * SerializedSize totals and caches the bytes of present fields, WriteTo emits them in field-number
 * order, and MergeFrom maps tags 8, 16 and 24 back onto the properties of an existing instance
 * until the input ends.
 */
using System;
using Google.ProtocolBuffers;
namespace selnero.message{
  [global::System.Serializable]
  public class CGCreateCopyScene : PacketDistributed {
        #region "Defines"
    public const int copySceneIdFieldNumber = 1;
    private bool hasCopySceneId;
    public bool HasCopySceneId {
      get { return hasCopySceneId; }
    } 
    private int copySceneId_ = 0;
    public int CopySceneId {
      get { return copySceneId_; }
      set { SetCopySceneId(value); }
    }
    public void SetCopySceneId(int value) {
      hasCopySceneId = true;
      copySceneId_ = value;
    }
    public const int isContinueFieldNumber = 2;
    /// <summary>
    /// True only after SetIsContinue, so IsContinue is omitted from the output until assigned, even
    /// though it reads as 0 before then.
    /// </summary>
    private bool hasIsContinue;
    public bool HasIsContinue {
      get { return hasIsContinue; }
    } 
    private int isContinue_ = 0;
    public int IsContinue {
      get { return isContinue_; }
      set { SetIsContinue(value); }
    }
    public void SetIsContinue(int value) {
      hasIsContinue = true;
      isContinue_ = value;
    }
    public const int difficultTypeFieldNumber = 3;
    private bool hasDifficultType;
    public bool HasDifficultType {
      get { return hasDifficultType; }
    } 
    private int difficultType_ = 0;
    public int DifficultType {
      get { return difficultType_; }
      set { SetDifficultType(value); }
    }
    public void SetDifficultType(int value) {
      hasDifficultType = true;
      difficultType_ = value;
    }
    #endregion
    #region Serializable Methods
    /// <summary>
    /// Minus one marks the size as not yet computed; the first SerializedSize call replaces it with
    /// the total.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasCopySceneId) {
        size += CodedOutputStream.ComputeInt32Size(1, CopySceneId);
      }
      if (HasIsContinue) {
        size += CodedOutputStream.ComputeInt32Size(2, IsContinue);
      }
      if (HasDifficultType) {
        // With all three fields set to small non-negative values under 128, each costs 2 bytes, so
        // the total is 6.
        size += CodedOutputStream.ComputeInt32Size(3, DifficultType);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasCopySceneId) {
        output.WriteInt32(1, CopySceneId);
      }
      if (HasIsContinue) {
        output.WriteInt32(2, IsContinue);
      }
      if (HasDifficultType) {
        output.WriteInt32(3, DifficultType);
      }
    }
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      CGCreateCopyScene result = (CGCreateCopyScene)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch(tag) {
          case 0: {
            return result;
          }
          
          case 8:
          {
            result.CopySceneId = input.ReadInt32();
            break;
          }
          
          case 16:
          {
            result.IsContinue = input.ReadInt32();
            break;
          }
          
          // Tag 24 is (3 << 3) | 0, field 3 with the varint wire type.
          case 24:
          {
            result.DifficultType = input.ReadInt32();
            break;
          }
          
        }
      }
    }
    /// <summary>
    /// No field is required, so any mix of set and unset fields passes.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion

  }
}
