/*
 * Carries a stand type, a list of nested Msg_StandData entries, a repeated int32 canLike list and
 * a like count as a PacketDistributed message, and converts it to and from protocol buffer wire
 * format. Scalars have presence flags set by their setters, and lists grow through Add methods
 * behind read-only views. SerializedSize caches the total length, counting each nested entry with
 * its tag and length prefix. WriteTo emits fields 1 to 4 in order, and MergeFrom fills a supplied
 * instance until the input ends. IsInitialized depends only on the nested entries.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCStandListRet : PacketDistributed {
    #region Fields
    public const int standTypeFieldNumber = 1;
    private bool hasStandType;
    private int standType_ = 0;
    public const int infosFieldNumber = 2;
    /// <summary>
    /// Field 2 entries, each written as a length-prefixed submessage.
    /// </summary>
    private pbc::PopsicleList<Msg_StandData> infos_ = new pbc::PopsicleList<Msg_StandData>();
    public const int canLikeFieldNumber = 3;
    /// <summary>
    /// Field 3 values, kept apart from infos_. Nothing here ties their count or order to the
    /// entries.
    /// </summary>
    private pbc::PopsicleList<int> canLike_ = new pbc::PopsicleList<int>();
    public const int likeCountFieldNumber = 4;
    private bool hasLikeCount;
    private int likeCount_ = 0;
    #endregion
    
    #region Constructors
    #endregion
    
    #region Properties
    public bool HasStandType {
      get { return hasStandType; }
    }
    public int StandType {
      get { return standType_; }
      set { SetStandType(value); }
    }
    public void SetStandType(int value) {
      hasStandType = true;
      standType_ = value;
    }
    
    public scg::IList<Msg_StandData> infosList {
      get { return pbc::Lists.AsReadOnly(infos_); }
    }
    public int infosCount {
      get { return infos_.Count; }
    }
    public Msg_StandData GetInfos(int index) {
      return infos_[index];
    }
    public void AddInfos(Msg_StandData value) {
      infos_.Add(value);
    }
    
    public scg::IList<int> canLikeList {
      get { return pbc::Lists.AsReadOnly(canLike_); }
    }
    public int canLikeCount {
      get { return canLike_.Count; }
    }
    public int GetCanLike(int index) {
      return canLike_[index];
    }
    public void AddCanLike(int value) {
      canLike_.Add(value);
    }
    
    public bool HasLikeCount {
      get { return hasLikeCount; }
    }
    public int LikeCount {
      get { return likeCount_; }
      set { SetLikeCount(value); }
    }
    public void SetLikeCount(int value) {
      hasLikeCount = true;
      likeCount_ = value;
    }
    #endregion
    
    #region Methods
    /// <summary>
    /// -1 means not computed. Neither setters nor Add calls clear it, so the whole message must be
    /// built before the first size or write call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasStandType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, StandType);
      }
      foreach (Msg_StandData element in infosList) {
        // Each entry costs its tag, a varint length and its body. A 30-byte entry adds 1 + 1 + 30
        // = 32 bytes, and a 130-byte entry adds 1 + 2 + 130 = 133.
        int msgSize = element.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(2) +
                pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
      }
      {
        int dataSize = 0;
        // canLike elements are unpacked, each a tag byte plus its varint. For {1, 0, 1} that gives
        // 3 + 3 = 6 bytes.
        foreach (int element in canLikeList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * canLike_.Count;
      }
      if (HasLikeCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, LikeCount);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasStandType) {
        output.WriteInt32(1, StandType);
      }
      foreach (Msg_StandData element in infosList) {
        output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
        // The prefix has to equal the bytes element.WriteTo writes next, because a reader uses it
        // to find the end of the entry.
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (canLike_.Count > 0) {
        foreach (int element in canLikeList) {
          output.WriteInt32(3, element);
        }
      }
      if (HasLikeCount) {
        output.WriteInt32(4, LikeCount);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCStandListRet _value = (GCStandListRet) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _value;
          }
          default: {
            break;
          }
          case 8: {
            _value.StandType = input.ReadInt32();
            break;
          }
          case 18: {
            // Tag 18 is field 2 with length-delimited wire type (2 << 3 | 2). A fresh entry is
            // read from the prefixed bytes and appended.
            Msg_StandData element = new Msg_StandData();
            input.ReadMessage(element);
            _value.AddInfos(element);
            break;
          }
          case 24: {
            // Tag 24 is field 3 with varint wire type. Each occurrence appends a value.
            _value.AddCanLike(input.ReadInt32());
            break;
          }
          case 32: {
            _value.LikeCount = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    public override bool IsInitialized() {
      // Fails as soon as any nested entry is not initialized. An empty list passes.
      foreach (Msg_StandData element in infosList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
