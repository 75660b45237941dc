/*
 * Pairs a player id with an integer return code as a two-field protocol-buffer message on
 * PacketDistributed. Each field is sized and written only when its has-flag was set through its
 * setter. MergeFrom fills those same setters from the incoming tags, so decoded fields report as
 * present. IsInitialized always returns true, since no field is required.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using System;
namespace selnero.message
{    
    [Serializable]
    public class MCSendMailRet : PacketDistributed {
        public const int playerGuIdFieldNumber = 1;
        private bool hasPlayerGuId;
        public bool HasPlayerGuId {
            get {
                return hasPlayerGuId;
            }
        }
        public long PlayerGuId {
            get {
                return playerGuId_;
            }
            set {
                SetPlayerGuId(value);
            }
        }
        public void SetPlayerGuId(long value) {
            hasPlayerGuId = true;
            playerGuId_ = value;
        }
        private long playerGuId_ = 0L;
        public const int retCodeFieldNumber = 2;
        /// <summary>
        /// Set by SetRetCode. A code of 0 that is assigned explicitly is still sent, unlike the
        /// untouched default.
        /// </summary>
        private bool hasRetCode;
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
                SetRetCode(value);
            }
        }
        public void SetRetCode(int value) {
            hasRetCode = true;
            retCode_ = value;
        }
        private int retCode_ = 0;
        /// <summary>
        /// -1 means the size has not been computed yet; after that the stored value is returned.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasPlayerGuId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, PlayerGuId);
            }
            if (HasRetCode) {
                // Int32 is encoded as a varint. A small non-negative code takes 1 byte plus the
                // tag, so RetCode 3 costs 2 bytes. A negative code is sign-extended to 10 bytes,
                // giving 11.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, RetCode);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            if (HasPlayerGuId) {
                output.WriteInt64(1, PlayerGuId);
            }
            if (HasRetCode) {
                output.WriteInt32(2, RetCode);
            }
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed	_base)
        {
            MCSendMailRet packet = (MCSendMailRet)_base;
			uint tag;
            while ((tag = input.ReadTag()) != 0) {
                // Tag 8 is field 1 and tag 16 is field 2, both varints (field << 3 | 0).
                switch (tag) {
                    case 8: {
                        packet.PlayerGuId = input.ReadInt64();
                        break;
                    }
                    case 16: {
                        packet.RetCode = input.ReadInt32();
                        break;
                    }
                }
            }
            return packet;
        }
        public override bool IsInitialized() {
			return true;
		}
		
    }
    
}
