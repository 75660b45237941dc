/*
 * Pairs a CopySceneId with a TodayNum count as two optional int32 protocol buffer fields;
 * GCTeamCopySceneRet nests a list of these. Setters flag presence, SerializedSize caches the size
 * of the flagged fields, and WriteTo emits field 1 then field 2. MergeFrom reads tags into the
 * given instance until the input ends.
 */
using System;
using System.Xml.Serialization;
using Google.ProtocolBuffers;


namespace selnero.message
{
  [Serializable]
  public class Msg_TeamCopySenceInfo : PacketDistributed {
    
    public const int copySceneIdFieldNumber = 1;
    private int copySceneId_ = 0;
    private bool hasCopySceneId;
    public bool HasCopySceneId {
      get { return hasCopySceneId; }
    }
    public int CopySceneId {
      get { return copySceneId_; }
      set { SetCopySceneId(value); }
    }
    public void SetCopySceneId(int value) {
      hasCopySceneId = true;
      copySceneId_ = value;
    }
    
    public const int todayNumFieldNumber = 2;
    private int todayNum_ = 0;
    private bool hasTodayNum;
    public bool HasTodayNum {
      get { return hasTodayNum; }
    }
    public int TodayNum {
      get { return todayNum_; }
      set { SetTodayNum(value); }
    }
    /// <summary>
    /// Flags presence even for 0, so a count of zero is still sent.
    /// </summary>
    public void SetTodayNum(int value) {
      hasTodayNum = true;
      todayNum_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      // Once cached, the size is reused; GCTeamCopySceneRet uses it as this entry's length prefix.
      if (size != -1) return size;
      
      size = 0;
      if (HasCopySceneId) {
        size += CodedOutputStream.ComputeInt32Size(1, CopySceneId);
      }
      if (HasTodayNum) {
        // Two set fields with values from 0 to 127 take 2 bytes each, 4 in total.
        size += CodedOutputStream.ComputeInt32Size(2, TodayNum);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasCopySceneId) {
        output.WriteInt32(1, CopySceneId);
      }
      if (HasTodayNum) {
        output.WriteInt32(2, TodayNum);
      }
    }
    
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      Msg_TeamCopySenceInfo retVal = (Msg_TeamCopySenceInfo)_base;
      while (true) {
        switch (input.ReadTag()) {
          case 0: {
            return retVal;
          }
          // 8 and 16 are fields 1 and 2 as varints.
          case 8: {
            retVal.CopySceneId = (int)input.ReadInt32();
            break;
          }
          case 16: {
            retVal.TodayNum = (int)input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// Always true, so this type never makes GCTeamCopySceneRet.IsInitialized return false.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
}
