/*
 * Carries a player id and the list of item records that player has equipped, with protocol buffer
 * encoding and decoding. The player id is optional and is sent only after SetPlayerId or the
 * property setter runs. The equipment list is repeated field 2, each entry written as a
 * length-prefixed nested message. MergeFrom appends each decoded record, so decoding into an
 * instance that already holds entries adds to them, and the size, write and initialization checks
 * each walk the list in order.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
  [global::System.Serializable]
  public class GCRefreshWearedList : PacketDistributed {
    public const int playerIdFieldNumber = 1;
    private bool hasPlayerId;
    /// <summary>
    /// This is a repeated field, so presence is given by the list count rather than a flag.
    /// </summary>
    public const int wearedEquipsFieldNumber = 2;
    #region "GCRefreshWearedList::DotnetIf.ZalrofenIf.Macro.Define.cs.Property.define"
    public bool HasPlayerId {
      get { return hasPlayerId; }
    }
    public int PlayerId {
      get { return playerId_; }
      set { SetPlayerId(value); }
    }
    public void SetPlayerId(int value) {
      hasPlayerId = true;
      playerId_ = value;
    }
    public IList<Msg_ItemData> wearedEquipsList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(wearedEquips_); }
    }
    public int wearedEquipsCount {
      get { return wearedEquips_.Count; }
    }
    public Msg_ItemData GetWearedEquips(int index) {
      return wearedEquips_[index];
    }
    public void AddWearedEquips(Msg_ItemData value) {
      wearedEquips_.Add(value);}
    #endregion
    #region "GCRefreshWearedList::ZalroFen.CustomProperty.cs.Property.define"
    private int playerId_ = (int)0;
    private Google.ProtocolBuffers.Collections.PopsicleList<Msg_ItemData> wearedEquips_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_ItemData>();
    #endregion

    #region "GCRefreshWearedList::DotnetIf.ZalrofenIf.Macro.Define.cs.Func.define"
    /// <summary>
    /// Example: PlayerId 1000 needs a two-byte varint, giving 3 with its tag, and two 30-byte
    /// records add 32 each, for a total of 67.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPlayerId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      foreach (Msg_ItemData element in wearedEquipsList) {
        int enmemberMsgSize = element.SerializedSize();
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)(enmemberMsgSize)) + enmemberMsgSize;
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      }
      // Each record is written as tag, length and body in list order, matching the per-entry sum
      // in SerializedSize.
      foreach (Msg_ItemData element in wearedEquipsList) {
        output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint)(element.SerializedSize()));
        element.WriteTo(output);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCRefreshWearedList _this = (GCRefreshWearedList)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            //异常。应该执行结束
            return _this;
          }
          //Case.GCRefreshWearedList::PlayerId
          case 8: {
            _this.PlayerId = input.ReadInt32();
            break;
          }
          //Case.GCRefreshWearedList::WearedEquips
          case 18: {
            // Tag 18 is field 2, length-delimited; ReadMessage fills the new record from exactly
            // the prefixed byte count.
            Msg_ItemData member = new Msg_ItemData();
            input.ReadMessage(member);
            _this.AddWearedEquips(member);
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      // Any uninitialized record makes the whole message uninitialized; the player id is never
      // checked.
      foreach (Msg_ItemData element in wearedEquipsList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
    private int memoizedSerializedSize = -1;
    #endregion
  }
}
