/*
 * Holds a 64-bit EnemyGuid as field 1 and a 32-bit NeedConfirm as field 2, both optional, with
 * protocol buffer encoding. Each setter stores a value and raises its presence flag.
 * SerializedSize counts the present fields and caches the sum, and WriteTo writes them in field
 * order. MergeFrom reads a stream into the instance given as _base until it reaches tag 0.
 */
using selnero.message;
using System;
using Google.ProtocolBuffers;

namespace selnero.message{
	[System.SerializableAttribute()]
	public class CGTrackingEnemy : PacketDistributed {
		public const int enemyGuidFieldNumber = 1;
		bool hasEnemyGuid;
		public bool HasEnemyGuid {
			get { return hasEnemyGuid; }
		}
		private long enemyGuid_ = 0L;
		public long EnemyGuid {
			get { return enemyGuid_; }
			set { SetEnemyGuid(value); }
		}
		public void SetEnemyGuid(long value) {
			hasEnemyGuid = true;
			enemyGuid_ = value;
		}
		public const int needConfirmFieldNumber = 2;
		bool hasNeedConfirm;
		public bool HasNeedConfirm {
			get { return hasNeedConfirm; }
		}
		private int needConfirm_ = 0;
		public int NeedConfirm {
			get { return needConfirm_; }
			set { SetNeedConfirm(value); }
		}
		public void SetNeedConfirm(int value) {
			hasNeedConfirm = true;
			needConfirm_ = value;
		}
		private int memoizedSerializedSize = -1;
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			// EnemyGuid is sized as a 64-bit varint, so a large value can take up to 10 value
			// bytes plus 1 tag byte.
			if (HasEnemyGuid) {
				size += CodedOutputStream.ComputeInt64Size(1, EnemyGuid);
			}
			if (HasNeedConfirm) {
				size += CodedOutputStream.ComputeInt32Size(2, NeedConfirm);
			}
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(CodedOutputStream output) {
			int size = SerializedSize();
			if (HasEnemyGuid) {
				output.WriteInt64(1, EnemyGuid);
			}
			if (HasNeedConfirm) {
				output.WriteInt32(2, NeedConfirm);
			}
		}

		public override PacketDistributed MergeFrom (CodedInputStream input, PacketDistributed _base) {
			CGTrackingEnemy __base = (CGTrackingEnemy)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
				case 0:
					
					return __base;
					
				default: {
						continue;
					}
					
				// Tag 8 is field 1 and tag 16 is field 2, both with wire type 0 (varint).
				case 8:
					__base.EnemyGuid = input.ReadInt64();
					break;
				case 16:
					__base.NeedConfirm = input.ReadInt32();
					break;
				}
			}
		}
		public override bool IsInitialized() {
			return true;
		}
	}

}
