/*
 * Holds a reply with an optional int32 RetCode (field 1), a nested Msg_WuKuiInfo (field 2), an
 * optional int32 Term (field 3) and a repeated list of Msg_ChallengerInfo (field 4). Scalars are
 * emitted only when flagged. The nested Info is always sized and written. Each list element gets
 * its own tag and length prefix. MergeFrom replaces Info with a fresh instance per field-2
 * occurrence and appends one Msg_ChallengerInfo per field-4 occurrence, keeping wire order.
 * IsInitialized checks Info only if it was set, and checks every list element.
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
  public class GCWuKuiFinalInit : PacketDistributed {
    #region Construction
    public GCWuKuiFinalInit() {}
    #endregion
    #region Fields
    private int retCode_ = 0;
    /// <summary>
    /// Starts as an empty instance so Info can be sized and written before any setter runs.
    /// </summary>
    private Msg_WuKuiInfo info_ = new Msg_WuKuiInfo();
    private int term_ = 0;
    /// <summary>
    /// Backing list for field 4, exposed read-only through lastWinnersList and extended only
    /// through AddLastWinners.
    /// </summary>
    private pbc::PopsicleList<global::selnero.message.Msg_ChallengerInfo> lastWinners_ = new pbc::PopsicleList<global::selnero.message.Msg_ChallengerInfo>();
    #endregion
    #region Standard message methods
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      // Info is counted regardless of HasInfo; an untouched instance still adds at least a tag and
      // a zero length, 2 bytes.
      if (true) {
        int msg_size = Info.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msg_size) + msg_size;
      }
      if (HasTerm) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Term);
      }
      // Example: three winners of 10 bytes each cost 3 × (1 + 1 + 10) = 36 bytes; an empty list
      // adds nothing.
      foreach (global::selnero.message.Msg_ChallengerInfo element in lastWinnersList) {
        int msg_size = element.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(4) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msg_size) + msg_size;
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      // Field order in the output follows the numbers 1 to 4, with the repeated entries last.
      int size = SerializedSize();

      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (true) {
        output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) Info.SerializedSize());
        Info.WriteTo(output);
      }
      if (HasTerm) {
        output.WriteInt32(3, Term);
      }
      foreach (global::selnero.message.Msg_ChallengerInfo element in lastWinnersList) {
        // Each element is framed separately, tag first, then its length, then its bytes, so a
        // reader can split them apart.
        output.WriteTag(4, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }
    
    #endregion
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCWuKuiFinalInit self=(GCWuKuiFinalInit)_base;
      while (true) {
        uint tag = input.ReadTag();
        // Tags 8 and 24 are fields 1 and 3 as varints; 18 and 34 are fields 2 and 4 as
        // length-delimited messages.
        switch (tag) {
          case 0: {
            return self;
          }
          default: {
            break;
          }
          case 8: {
            self.RetCode = input.ReadInt32();
            break;
          }
          case 18: {
            // Info is replaced, not merged, so a second field-2 occurrence overrides the first.
            global::selnero.message.Msg_WuKuiInfo subBuilder = new global::selnero.message.Msg_WuKuiInfo();
            input.ReadMessage(subBuilder);
            self.Info = subBuilder;
            break;
          }
          case 24: {
            self.Term = input.ReadInt32();
            break;
          }
          case 34: {
            // Each field-4 occurrence adds one entry, so the list grows by one per tag read.
            global::selnero.message.Msg_ChallengerInfo subBuilder = new global::selnero.message.Msg_ChallengerInfo();
            input.ReadMessage(subBuilder);
            self.AddLastWinners(subBuilder);
            break;
          }
        }
      }
    }
    
    public override bool IsInitialized() {
      // An unset Info is skipped here even though it is always written.
      if (HasInfo) {
        if (!Info.IsInitialized()) return false;
      }
      // One list element that reports false makes the whole reply report false.
      foreach (global::selnero.message.Msg_ChallengerInfo element in lastWinnersList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
    
    #region Extensions
    #endregion
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    public const int infoFieldNumber = 2;
    private bool hasInfo;
    public bool HasInfo {
      get { return hasInfo; }
    }
    public global::selnero.message.Msg_WuKuiInfo Info {
      get { return info_; }
      set { SetInfo(value); }
    }
    public void SetInfo(global::selnero.message.Msg_WuKuiInfo value) {
      hasInfo = true;
      info_ = value;
    }
    public const int termFieldNumber = 3;
    private bool hasTerm;
    public bool HasTerm {
      get { return hasTerm; }
    }
    public int Term {
      get { return term_; }
      set { SetTerm(value); }
    }
    public void SetTerm(int value) {
      hasTerm = true;
      term_ = value;
    }
    public const int lastWinnersFieldNumber = 4;
    public scg::IList<global::selnero.message.Msg_ChallengerInfo> lastWinnersList {
      // The read-only wrapper means additions must go through AddLastWinners.
      get { return pbc::Lists.AsReadOnly(lastWinners_); }
    }
    public int lastWinnersCount {
      get { return lastWinners_.Count; }
    }
    public global::selnero.message.Msg_ChallengerInfo GetLastWinners(int index) {
      return lastWinners_[index];
    }
    public void AddLastWinners(global::selnero.message.Msg_ChallengerInfo value) {
      lastWinners_.Add(value);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
