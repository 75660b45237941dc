/*
 * Carries two optional int32 activity values, fields 1 and 2, and converts them to and from the
 * protocol buffers wire format. Setters mark presence, and only present fields are counted by
 * SerializedSize, written by WriteTo in field order, and restored by MergeFrom.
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
  public class GCRefreshGangActivity : PacketDistributed {
    #region Fields
    public const int gangActivityFieldNumber = 1;
    private bool hasGangActivity;
    private int gangActivity_ = 0;
    public bool HasGangActivity {
      get { return hasGangActivity; }
    }
    public int GangActivity {
      get { return gangActivity_; }
      set { SetGangActivity(value); }
    }
    /// <summary>
    /// Assigning through the property also comes here, so even a 0 marks the field present and gets
    /// it written.
    /// </summary>
    public void SetGangActivity(int value) {
      hasGangActivity = true;
      gangActivity_ = value;
    }
    
    public const int weekActivityFieldNumber = 2;
    private bool hasWeekActivity;
    private int weekActivity_ = 0;
    public bool HasWeekActivity {
      get { return hasWeekActivity; }
    }
    public int WeekActivity {
      get { return weekActivity_; }
      set { SetWeekActivity(value); }
    }
    public void SetWeekActivity(int value) {
      hasWeekActivity = true;
      weekActivity_ = value;
    }
    #endregion
    #region Methods
    #region Serialize
    /// <summary>
    /// Stays -1 until the first SerializedSize call, which caches the sum of the present fields.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      size = 0;
      if (HasGangActivity) {
        // For example, GangActivity 100 and WeekActivity 1000 give 1 + 1 and 1 + 2, a total of 5
        // bytes; any negative value takes 11.
        size += pb::CodedOutputStream.ComputeInt32Size(1, GangActivity);
      }
      if (HasWeekActivity) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, WeekActivity);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      // Emits exactly the fields counted in SerializedSize, in the same order.
      if (HasGangActivity) {
        output.WriteInt32(1, GangActivity);
      }
      if (HasWeekActivity) {
        output.WriteInt32(2, WeekActivity);
      }
    }
    #endregion
    #region MergeDeserializations
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        GCRefreshGangActivity _this = (GCRefreshGangActivity)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
              break;
          }
          // Tags 8 and 16 are fields 1 and 2 as varints; a later duplicate overwrites the earlier
          // value.
          case 8: {
            _this.GangActivity = input.ReadInt32();
            break;
          }
          case 16: {
            _this.WeekActivity = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion
    
    /// <summary>
    /// Both fields are optional, so no check is needed.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
