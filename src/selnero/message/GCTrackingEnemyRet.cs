/*
 * Carries seven optional int32 fields as protobuf fields 1 to 7: RetCode, Confirm, SceneId, LineId
 * and the coordinates PosX, PosY and PosZ. Each field has a Has flag that only its setter raises,
 * and that flag decides whether the field is counted by SerializedSize and written by WriteTo.
 * SerializedSize caches its total after the first call. MergeFrom reverses WriteTo, dispatching
 * each varint tag to the matching property setter on _base until ReadTag returns 0.
 */
using System;

using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message
{
	[System.Serializable]
    public class GCTrackingEnemyRet : PacketDistributed
    {
        /// <summary>
        /// The encode and decode code uses the literal numbers 1 to 7 and tags 8 to 56, so these
        /// constants have to be kept equal to them by hand.
        /// </summary>
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        private int retCode_ = 0;

        public bool HasRetCode { get { return hasRetCode; } }
        public int RetCode { get { return retCode_; } set { SetRetCode(value); } }
        public void SetRetCode(int value) { hasRetCode = true; retCode_ = value; }

        public const int confirmFieldNumber = 2;
        private bool hasConfirm;
        private int confirm_ = 0;

        public bool HasConfirm { get { return hasConfirm; } }
        public int Confirm { get { return confirm_; } set { SetConfirm(value); } }
        public void SetConfirm(int value) { hasConfirm = true; confirm_ = value; }

        public const int sceneIdFieldNumber = 3;
        private bool hasSceneId;
        private int sceneId_ = 0;

        public bool HasSceneId { get { return hasSceneId; } }
        public int SceneId { get { return sceneId_; } set { SetSceneId(value); } }
        public void SetSceneId(int value) { hasSceneId = true; sceneId_ = value; }

        public const int lineIdFieldNumber = 4;
        private bool hasLineId;
        private int lineId_ = 0;

        public bool HasLineId { get { return hasLineId; } }
        public int LineId { get { return lineId_; } set { SetLineId(value); } }
        public void SetLineId(int value) { hasLineId = true; lineId_ = value; }

        public const int posXFieldNumber = 5;
        private bool hasPosX;
        /// <summary>
        /// Coordinates are plain int32 varints, so a negative PosX, PosY or PosZ costs 11 bytes on
        /// the wire, against 2 for a value in 0 to 127.
        /// </summary>
        private int posX_ = 0;

        public bool HasPosX { get { return hasPosX; } }
        public int PosX { get { return posX_; } set { SetPosX(value); } }
        public void SetPosX(int value) { hasPosX = true; posX_ = value; }

        public const int posYFieldNumber = 6;
        private bool hasPosY;
        private int posY_ = 0;

        public bool HasPosY { get { return hasPosY; } }
        public int PosY { get { return posY_; } set { SetPosY(value); } }
        public void SetPosY(int value) { hasPosY = true; posY_ = value; }

        public const int posZFieldNumber = 7;
        private bool hasPosZ;
        private int posZ_ = 0;

        public bool HasPosZ { get { return hasPosZ; } }
        public int PosZ { get { return posZ_; } set { SetPosZ(value); } }
        public void SetPosZ(int value) { hasPosZ = true; posZ_ = value; }

        /// <summary>
        /// -1 is the empty marker; any other value is returned directly.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            // Each present field adds its own tag byte plus value varint. All seven set to values
            // under 128 give 7 × 2 = 14 bytes.
            if (HasRetCode)
            {
                size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            if (HasConfirm)
            {
                size += pb::CodedOutputStream.ComputeInt32Size(2, Confirm);
            }
            if (HasSceneId)
            {
                size += pb::CodedOutputStream.ComputeInt32Size(3, SceneId);
            }
            if (HasLineId)
            {
                size += pb::CodedOutputStream.ComputeInt32Size(4, LineId);
            }
            if (HasPosX)
            {
                size += pb::CodedOutputStream.ComputeInt32Size(5, PosX);
            }
            if (HasPosY)
            {
                size += pb::CodedOutputStream.ComputeInt32Size(6, PosY);
            }
            if (HasPosZ)
            {
                size += pb::CodedOutputStream.ComputeInt32Size(7, PosZ);
            }

            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(pb::CodedOutputStream output)
        {
            // This call computes and caches the size before the fields are written.
            int size = SerializedSize();
            // Fields are written in order 1 to 7, the same order in which SerializedSize sums
            // them.
            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
            if (HasConfirm)
            {
                output.WriteInt32(2, Confirm);
            }
            if (HasSceneId)
            {
                output.WriteInt32(3, SceneId);
            }
            if (HasLineId)
            {
                output.WriteInt32(4, LineId);
            }
            if (HasPosX)
            {
                output.WriteInt32(5, PosX);
            }
            if (HasPosY)
            {
                output.WriteInt32(6, PosY);
            }
            if (HasPosZ)
            {
                output.WriteInt32(7, PosZ);
            }
        }

        public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
			// The cast requires _base to be this packet type and throws otherwise. Decoded values
			// are set on _base, not on this instance, unless the two are the same object.
			GCTrackingEnemyRet	builder = (GCTrackingEnemyRet)_base;
            while (true) 
            {
                uint tag = input.ReadTag();
                switch (tag) 
                {
                // A 0 tag from ReadTag marks the end of the input and returns the filled instance.
                case 0:
                    return builder;
                default:
            {
	
                        break;
            }
                // Each tag is field number × 8 with varint wire type 0, so tags 8 through 56 map
                // to fields 1 through 7 in steps of 8.
                case 8:
                    {
                        builder.RetCode = input.ReadInt32();
                        break;
                    }
                case 16:
                    {
                        builder.Confirm = input.ReadInt32();
                        break;
                    }
                case 24:
                    {
                        builder.SceneId = input.ReadInt32();
                        break;
                    }
                // Tag 32 is (4 << 3) | 0, which maps to LineId.
                case 32:
                    {
                        builder.LineId = input.ReadInt32();
                        break;
                    }
                case 40:
                    {
                        builder.PosX = input.ReadInt32();
                        break;
                    }
                case 48:
                    {
                        builder.PosY = input.ReadInt32();
                        break;
                    }
                // Tag 56 is (7 << 3) | 0, which maps to PosZ. As with the other cases, a repeated
                // tag keeps the last value.
                case 56:
                    {
                        builder.PosZ = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// No field is required, so an instance with nothing set still passes.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }
    }
}
