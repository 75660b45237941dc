/*
 * Carries a repeated list of int ids as field 1 and converts it to and from the protocol buffer
 * wire format. Each id is written with its own tag rather than packed.
 */
using System.Collections.Generic;

namespace selnero.message
{
    [System.Serializable]
	public class GCDeletePlayer : PacketDistributed
	{
		public const int playerListFieldNumber = 1;
		private Google.ProtocolBuffers.Collections.PopsicleList<int> playerList_ = new Google.ProtocolBuffers.Collections.PopsicleList<int>();
		public IList<int> playerListList {
			get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(playerList_); }
		}
		public int playerListCount {
			get { return playerList_.Count; }
		}
		public int GetPlayerList(int index) {
			return playerList_ [index];
		}
		public void AddPlayerList(int value) {
			playerList_.Add (value);
		}
		private int memoizedSerializedSize = -1;
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			{
				int dataSize = 0;
				foreach (int element in playerListList) {
					dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag (element);
				}
				size += dataSize;
				// One tag byte is added per element, since each is written separately. Ids 7 and
				// 1000 give 1 + 2 data bytes plus 2 tag bytes = 5.
				size += playerList_.Count;
			}

			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
			int size = SerializedSize ();
			// An empty list writes no bytes, matching a size of 0.
			if (playerList_.Count > 0) {
				foreach (int element in playerListList) {
					output.WriteInt32(1, element);
				}
			}
		}
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input,PacketDistributed _base) {
			GCDeletePlayer ret = (GCDeletePlayer)_base;
			while (true) {
				uint tag = input.ReadTag ();
				switch (tag) {
				case 0:
					return ret;
				default: {
						break;
					}
				case 8: {
						// Appends, so the ids keep the order they were read in.
						ret.AddPlayerList(input.ReadInt32());
						break;
					}
				}
			}
		}
		public override bool IsInitialized() {
			return true;
		}
	}
}
