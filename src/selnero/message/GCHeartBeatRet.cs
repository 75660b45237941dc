/*
 * Carries an optional int RetCode (field 1), a repeated list of Msg_Player sub-messages (field 2)
 * and an optional int TimeStamp (field 3), and converts them to and from the protocol buffer wire
 * format. Scalars are included only when their has-flag is set, while each player is framed as its
 * own length-delimited entry. MergeFrom appends players and overwrites scalars on the instance it
 * is given. IsInitialized requires every player to be initialized.
 */
using System.Collections.Generic;

namespace selnero.message
{
    [System.Serializable]
	public class GCHeartBeatRet : PacketDistributed
	{
		private bool hasRetCode;
		public const int retCodeFieldNumber = 1;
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
				SetRetCode (value);
			}
		}
		public void SetRetCode (int value) {
			hasRetCode = true;
			retCode_ = value;
		}
		public const int playerFieldNumber = 2;
		/// <summary>
		/// Grows only by AddPlayer, which MergeFrom calls once per field 2 entry.
		/// </summary>
		private Google.ProtocolBuffers.Collections.PopsicleList<Msg_Player> player_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_Player>();
		public IList<Msg_Player> playerList {
			get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(player_); }
		}
		public int playerCount {
			get { return player_.Count; }
		}
		public Msg_Player GetPlayer(int index) {
			return player_ [index];
		}
		public void AddPlayer(Msg_Player value) {
			player_.Add (value);
		}
		private bool hasTimeStamp;
		public const int timeStampFieldNumber = 3;
		private int timeStamp_ = 0;
		public bool HasTimeStamp {
			get {
				return hasTimeStamp;
			}
		}
		public int TimeStamp {
			get {
				return timeStamp_;
			}
			set {
				SetTimeStamp (value);
			}
		}
		public void SetTimeStamp (int value) {
			hasTimeStamp = true;
			timeStamp_ = value;
		}
		private int memoizedSerializedSize = -1;
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasRetCode) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size (1, RetCode);
			}
			foreach (Msg_Player element in playerList) {
				int msgSize = element.SerializedSize();
				// Each player adds a tag byte, a varint of its body length and the body. A
				// 200-byte player body needs a 2-byte length, so it costs 203 bytes.
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
			}
			if (HasTimeStamp) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size (3, TimeStamp);
			}
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
			int size = SerializedSize ();
			if (HasRetCode) {
				output.WriteInt32 (1, RetCode);
			}
			foreach (Msg_Player element in playerList) {
				output.WriteTag (2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
				// The length prefix comes from the player's own SerializedSize, which must match
				// what its WriteTo emits for a reader to find where the entry ends.
				output.WriteRawVarint32((uint)element.SerializedSize());
				element.WriteTo(output);
			}
			if (HasTimeStamp) {
				output.WriteInt32 (3, TimeStamp);
			}
		}
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input,PacketDistributed _base) {
			GCHeartBeatRet ret = (GCHeartBeatRet)_base;
			while (true) {
				uint tag = input.ReadTag ();
				switch (tag) {
				case 0:
					return ret;
				default: {
						break;
					}
				case 8: {
						ret.RetCode = input.ReadInt32();
						break;
					}
				// 18 is field 2 with the length-delimited wire type (2 << 3 | 2).
				case 18: {
						Msg_Player subBuilder = new Msg_Player();
						input.ReadMessage (subBuilder);
						ret.AddPlayer(subBuilder);
						break;
					}
				case 24: {
						ret.TimeStamp = input.ReadInt32();
						break;
					}
				}
			}
		}
		public override bool IsInitialized() {
			// An empty player list passes.
			foreach (Msg_Player element in playerList) {
				if (!element.IsInitialized()) return false;
			}
			return true;
		}
	}
}
