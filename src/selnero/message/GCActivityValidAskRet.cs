/*
 * Carries two repeated lists: activity types stored as Enum_Activity_Valid_Type under field 1, and
 * int return codes under field 2. Each element is encoded as its own tag plus an int32 varint.
 * Callers read the lists through read-only views and append with AddActivityType and AddRetCode.
 * SerializedSize sums element varints plus one tag byte each, and WriteTo emits field 1 entries
 * before field 2 entries. MergeFrom appends one element per matching tag, so the lists grow in
 * input order.
 */
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;

namespace selnero.message {
  [System.Serializable]
  public class GCActivityValidAskRet : PacketDistributed {
    #region Nested classes
    #region Metadata
    #endregion
    #endregion

    #region Fields
    public const int activityTypeFieldNumber = 1;
    /// <summary>
    /// Backing list for field 1: values are held as the enum but travel on the wire as int32.
    /// </summary>
    private PopsicleList<Enum_Activity_Valid_Type> activityType_ = new PopsicleList<Enum_Activity_Valid_Type>();
    public const int retCodeFieldNumber = 2;
    private PopsicleList<int> retCode_ = new PopsicleList<int>();
    #endregion

    #region Properties
    public IList<Enum_Activity_Valid_Type> activityTypeList {
      // Hands out a read-only view, and additions go through AddActivityType.
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(activityType_); }
    }
    public int activityTypeCount {
      get { return activityType_.Count; }
    }
    public Enum_Activity_Valid_Type GetActivityType(int index) {
      // Index access goes straight to the backing list, so an out-of-range index throws.
      return activityType_[index];
    }
    public void AddActivityType(Enum_Activity_Valid_Type value) {
      activityType_.Add(value);
    }

    public IList<int> retCodeList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(retCode_); }
    }
    public int retCodeCount {
      get { return retCode_.Count; }
    }
    public int GetRetCode(int index) {
      return retCode_[index];
    }
    public void AddRetCode(int value) {
      retCode_.Add(value);
    }
    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        {
          int dataSize = 0;
          foreach (Enum_Activity_Valid_Type element in activityTypeList) {
            // The enum is sized as its int value, so a negative member value would take ten bytes.
            dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag((int) element);
          }
          size += dataSize;
          // Each element carries its own one-byte tag, since field numbers 1 and 2 fit in one tag
          // byte, e.g. return codes {5, 300} give 1 + 2 data bytes plus 2 tag bytes = 5.
          size += 1 * activityType_.Count;
        }
        {
          int dataSize = 0;
          foreach (int element in retCodeList) {
            dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          size += 1 * retCode_.Count;
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      // An empty list writes nothing, which matches the zero bytes SerializedSize counts for it.
      if (activityType_.Count > 0) {
        foreach (Enum_Activity_Valid_Type element in activityTypeList) {
          // Each element is written as tag 8 followed by its varint, matching the per-element tag
          // byte counted in SerializedSize.
          output.WriteInt32(1, (int) element);
        }
      }
      if (retCode_.Count > 0) {
        foreach (int element in retCodeList) {
          output.WriteInt32(2, element);
        }
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, 
                                                PacketDistributed _base) {
      GCActivityValidAskRet resultBase = (GCActivityValidAskRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return resultBase;
          }
          default: {
            break;
          }
          case 8: {
            // The cast accepts any int read from the wire, including values that match no named
            // enum member.
            resultBase.AddActivityType((Enum_Activity_Valid_Type)input.ReadInt32());
            break;
          }
          case 16: {
            // Tag 16 is field 2 with wire type 0 (varint), and every occurrence appends, so
            // duplicates are kept.
            resultBase.AddRetCode(input.ReadInt32());
            break;
          }
        }
      }
    }
    #region MessageLite methods
    public override bool IsInitialized() {
        return true;
    }
    #endregion
    private int memoizedSerializedSize = -1;
} // End of Class GCActivityValidAskRet
} // End of Namespace
