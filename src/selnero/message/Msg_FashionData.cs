/*
 * Carries three optional 32-bit integers under field numbers 1 to 3 and moves them through the
 * protocol buffer wire format. Each setter marks its field present, and SerializedSize and WriteTo
 * cover only present fields, in ascending number order. MergeFrom decodes varint tags 8, 16 and 24
 * back through the same setters until ReadTag returns 0.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages

  [global::System.Serializable]
  public class Msg_FashionData : PacketDistributed {
    #region Fields
    public const int tblIdFieldNumber = 1;
    private bool hasTblId;
    /// <summary>
    /// Unset fields keep 0 and are left out of the output. Setting 0 explicitly makes the field
    /// appear.
    /// </summary>
    private int tblId_ = 0;

    public const int gotTimeFieldNumber = 2;
    private bool hasGotTime;
    private int gotTime_ = 0;

    public const int persistTimeFieldNumber = 3;
    private bool hasPersistTime;
    private int persistTime_ = 0;

    /// <summary>
    /// Cached byte count. It is -1 until the first SerializedSize call, after which the stored
    /// value is returned as is.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion

    #region Properties
    public bool HasTblId {
      get { return hasTblId; }
    }
    public int TblId {
      get { return tblId_; }
      set { SetTblId(value); }
    }
    public void SetTblId(int value) {
      hasTblId = true;
      tblId_ = value;
    }

    public bool HasGotTime {
      get { return hasGotTime; }
    }
    public int GotTime {
      get { return gotTime_; }
      set { SetGotTime(value); }
    }
    public void SetGotTime(int value) {
      hasGotTime = true;
      gotTime_ = value;
    }

    public bool HasPersistTime {
      get { return hasPersistTime; }
    }
    public int PersistTime {
      get { return persistTime_; }
      set { SetPersistTime(value); }
    }
    public void SetPersistTime(int value) {
      hasPersistTime = true;
      persistTime_ = value;
    }
    #endregion

    #region General Methods
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasTblId) {
          // Costs one tag byte plus the value's varint length. A TblId of 300 costs 1 + 2 = 3
          // bytes, and any negative value costs 1 + 10.
          size += pb::CodedOutputStream.ComputeInt32Size(1, TblId);
        }
        if (HasGotTime) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, GotTime);
        }
        if (HasPersistTime) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, PersistTime);
        }

        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasTblId) {
        output.WriteInt32(1, TblId);
      }
      if (HasGotTime) {
        output.WriteInt32(2, GotTime);
      }
      if (HasPersistTime) {
        output.WriteInt32(3, PersistTime);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)  {
      // Writes into _base and returns it. A later occurrence of the same tag overwrites the
      // earlier value.
      Msg_FashionData _this = (Msg_FashionData)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.TblId = input.ReadInt32();
            break;
          }
          case 16: {
            _this.GotTime = input.ReadInt32();
            break;
          }
          case 24: {
            _this.PersistTime = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion

    /// <summary>
    /// Nothing is required, so validation always passes.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    
  }

  #endregion

}
#endregion Designer generated code
