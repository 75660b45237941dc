/*
 * Carries four optional 32-bit integers (an object id, object type, status and modified value)
 * plus a repeated list of status data integers, as protocol buffer fields 1 to 5. The scalars use
 * has-flags like the other messages. The list has no flag and is present whenever it holds
 * elements. Each list element is encoded as its own tagged varint, so SerializedSize, WriteTo and
 * MergeFrom all treat field 5 one element at a time.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCStatusChanged : PacketDistributed {
    #region Fields
    public const int objIdFieldNumber = 1;
    private bool hasObjId;
    private int objId_ = 0;
    public const int objTypeFieldNumber = 2;
    private bool hasObjType;
    private int objType_ = 0;
    public const int statusFieldNumber = 3;
    private bool hasStatus;
    private int status_ = 0;
    public const int modifiedFieldNumber = 4;
    private bool hasModified;
    private int modified_ = 0;
    public const int statusDataFieldNumber = 5;
    /// <summary>
    /// Repeated field 5. New instances start with an empty list, and elements are added only
    /// through AddStatusData.
    /// </summary>
    private pbc::PopsicleList<int> statusData_ = new pbc::PopsicleList<int>();
    private int memoizedSerializedSize = -1;
    #endregion
    #region Properties
    public bool HasObjId {
      get { return hasObjId; }
    }
    public int ObjId {
      get { return objId_; }
      set { SetObjId(value); }
    }
    public void SetObjId(int value) {
      hasObjId = true;
      objId_ = value;
    }
    public bool HasObjType {
      get { return hasObjType; }
    }
    public int ObjType {
      get { return objType_; }
      set { SetObjType(value); }
    }
    public void SetObjType(int value) {
      hasObjType = true;
      objType_ = value;
    }
    public bool HasStatus {
      get { return hasStatus; }
    }
    public int Status {
      get { return status_; }
      set { SetStatus(value); }
    }
    public void SetStatus(int value) {
      hasStatus = true;
      status_ = value;
    }
    public bool HasModified {
      get { return hasModified; }
    }
    public int Modified {
      get { return modified_; }
      set { SetModified(value); }
    }
    public void SetModified(int value) {
      hasModified = true;
      modified_ = value;
    }
    
    public int statusDataCount {
      get { return statusData_.Count; }
    }
    /// <summary>
    /// Returns a read-only view, so callers must use AddStatusData to append.
    /// </summary>
    public scg::IList<int> statusDataList {
      get { return pbc::Lists.AsReadOnly(statusData_); }
    }
    /// <summary>
    /// index must be in the range 0 to statusDataCount - 1.
    /// </summary>
    public int GetStatusData(int index) {
      return statusData_[index];
    }
    public void AddStatusData(int value) {
      statusData_.Add(value);
    }
    #endregion
    
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasObjId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ObjId);
      }
      if (HasObjType) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, ObjType);
      }
      if (HasStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Status);
      }
      if (HasModified) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, Modified);
      }
      {
        // Elements are not packed: each costs its own tag plus varint. For [1, 300] the data sizes
        // are 1 + 2 = 3 and the tags add 2, giving 5 bytes.
        int dataSize = 0;
        foreach (int element in statusDataList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Field 5's tag (40) fits in one byte, hence one extra byte per element. An empty list
        // adds 0.
        size += 1 * statusData_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }
    #region Methods
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasObjId) {
        output.WriteInt32(1, ObjId);
      }
      if (HasObjType) {
        output.WriteInt32(2, ObjType);
      }
      if (HasStatus) {
        output.WriteInt32(3, Status);
      }
      if (HasModified) {
        output.WriteInt32(4, Modified);
      }
      // An empty list writes nothing. Otherwise each element goes out with tag 5, matching the
      // per-element sizing above.
      if (statusData_.Count > 0) {
        foreach (int element in statusDataList) {
          output.WriteInt32(5, element);
        }
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _instance) {
      GCStatusChanged _instance_Builder = (GCStatusChanged)_instance;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _instance;
          }
          case 8: {
            _instance_Builder.ObjId = input.ReadInt32();
            break;
          }
          case 16: {
            _instance_Builder.ObjType = input.ReadInt32();
            break;
          }
          case 24: {
            _instance_Builder.Status = input.ReadInt32();
            break;
          }
          case 32: {
            _instance_Builder.Modified = input.ReadInt32();
            break;
          }
          case 40: {
            // Each tag 40 appends one element, so merging into an instance that already holds data
            // extends its list rather than replacing it.
            _instance_Builder.AddStatusData(input.ReadInt32());
            break;
          }
        }
      }
    }
    /// <summary>
    /// No field is required, so this reports true for any contents.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    
    #endregion
  }
  
}

#endregion Designer generated code
