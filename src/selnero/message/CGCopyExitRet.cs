/*
 * Carries RetCode and SceneId as optional int32 protobuf fields 1 and 2 of a PacketDistributed
 * message. Setters flag presence, SerializedSize sums the encoded length of present fields and
 * caches it, WriteTo emits them in field order, and MergeFrom fills an existing instance from the
 * tags it reads.
 */
using System;
using Google.ProtocolBuffers;
namespace selnero.message{
  [global::System.Serializable]
  public class CGCopyExitRet : PacketDistributed {
        #region "Defines"
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// True only after SetRetCode, which decides whether RetCode is written at all, independent of
    /// its value.
    /// </summary>
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    } 
    private int retCode_ = 0;
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    public const int sceneIdFieldNumber = 2;
    private bool hasSceneId;
    public bool HasSceneId {
      get { return hasSceneId; }
    } 
    private int sceneId_ = 0;
    public int SceneId {
      get { return sceneId_; }
      set { SetSceneId(value); }
    }
    public void SetSceneId(int value) {
      hasSceneId = true;
      sceneId_ = value;
    }
    #endregion
    #region Serializable Methods
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        // An explicitly set RetCode = 0 still counts as 1 tag byte + 1 value byte = 2; adding
        // SceneId = 1001, a two-byte varint, gives 3 more, for a total of 5.
        size += CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasSceneId) {
        size += CodedOutputStream.ComputeInt32Size(2, SceneId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasSceneId) {
        output.WriteInt32(2, SceneId);
      }
    }
    /// <summary>
    /// Decodes into the given instance after a cast, so fields missing from the input keep their
    /// earlier values.
    /// </summary>
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      CGCopyExitRet result = (CGCopyExitRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch(tag) {
          case 0: {
            return result;
          }
          
          case 8:
          {
            result.RetCode = input.ReadInt32();
            break;
          }
          
          case 16:
          {
            result.SceneId = input.ReadInt32();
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
