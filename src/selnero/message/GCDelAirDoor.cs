/*
 * Carries one optional int, AirDoorID, as field 1 and converts it to and from the protocol buffer
 * wire format. The id is sized and written only when its has-flag is set.
 */
namespace selnero.message
{
    [System.Serializable]
	public class GCDelAirDoor : PacketDistributed
	{
		private bool hasAirDoorID;
		public const int airDoorIDFieldNumber = 1;
		private int airDoorID_ = 0;
		public bool HasAirDoorID {
			get {
				return hasAirDoorID;
			}
		}
		public int AirDoorID {
			get {
				return airDoorID_;
			}
			set {
				SetAirDoorID (value);
			}
		}
		public void SetAirDoorID (int value) {
			hasAirDoorID = true;
			airDoorID_ = value;
		}
		private int memoizedSerializedSize = -1;
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			// An unset id leaves the size at 0, so WriteTo then writes nothing.
			if (HasAirDoorID) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size (1, AirDoorID);
			}
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
			int size = SerializedSize ();
			if (HasAirDoorID) {
				output.WriteInt32 (1, AirDoorID);
			}
		}
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input,PacketDistributed _base) {
			GCDelAirDoor ret = (GCDelAirDoor)_base;
			while (true) {
				uint tag = input.ReadTag ();
				switch (tag) {
				case 0:
					return ret;
				default: {
						break;
					}
				case 8: {
						// Overwrites any earlier id, so the last field 1 in the input is kept.
						ret.AirDoorID = input.ReadInt32();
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
