/*
 * Carries five optional values: three int32s (BetType, ItemType, ItemNum as fields 1 to 3) and two
 * int64s (Match and Team as fields 4 and 5). Every field has a flag that its setter raises, and
 * SerializedSize and WriteTo walk the same five flags in the same order, so the cached size
 * describes exactly the bytes written. MergeFrom maps varint tags 8, 16, 24, 32 and 40 to the five
 * setters on the instance it is given. The size is memoized on the first call, so every field must
 * be set before that.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [Serializable]
  public class CGBet : PacketDistributed {

    #region Extension registration
    #endregion
    #region Static variables
    #endregion
    #region Non-static methods
    #endregion
    #region Proto tags

    /// <summary>
    /// Field numbers 1 to 5 here match the numbers used in SerializedSize, WriteTo and the tag
    /// values in MergeFrom. Changing one means changing all four places.
    /// </summary>
    public const int betTypeFieldNumber = 1;
    public const int itemTypeFieldNumber = 2;
    public const int itemNumFieldNumber = 3;
    public const int matchFieldNumber = 4;
    public const int teamFieldNumber = 5;
    #endregion

    #region Fields

    #endregion

    #region Properties

    private bool hasBetType;

    public bool HasBetType {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasBetType; }
    }
    
    public int BetType {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return betType_; }
      set { SetBetType(value); }
    }
    
    public void SetBetType(int value) {
      // Like the other setters, this never lowers the flag, so an explicit 0 is still sent.
      hasBetType = true;
      betType_ = value;
    }

    private int betType_ = 0;
    private bool hasItemType;

    public bool HasItemType {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasItemType; }
    }
    
    public int ItemType {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return itemType_; }
      set { SetItemType(value); }
    }
    
    public void SetItemType(int value) {
      hasItemType = true;
      itemType_ = value;
    }

    private int itemType_ = 0;
    private bool hasItemNum;

    public bool HasItemNum {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasItemNum; }
    }
    
    public int ItemNum {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return itemNum_; }
      set { SetItemNum(value); }
    }
    
    public void SetItemNum(int value) {
      hasItemNum = true;
      itemNum_ = value;
    }

    private int itemNum_ = 0;
    private bool hasMatch;

    public bool HasMatch {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasMatch; }
    }
    
    public long Match {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return match_; }
      set { SetMatch(value); }
    }
    
    public void SetMatch(long value) {
      hasMatch = true;
      match_ = value;
    }

    /// <summary>
    /// Default used when Match is absent; it is not written unless SetMatch has run.
    /// </summary>
    private long match_ = 0L;
    private bool hasTeam;

    public bool HasTeam {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasTeam; }
    }
    
    public long Team {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return team_; }
      set { SetTeam(value); }
    }
    
    public void SetTeam(long value) {
      hasTeam = true;
      team_ = value;
    }

    private long team_ = 0L;
    #endregion

    #region Methods

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        // Each instance computes its size at most once; later calls return the first result.
        if (size != -1) return size;
   
        size = 0;
        if (HasBetType) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, BetType);
        }
        if (HasItemType) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, ItemType);
        }
        if (HasItemNum) {
          // Example: BetType = 1 and ItemNum = 200 with the other fields unset give 2 + (1 + 2) =
          // 5 bytes, since 200 needs a 2-byte varint.
          size += pb::CodedOutputStream.ComputeInt32Size(3, ItemNum);
        }
        if (HasMatch) {
          size += pb::CodedOutputStream.ComputeInt64Size(4, Match);
        }
        if (HasTeam) {
          size += pb::CodedOutputStream.ComputeInt64Size(5, Team);
        }

        memoizedSerializedSize = size;
        return size;
    }
    private int memoizedSerializedSize = -1;

    public override void WriteTo(pb::CodedOutputStream output) {
      // Fills the cache only; the result is not used.
      int size = this.SerializedSize();
      if (HasBetType) {
        output.WriteInt32(1, BetType);
      }
      if (HasItemType) {
        output.WriteInt32(2, ItemType);
      }
      if (HasItemNum) {
        output.WriteInt32(3, ItemNum);
      }
      if (HasMatch) {
        // Match and Team go out as int64 varints, matching ComputeInt64Size above.
        output.WriteInt64(4, Match);
      }
      if (HasTeam) {
        output.WriteInt64(5, Team);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGBet _typed = (CGBet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _typed;
          }
          case 8: {
              _typed.BetType = input.ReadInt32();
            break;
          }
          case 16: {
              _typed.ItemType = input.ReadInt32();
            break;
          }
          // 24 is (3 << 3) | 0, meaning field 3 as a varint.
          case 24: {
              _typed.ItemNum = input.ReadInt32();
            break;
          }
          // 32 is field 4 and 40 is field 5; both are read with ReadInt64 to match their writes.
          case 32: {
              _typed.Match = input.ReadInt64();
            break;
          }
          case 40: {
              _typed.Team = input.ReadInt64();
            break;
          }
        }
      }
    }

    /// <summary>
    /// No field is required, so a bet with nothing set still reports true.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool IsInitialized() {
        return true;
    }
    #endregion
  }
  #region Extensions
  #endregion
}
