/*
 * Encodes a reply made of three optional int32 fields, RetCode, ActivityType and Sort, as a
 * PacketDistributed protobuf message. The flow matches the other message classes: setters store a
 * value and raise its has-flag, and SerializedSize sums and caches the bytes for flagged fields.
 * WriteTo emits those fields in field order. MergeFrom decodes tags back through the same setters,
 * so every decoded field reads as present.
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
  public class GCRetActivityReward : PacketDistributed {
    #region Isolated symbols

    #endregion

    #region Fields

    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// All three has-flags start false, so a fresh instance serializes to zero bytes.
    /// </summary>
    private bool hasRetCode;
    private int retCode_ = 0;

    public const int activityTypeFieldNumber = 2;
    private bool hasActivityType;
    private int activityType_ = 0;

    public const int sortFieldNumber = 3;
    private bool hasSort;
    private int sort_ = 0;

    #endregion

    #region Properties

    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }

    public bool HasActivityType {
      get { return hasActivityType; }
    }
    public int ActivityType {
      get { return activityType_; }
      set { SetActivityType(value); }
    }

    public bool HasSort {
      get { return hasSort; }
    }
    public int Sort {
      get { return sort_; }
      set { SetSort(value); }
    }

    #endregion

    #region Methods

    #region Properties

    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    public void SetActivityType(int value) {
      hasActivityType = true;
      activityType_ = value;
    }

    public void SetSort(int value) {
      hasSort = true;
      sort_ = value;
    }

    #endregion

    /// <summary>
    /// Example: Sort 300 alone costs 1 tag byte and 2 varint bytes, 3 in all. The sum is stored, so
    /// later calls return it at once without rechecking the fields.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasRetCode) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
        if (HasActivityType) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, ActivityType);
        }
        if (HasSort) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, Sort);
        }

        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasActivityType) {
        output.WriteInt32(2, ActivityType);
      }
      if (HasSort) {
        output.WriteInt32(3, Sort);
      }
    }
      
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRetActivityReward _mergeTo_ = (GCRetActivityReward) _base;
      
      uint tag;
      // Every case goes through the property setter, so each decoded field gets its has-flag. A
      // field read twice keeps the last value.
      while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              case 8: {
                _mergeTo_.RetCode = input.ReadInt32();
                break;
                }
              case 16: {
                _mergeTo_.ActivityType = input.ReadInt32();
                break;
                }
              case 24: {
                _mergeTo_.Sort = input.ReadInt32();
                break;
                }
          }
        }
        
      
      return _mergeTo_;
    }

    /// <summary>
    /// No field is required, so any instance, even an empty one, counts as initialized.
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
