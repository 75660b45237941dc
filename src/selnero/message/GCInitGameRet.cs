/*
 * Carries four optional ints (SceneId, SceneServerId, RetCode and LineId) plus a Msg_CharInfo
 * sub-message, Player, as protobuf fields 1 to 5, and converts them to and from the wire format.
 * The ints are written only when their has-flags are set. Player is always written, as an empty
 * Msg_CharInfo if none was assigned. SerializedSize caches its total, WriteTo emits fields in
 * number order, and MergeFrom fills an existing instance tag by tag until ReadTag returns 0.
 */
namespace selnero.message
{
    [System.Serializable]
    public class GCInitGameRet : PacketDistributed
    {
        /// <summary>
        /// Each field has a flag, a field number constant and a backing value. The flag turns true
        /// in the matching setter and is never cleared here.
        /// </summary>
        private bool hasSceneId;
        public const int sceneIdFieldNumber = 1;
        private int sceneId_ = 0;
        private bool hasSceneServerId;
        public const int sceneServerIdFieldNumber = 2;
        private int sceneServerId_ = 0;
        private bool hasRetCode;
        public const int retCodeFieldNumber = 3;
        private int retCode_ = 0;
        private bool hasPlayer;
        public const int playerFieldNumber = 4;
        /// <summary>
        /// Starts as an empty Msg_CharInfo so Player is non-null before anything is assigned.
        /// hasPlayer stays false until SetPlayer runs.
        /// </summary>
        private Msg_CharInfo player_ = new Msg_CharInfo();
        private bool hasLineId;
        public const int lineIdFieldNumber = 5;
        private int lineId_ = 0;

        public bool HasSceneId
        {
            get
            {
                return this.hasSceneId;
            }
        }
        public int SceneId
        {
            get
            {
                return this.sceneId_;
            }
            set
            {
                this.SetSceneId(value);
            }
        }
        public void SetSceneId(int value)
        {
            this.hasSceneId = true;
            this.sceneId_ = value;
        }
        public bool HasSceneServerId
        {
            get
            {
                return this.hasSceneServerId;
            }
        }
        public int SceneServerId
        {
            get
            {
                return this.sceneServerId_;
            }
            set
            {
                this.SetSceneServerId(value);
            }
        }
        public void SetSceneServerId(int value)
        {
            this.hasSceneServerId = true;
            this.sceneServerId_ = value;
        }
        public bool HasRetCode
        {
            get
            {
                return this.hasRetCode;
            }
        }
        public int RetCode
        {
            get
            {
                return this.retCode_;
            }
            set
            {
                this.SetRetCode(value);
            }
        }
        public void SetRetCode(int value)
        {
            this.hasRetCode = true;
            this.retCode_ = value;
        }
        public bool HasPlayer
        {
            get
            {
                return this.hasPlayer;
            }
        }
        public Msg_CharInfo Player
        {
            get
            {
                return this.player_;
            }
            set
            {
                this.SetPlayer(value);
            }
        }
        /// <summary>
        /// Replaces the reference rather than merging into the existing Msg_CharInfo.
        /// </summary>
        public void SetPlayer(Msg_CharInfo value)
        {
            this.hasPlayer = true;
            this.player_ = value;
        }
        public bool HasLineId
        {
            get
            {
                return this.hasLineId;
            }
        }
        public int LineId
        {
            get
            {
                return this.lineId_;
            }
            set
            {
                this.SetLineId(value);
            }
        }
        public void SetLineId(int value)
        {
            this.hasLineId = true;
            this.lineId_ = value;
        }
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = this.memoizedSerializedSize;
            // -1 means not yet computed. With nothing set, the size still counts Player's tag and
            // length bytes, so it is at least 2.
            if (size != -1)
                return size;
            size = 0;
            if (HasSceneId)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, this.SceneId);
            }
            if (HasSceneServerId)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, this.SceneServerId);
            }
            if (HasRetCode)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, this.RetCode);
            }
            // Player is counted whether or not HasPlayer is set, mirroring WriteTo below.
            int msgSize = this.Player.SerializedSize();
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(4) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
            if (HasLineId)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, this.LineId);
            }
            this.memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int num = this.SerializedSize();
            if (this.HasSceneId)
            {
                output.WriteInt32(1, this.SceneId);
            }
            if (HasSceneServerId)
            {
                output.WriteInt32(2, this.SceneServerId);
            }
            if (this.HasRetCode)
            {
                output.WriteInt32(3, this.RetCode);
            }
            // Field 4 is written as a length-delimited entry: tag 34, the Player body length, then
            // the body.
            output.WriteTag(4, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
            output.WriteRawVarint32((uint)this.Player.SerializedSize());
            this.Player.WriteTo(output);
            if (HasLineId)
            {
                output.WriteInt32(5, this.LineId);
            }
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input,PacketDistributed _base)
        {
            // _base must be a GCInitGameRet or the cast throws. Values read here overwrite its
            // existing ones.
            GCInitGameRet ret=(GCInitGameRet)_base;
            while (true)
            {
                // Tag = field number << 3 | wire type. 8, 16, 24 and 40 are fields 1, 2, 3 and 5
                // as varints, and 34 is field 4 length-delimited (4 << 3 | 2).
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0u:
                        return ret;
                    // Any other tag matches no field, and the loop goes on to the next ReadTag.
                    default:
                        {
                            break;
                        }
                    case 8u:
                        {
                            ret.SceneId = input.ReadInt32();
                            continue;
                        }
                    case 16u:
                        {
                            ret.SceneServerId = input.ReadInt32();
                            // break leaves only the switch, so, like continue, it returns to the
                            // top of the while loop.
                            break;
                        }
                    case 24u:
                        {
                            ret.RetCode = input.ReadInt32();
                            continue;
                        }
                    case 34u:
                        {
                            // A new Msg_CharInfo is parsed and then swapped in, so a second field
                            // 4 replaces the first entirely instead of merging with it.
                            Msg_CharInfo subBuilder = new Msg_CharInfo();
                            input.ReadMessage(subBuilder);
                            ret.Player = subBuilder;
                            continue;
                        }
                    case 40u:
                        {
                            ret.LineId = input.ReadInt32();
                            continue;
                        }
                }
            }
        }
        public override bool IsInitialized()
        {
            // Player is checked only once it is flagged. The int fields have no requirements.
            if (this.HasPlayer)
            {
                if (!this.Player.IsInitialized()) return false;
            }
            return true;
        }
    }
}
