/*
 * Holds one optional 32-bit SkillIndex, field 1, and converts it to and from protocol buffer
 * bytes. Setting SkillIndex raises its presence flag, and only then does SerializedSize count it
 * and WriteTo emit it. MergeFrom sets it through the same setter.
 */
using selnero.message;
using System;
using Google.ProtocolBuffers;

namespace selnero.message{
	[System.SerializableAttribute()]
	public class CGStudyGangSkill : PacketDistributed {
		public const int skillIndexFieldNumber = 1;
		bool hasSkillIndex;
		public bool HasSkillIndex {
			get { return hasSkillIndex; }
		}
		private int skillIndex_ = 0;
		public int SkillIndex {
			get { return skillIndex_; }
			set { SetSkillIndex(value); }
		}
		public void SetSkillIndex(int value) {
			hasSkillIndex = true;
			skillIndex_ = value;
		}
		private int memoizedSerializedSize = -1;
		/// <summary>
		/// An unset SkillIndex gives 0 bytes. A SkillIndex of 200 needs a 2-byte varint plus 1 tag
		/// byte, giving 3.
		/// </summary>
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasSkillIndex) {
				size += CodedOutputStream.ComputeInt32Size(1, SkillIndex);
			}
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(CodedOutputStream output) {
			int size = SerializedSize();
			if (HasSkillIndex) {
				output.WriteInt32(1, SkillIndex);
			}
		}
		
		public override PacketDistributed MergeFrom (CodedInputStream input, PacketDistributed _base) {
			CGStudyGangSkill __base = (CGStudyGangSkill)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
				case 0:
					
					return __base;
					
				default: {
						continue;
					}
					
				case 8:
					__base.SkillIndex = input.ReadInt32();
					break;
				}
			}
		}
		public override bool IsInitialized() {
			return true;
		}
	}
	
}
