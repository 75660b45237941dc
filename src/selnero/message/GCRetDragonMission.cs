/*
 * Encodes two optional int32 fields, RetCode in field 1 and MissionId in field 2, in the protobuf
 * wire format. Each field is written only after its setter has run. MergeFrom decodes tags 8 and
 * 16 into the passed instance until the stream yields tag 0.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [System.Serializable]
  public class GCRetDragonMission : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    /// <summary>
    /// Setting any value, including 0, marks the field present so that it is encoded.
    /// </summary>
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    public const int missionIdFieldNumber = 2;
    private bool hasMissionId;
    public bool HasMissionId {
      get { return hasMissionId; }
    }
    public int MissionId {
      get { return missionId_; }
      set { SetMissionId(value); }
    }
    public void SetMissionId(int value) {
      hasMissionId = true;
      missionId_ = value;
    }

    private int retCode_ = 0;
    private int missionId_ = 0;
    /// <summary>
    /// -1 means not yet computed; the first total from SerializedSize is kept for later calls.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasMissionId) {
        // A value of 7 in field 2 adds 1 tag byte + 1 value byte = 2.
        size += pb::CodedOutputStream.ComputeInt32Size(2, MissionId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasMissionId) {
        output.WriteInt32(2, MissionId);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRetDragonMission _pb_base = (GCRetDragonMission)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // ReadTag returns 0 at the end of the input, which ends the loop and returns the filled
          // instance.
          case 0: {
            return _pb_base;
          }
          case 8: {
            _pb_base.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _pb_base.MissionId = input.ReadInt32();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      return true;
    }
}}
