/*
 * Carries an online-gift message of three integers: type, id and a get-time value. Each is stored
 * beside a presence flag raised by its setter. SerializedSize and WriteTo include only flagged
 * fields, and MergeFrom decodes varint tags into an existing instance until ReadTag returns 0 at
 * end of input.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;

namespace selnero.message {
	[System.Serializable]
	public class Msg_OnlineGift : PacketDistributed {
		/// <summary>
		/// These field numbers give the varint tags 8, 16 and 24 matched in MergeFrom.
		/// </summary>
		public const int ogTypeFieldNumber = 1;
		private bool hasOgType;
		private int ogType_ = 0;
		public const int ogIdFieldNumber = 2;
		private bool hasOgId;
		private int ogId_ = 0;
		public const int ogCanGetTimeFieldNumber = 3;
		private bool hasOgCanGetTime;
		private int ogCanGetTime_ = 0;
		
		public bool HasOgType {
		  get { return hasOgType; }
		}
		public int OgType {
		  get { return ogType_; }
		  set { SetOgType(value); }
		}
		public void SetOgType(int value) {
		  hasOgType = true;
		  ogType_ = value;
		}
		public bool HasOgId {
		  get { return hasOgId; }
		}
		public int OgId {
		  get { return ogId_; }
		  set { SetOgId(value); }
		}
		public void SetOgId(int value) {
		  hasOgId = true;
		  ogId_ = value;
		}
		public bool HasOgCanGetTime {
		  get { return hasOgCanGetTime; }
		}
		public int OgCanGetTime {
		  get { return ogCanGetTime_; }
		  set { SetOgCanGetTime(value); }
		}
		public void SetOgCanGetTime(int value) {
		  hasOgCanGetTime = true;
		  ogCanGetTime_ = value;
		}
		/// <summary>
		/// Holds -1 until SerializedSize first runs, then keeps that first sum.
		/// </summary>
		private int memoizedSerializedSize = -1;
		
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;
			
			size = 0;
			if (HasOgType) {
			  size += CodedOutputStream.ComputeInt32Size(1, OgType);
			}
			if (HasOgId) {
			  size += CodedOutputStream.ComputeInt32Size(2, OgId);
			}
			if (HasOgCanGetTime) {
			  size += CodedOutputStream.ComputeInt32Size(3, OgCanGetTime);
			}
			memoizedSerializedSize = size;
			return size;
		}
		
		public override void WriteTo(CodedOutputStream output) {
			int size = SerializedSize();
			if (HasOgType) {
				output.WriteInt32(1, OgType);
			}
			if (HasOgId) {
				output.WriteInt32(2, OgId);
			}
			if (HasOgCanGetTime) {
				output.WriteInt32(3, OgCanGetTime);
			}
		}
		
		/// <summary>
		/// Decoding overwrites only the fields present in the input; the others keep their values
		/// and flags.
		/// </summary>
		public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
			var result = (Msg_OnlineGift)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
					case 0: {
					return result;
				}
				default: {
					break;
				}
				case 8: {
					result.OgType = input.ReadInt32();
					break;
				}
				case 16: {
					result.OgId = input.ReadInt32();
					break;
				}
				case 24: {
					result.OgCanGetTime = input.ReadInt32();
					break;
				}
				}
			}
		}
		
		
		/// <summary>
		/// With no required fields, this always reports true.
		/// </summary>
		public override bool IsInitialized() {
			return true;
		}
		
	}
	
}
