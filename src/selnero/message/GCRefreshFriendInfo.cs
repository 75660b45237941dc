/*
 * Carries a single nested Msg_FriendInfo as field 1 and converts it to and from the protocol
 * buffers wire format. The nested message starts out as an empty instance, and SerializedSize and
 * WriteTo always include it as a length-prefixed record, whether or not HasFriend is set.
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
  public class GCRefreshFriendInfo : PacketDistributed {
    #region Fields
    public const int friendFieldNumber = 1;
    private bool hasFriend;
    /// <summary>
    /// Starts out as an empty instance rather than null, so Friend can be serialized before
    /// anything has been assigned.
    /// </summary>
    private global::selnero.message.Msg_FriendInfo friend_ = new global::selnero.message.Msg_FriendInfo();
    public bool HasFriend {
      get { return hasFriend; }
    }
    public global::selnero.message.Msg_FriendInfo Friend {
      get { return friend_; }
      set { SetFriend(value); }
    }
    public void SetFriend(global::selnero.message.Msg_FriendInfo value) {
      hasFriend = true;
      friend_ = value;
    }
    #endregion
    #region Methods
    #region Serialize
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      size = 0;
      {
        // No HasFriend check here: the size always counts one tag byte, the length varint and the
        // body, so an empty friend of 0 bytes still adds 2.
        int subSize = Friend.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint)subSize) + subSize;
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      // Written unconditionally, matching the unconditional count in SerializedSize.
      output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint)Friend.SerializedSize());
      Friend.WriteTo(output);
    }
    #endregion
    #region MergeDeserializations
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        GCRefreshFriendInfo _this = (GCRefreshFriendInfo)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
              break;
          }
          // Tag 10 is field 1 with wire type 2, length-delimited.
          case 10: {
            global::selnero.message.Msg_FriendInfo subBuilder = new global::selnero.message.Msg_FriendInfo();
            input.ReadMessage(subBuilder);
            // Each occurrence replaces Friend with a newly decoded instance instead of merging
            // into the old one, so the last record in the input wins.
            _this.Friend = subBuilder;
            break;
          }
        }
      }
    }
    #endregion
    
    public override bool IsInitialized() {
      // The nested message is checked only once it has been marked present through the setter or
      // MergeFrom.
      if (HasFriend) {
        if (!Friend.IsInitialized()) return false;
      }
      return true;
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
