/*
 * Models a reply with RetCode, MissionId and an ActivityType drawn from Enum_GangMenuType, all
 * optional, as a PacketDistributed protobuf message. The enum travels on the wire as its int32
 * value: it is cast to int when sized and written, and cast back when read. Has-flags raised by
 * the setters decide which fields are sized and written, and the computed size is cached on first
 * use.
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
  public class GCRetGangActivityTask : PacketDistributed {
    #region Isolated symbols

    #endregion

    #region Fields

    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;

    public const int missionIdFieldNumber = 2;
    private bool hasMissionId;
    private int missionId_ = 0;

    public const int activityTypeFieldNumber = 3;
    private bool hasActivityType;
    /// <summary>
    /// Defaults to the enum's zero value. It is written only after SetActivityType or the property
    /// setter has raised hasActivityType.
    /// </summary>
    private global::selnero.message.Enum_GangMenuType activityType_ = default(global::selnero.message.Enum_GangMenuType);

    #endregion

    #region Properties

    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }

    public bool HasMissionId {
      get { return hasMissionId; }
    }
    public int MissionId {
      get { return missionId_; }
      set { SetMissionId(value); }
    }

    public bool HasActivityType {
      get { return hasActivityType; }
    }
    public global::selnero.message.Enum_GangMenuType ActivityType {
      get { return activityType_; }
      set { SetActivityType(value); }
    }

    #endregion

    #region Methods

    #region Properties

    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    public void SetMissionId(int value) {
      hasMissionId = true;
      missionId_ = value;
    }

    public void SetActivityType(global::selnero.message.Enum_GangMenuType value) {
      hasActivityType = true;
      activityType_ = value;
    }

    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasRetCode) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
        if (HasMissionId) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, MissionId);
        }
        if (HasActivityType) {
          // The enum is sized as its underlying int. Example: an ActivityType of 2 costs 1 tag
          // byte plus 1 varint byte.
          size += pb::CodedOutputStream.ComputeInt32Size(3, (int) ActivityType);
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
      if (HasActivityType) {
        output.WriteInt32(3, (int) ActivityType);
      }
    }
      
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    GCRetGangActivityTask _mergeTo_ = (GCRetGangActivityTask) _base; 
      
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              case 8: {
                _mergeTo_.RetCode = input.ReadInt32();
                break;
                }
              case 16: {
                _mergeTo_.MissionId = input.ReadInt32();
                break;
                }
              // The int read from input is cast directly to Enum_GangMenuType without checking it
              // against the declared members, so a number with no named member is kept as it is.
              case 24: {
                    _mergeTo_.ActivityType = (global::selnero.message.Enum_GangMenuType)input.ReadInt32();
                    
                break;
                }
          }
        }
        
      
      return _mergeTo_;
    }

    /// <summary>
    /// Always true, since no field here is required.
    /// </summary>
    public override bool IsInitialized() {
        return true;
    }
    private int memoizedSerializedSize = -1;

    #endregion

  }

  #endregion
}
#pragma warning restore 1591, 0612
#endregion
