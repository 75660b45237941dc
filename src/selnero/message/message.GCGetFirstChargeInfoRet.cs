/*
 * Holds a reply made of a return code and a repeated list of int statuses, and converts it to and
 * from protocol-buffer wire format. The return code is written only after SetRetCode has raised
 * its flag. Each status is written as a separate field-2 varint. SerializedSize caches its total,
 * and MergeFrom appends every status it reads to the _base instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using selnero;
using selnero.message;
using pb = global::Google.ProtocolBuffers;
namespace selnero.message {
  [global::System.Serializable]
  public class GCGetFirstChargeInfoRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public bool HasRetCode {
      get {
        return hasRetCode;
      }
    }
    public int RetCode {
      get {
        return retCode_;
      }
      set {
        SetRetCode(value);
      }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    public const int statusFieldNumber = 2;
    /// <summary>
    /// Has no has-flag. The list's count alone decides whether field 2 appears.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<int> status_ = new Google.ProtocolBuffers.Collections.PopsicleList<int>();
    public IList<int> statusList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(status_); }
    }
    public int statusCount {
      get { return status_.Count; }
    }
    public int GetStatus(int index) {
      return status_[index];
    }
    public void AddStatus(int value) {
      status_.Add(value);
    }
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
    	int size = memoizedSerializedSize;
    	if (size != -1) return size;
    		size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      {
        int dataSize = 0;
        foreach (int element in statusList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // One tag byte per entry, since field 2's tag is a single byte. For example, statuses 0, 1
        // and 2 take 1 byte each plus 3 tag bytes, for a total of 6.
        size += 1 * status_.Count;
      }
    	memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      // Each status gets its own tag, so the output matches the per-entry tag counted in
      // SerializedSize.
      if (status_.Count > 0) {
        foreach (int element in statusList) {
          output.WriteInt32(2, element);
        }
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    	selnero.message.GCGetFirstChargeInfoRet _dest = (selnero.message.GCGetFirstChargeInfoRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _dest;
          }
          case 8: {
            _dest.RetCode = input.ReadInt32();
            break;
          }
          // Tag 16 is field 2 as a varint. Every occurrence appends, so merging into a filled
          // instance adds to the existing statuses.
          case 16: {
            _dest.AddStatus(input.ReadInt32());
    				break;
          }
        }
      }
    }
    /// <summary>
    /// No required fields and no nested messages, so this always returns true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
}
