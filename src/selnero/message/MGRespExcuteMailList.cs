/*
 * Carries a single repeated field of Msg_ExcuteMailInfo records as a protocol-buffer message on
 * PacketDistributed. SerializedSize and WriteTo walk the list in order and frame each record as a
 * length-delimited field 1. MergeFrom appends one new record per tag 10 to the instance it is
 * given. IsInitialized checks every record in turn.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using System;
using System.Collections.Generic;
namespace selnero.message
{    
    [Serializable]
    public class MGRespExcuteMailList : PacketDistributed {
        public const int excuteMailsFieldNumber = 1;
        /// <summary>
        /// Filled only through AddExcuteMails; excuteMailsList exposes it read-only.
        /// </summary>
        private PopsicleList<Msg_ExcuteMailInfo> excuteMails_ = new PopsicleList<Msg_ExcuteMailInfo>();
        public IList<Msg_ExcuteMailInfo> excuteMailsList {
            get {
                return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(excuteMails_);
            }
        }
        public int excuteMailsCount {
            get {
                return excuteMails_.Count;
            }
        }
        public Msg_ExcuteMailInfo GetExcuteMails(int index) {
            return excuteMails_[index];
        }
        public void AddExcuteMails(Msg_ExcuteMailInfo value) {
            excuteMails_.Add(value);
        }
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            // Each record costs 1 tag byte, a varint length and its body. A 130-byte record needs
            // a 2-byte length, so it adds 133 bytes. With no records the size is 0.
            foreach (Msg_ExcuteMailInfo element in excuteMailsList) {
                int msgSize = element.SerializedSize();
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            foreach (Msg_ExcuteMailInfo element in excuteMailsList) {
                // The written length must match the size summed in SerializedSize; both come from
                // element.SerializedSize().
                output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint) element.SerializedSize());
                element.WriteTo(output);
            }
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed	_base)
        {
            MGRespExcuteMailList packet = (MGRespExcuteMailList)_base;
			uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    // Tag 10 is field 1 (1 << 3) with wire type 2.
                    case 10: {
                        Msg_ExcuteMailInfo subBuilder = new Msg_ExcuteMailInfo();
                        input.ReadMessage(subBuilder);
                        packet.AddExcuteMails(subBuilder);
                        break;
                    }
                }
            }
            return packet;
        }
        public override bool IsInitialized() {
			foreach (Msg_ExcuteMailInfo element in excuteMailsList) {
				if (!element.IsInitialized()) return false;
			}
			return true;
		}
		
    }
    
}
