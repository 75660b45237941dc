/*
 * Carries an optional int32 return code, a nested Msg_Truck and an optional int32 status as fields
 * 1 to 3. The truck starts as a fresh Msg_Truck, and both sizing and writing include it regardless
 * of HasTruck: a tag, a varint length, then the truck's own encoding. The int fields go out only
 * when flagged. MergeFrom builds a new Msg_Truck for each field-2 record and assigns it through
 * the setter, which also raises HasTruck.
 */
using System;
using Google.ProtocolBuffers;

namespace selnero.message {
    [System.Serializable]
    public class GCSyncGangTruckPositionRet : PacketDistributed {
    
        public GCSyncGangTruckPositionRet (){}

        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        private int retCode_ = 0;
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

        public const int truckFieldNumber = 2;
        private bool hasTruck;
        /// <summary>
        /// Starts as a new Msg_Truck, so Truck returns an object even before anything is set.
        /// </summary>
        private Msg_Truck truck_ = new Msg_Truck();
        public bool HasTruck {
            get { return hasTruck; }
        }
        public Msg_Truck Truck {
            get { return truck_; }
            set { SetTruck(value); }
        }
        public void SetTruck(Msg_Truck value) {
            hasTruck = true;
            truck_ = value;
        }

        public const int statusFieldNumber = 3;
        private bool hasStatus;
        private int status_ = 0;
        public bool HasStatus {
            get { return hasStatus; }
        }
        public int Status {
            get { return status_; }
            set { SetStatus(value); }
        }
        public void SetStatus(int value) {
            hasStatus = true;
            status_ = value;
        }


        /// <summary>
        /// -1 until the first SerializedSize call, which then caches the sum of the flagged ints
        /// and the truck entry.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize(){
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if(HasRetCode) {
                size += CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            {
                { int ss = Truck.SerializedSize();size += 1 + CodedOutputStream.ComputeRawVarint32Size((uint)(ss)) + ss; }
            }
            if(HasStatus) {
                size += CodedOutputStream.ComputeInt32Size(3, Status);
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            if (HasRetCode) {
                output.WriteInt32(1, RetCode);
            }
            // Writes tag 18 (field 2, length-delimited), then the truck's byte count, then its
            // body. The length must come first so a reader knows where the nested message ends. A
            // 10-byte truck takes 1 + 1 + 10 = 12 bytes, the same amount SerializedSize adds.
            output.WriteTag(2, WireFormat.WireType.LengthDelimited);
            output.WriteRawVarint32((uint)Truck.SerializedSize());
            Truck.WriteTo(output);
            if (HasStatus) {
                output.WriteInt32(3, Status);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base){
            GCSyncGangTruckPositionRet _this = (GCSyncGangTruckPositionRet)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return _this;
                    }
                    case 8: {
                        _this.RetCode = input.ReadInt32();
                        break;
                    }
                    // Reads a length-prefixed Msg_Truck into a new instance, so a second field 2
                    // replaces the first rather than merging into it.
                    case 18: {
                        Msg_Truck subBuilder = new Msg_Truck();
                        input.ReadMessage(subBuilder);
                        _this.Truck = subBuilder;
                        break;
                    }
                    case 24: {
                        _this.Status = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the truck only when HasTruck is set. The return code and status are plain ints
        /// with nothing to check.
        /// </summary>
        public override bool IsInitialized() {
            if (HasTruck) {
                if (!Truck.IsInitialized()) return false;
            }
            return true;
        }
    } // class
} // namespace
