/*
 * Holds a reply that carries only an optional return code, and converts it to and from
 * protocol-buffer wire format. SerializedSize counts the code only once SetRetCode has run and
 * caches the result, and MergeFrom copies tag 8 into the _base instance.
 */
using System;
using selnero;
using selnero.message;
using pb = global::Google.ProtocolBuffers;
namespace selnero.message {
  [global::System.Serializable]
  public class GCGetJieYiPersonalNameRet : PacketDistributed {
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
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// An unset code gives size 0, so an empty message serializes to no bytes. A set code costs a
    /// tag byte plus its varint.
    /// </summary>
    public override int SerializedSize() {
    	int size = memoizedSerializedSize;
    	if (size != -1) return size;
    		size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
    	memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    	selnero.message.GCGetJieYiPersonalNameRet _dest = (selnero.message.GCGetJieYiPersonalNameRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _dest;
          }
          // Tag 8 is field 1 as a varint. If it appears more than once, the last value wins.
          case 8: {
            _dest.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// No required fields exist, so this is always true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
}
