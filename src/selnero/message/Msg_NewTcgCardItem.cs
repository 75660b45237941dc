/*
 * Carries one card-move message: source and destination side and position, a move-type string, and
 * card attributes such as id, name, cost and life. Each field sits beside a presence flag that its
 * setter raises. SerializedSize and WriteTo count and emit only flagged fields, in ascending
 * field-number order. MergeFrom decodes tags from a CodedInputStream into an existing instance
 * through the same setters, so every decoded field also becomes present.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;

namespace selnero.message {
	[System.Serializable]
	public class Msg_NewTcgCardItem : PacketDistributed {
		/// <summary>
		/// Each field-number constant combines with a wire type into the tag MergeFrom switches on,
		/// as number &lt;&lt; 3 | type: field 1 as a varint gives 8, field 5 as a length-delimited
		/// string gives 42.
		/// </summary>
		public const int fromTableSideFieldNumber = 1;
		/// <summary>
		/// The flag, not the value, decides whether a field is sent: a FromTableSide left at 0 is
		/// omitted, but one set to 0 with SetFromTableSide is written.
		/// </summary>
		private bool hasFromTableSide;
		private int fromTableSide_ = 0;
		public const int fromPosFieldNumber = 2;
		private bool hasFromPos;
		private int fromPos_ = 0;
		public const int toTableSideFieldNumber = 3;
		private bool hasToTableSide;
		private int toTableSide_ = 0;
		public const int toPosFieldNumber = 4;
		private bool hasToPos;
		private int toPos_ = 0;
		public const int moveTypeFieldNumber = 5;
		private bool hasMoveType;
		/// <summary>
		/// String fields start as the empty string with their flag clear, so reading MoveType or
		/// Name before any set or decode yields an empty string rather than null.
		/// </summary>
		private string moveType_ = "";
		public const int idFieldNumber = 6;
		private bool hasId;
		private int id_ = 0;
		public const int nameFieldNumber = 7;
		private bool hasName;
		private string name_ = "";
		public const int costFieldNumber = 8;
		private bool hasCost;
		private int cost_ = 0;
		public const int lifeFieldNumber = 9;
		private bool hasLife;
		private int life_ = 0;
		public const int backGroundFieldNumber = 10;
		private bool hasBackGround;
		private int backGround_ = 0;
		public const int foreGroundFieldNumber = 11;
		private bool hasForeGround;
		private int foreGround_ = 0;
		public const int qualityFieldNumber = 12;
		private bool hasQuality;
		private int quality_ = 0;
		
		public bool HasFromTableSide {
		  get { return hasFromTableSide; }
		}
		public int FromTableSide {
		  get { return fromTableSide_; }
		  set { SetFromTableSide(value); }
		}
		/// <summary>
		/// Every assignment path goes through this pattern, including the property setter and
		/// MergeFrom, and no member lowers a flag once raised.
		/// </summary>
		public void SetFromTableSide(int value) {
		  hasFromTableSide = true;
		  fromTableSide_ = value;
		}
		public bool HasFromPos {
		  get { return hasFromPos; }
		}
		public int FromPos {
		  get { return fromPos_; }
		  set { SetFromPos(value); }
		}
		public void SetFromPos(int value) {
		  hasFromPos = true;
		  fromPos_ = value;
		}
		public bool HasToTableSide {
		  get { return hasToTableSide; }
		}
		public int ToTableSide {
		  get { return toTableSide_; }
		  set { SetToTableSide(value); }
		}
		public void SetToTableSide(int value) {
		  hasToTableSide = true;
		  toTableSide_ = value;
		}
		public bool HasToPos {
		  get { return hasToPos; }
		}
		public int ToPos {
		  get { return toPos_; }
		  set { SetToPos(value); }
		}
		public void SetToPos(int value) {
		  hasToPos = true;
		  toPos_ = value;
		}
		
		public bool HasMoveType {
		  get { return hasMoveType; }
		}
		public string MoveType {
		  get { return moveType_; }
		  set { SetMoveType(value); }
		}
		public void SetMoveType(string value) {
		  hasMoveType = true;
		  moveType_ = value;
		}
		public bool HasId {
		  get { return hasId; }
		}
		public int Id {
		  get { return id_; }
		  set { SetId(value); }
		}
		public void SetId(int value) {
		  hasId = true;
		  id_ = value;
		}
		public bool HasName {
		  get { return hasName; }
		}
		public string Name {
		  get { return name_; }
		  set { SetName(value); }
		}
		public void SetName(string value) {
		  hasName = true;
		  name_ = value;
		}
		public bool HasCost {
		  get { return hasCost; }
		}
		public int Cost {
		  get { return cost_; }
		  set { SetCost(value); }
		}
		public void SetCost(int value) {
		  hasCost = true;
		  cost_ = value;
		}
		public bool HasLife {
		  get { return hasLife; }
		}
		public int Life {
		  get { return life_; }
		  set { SetLife(value); }
		}
		public void SetLife(int value) {
		  hasLife = true;
		  life_ = value;
		}
		public bool HasBackGround {
		  get { return hasBackGround; }
		}
		public int BackGround {
		  get { return backGround_; }
		  set { SetBackGround(value); }
		}
		public void SetBackGround(int value) {
		  hasBackGround = true;
		  backGround_ = value;
		}
		public bool HasForeGround {
		  get { return hasForeGround; }
		}
		public int ForeGround {
		  get { return foreGround_; }
		  set { SetForeGround(value); }
		}
		public void SetForeGround(int value) {
		  hasForeGround = true;
		  foreGround_ = value;
		}
		public bool HasQuality {
		  get { return hasQuality; }
		}
		public int Quality {
		  get { return quality_; }
		  set { SetQuality(value); }
		}
		public void SetQuality(int value) {
		  hasQuality = true;
		  quality_ = value;
		}
		/// <summary>
		/// -1 marks the size as not yet computed, since any real sum is 0 or more; an instance with
		/// no fields set caches 0.
		/// </summary>
		private int memoizedSerializedSize = -1;
		
		/// <summary>
		/// Sums tag plus payload bytes for each present field. Example: FromTableSide = 1 costs 1
		/// tag byte plus 1 varint byte, and MoveType = "ab" costs 1 tag byte, 1 length byte and 2
		/// UTF-8 bytes, giving 6, which is cached and returned on later calls.
		/// </summary>
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;
			
			size = 0;
			if (HasFromTableSide) {
			  // A negative int32 is encoded as a 10-byte varint, so such a field costs 11 bytes
			  // here.
			  size += CodedOutputStream.ComputeInt32Size(1, FromTableSide);
			}
			if (HasFromPos) {
			  size += CodedOutputStream.ComputeInt32Size(2, FromPos);
			}
			if (HasToTableSide) {
			  size += CodedOutputStream.ComputeInt32Size(3, ToTableSide);
			}
			if (HasToPos) {
			  size += CodedOutputStream.ComputeInt32Size(4, ToPos);
			}
			if (HasMoveType) {
			  size += CodedOutputStream.ComputeStringSize(5, MoveType);
			}
			if (HasId) {
			  size += CodedOutputStream.ComputeInt32Size(6, Id);
			}
			if (HasName) {
			  size += CodedOutputStream.ComputeStringSize(7, Name);
			}
			if (HasCost) {
			  size += CodedOutputStream.ComputeInt32Size(8, Cost);
			}
			if (HasLife) {
			  size += CodedOutputStream.ComputeInt32Size(9, Life);
			}
			if (HasBackGround) {
			  size += CodedOutputStream.ComputeInt32Size(backGroundFieldNumber, BackGround);
			}
			if (HasForeGround) {
			  size += CodedOutputStream.ComputeInt32Size(foreGroundFieldNumber, ForeGround);
			}
			if (HasQuality) {
			  size += CodedOutputStream.ComputeInt32Size(qualityFieldNumber, Quality);
			}
			memoizedSerializedSize = size;
			return size;
		}
		
		/// <summary>
		/// Uses the same presence checks and order as SerializedSize, so the bytes written match
		/// the count it reports.
		/// </summary>
		public override void WriteTo(CodedOutputStream output) {
			int size = SerializedSize();
			if (HasFromTableSide) {
				output.WriteInt32(1, FromTableSide);
			}
			if (HasFromPos) {
				output.WriteInt32(2, FromPos);
			}
			if (HasToTableSide) {
				output.WriteInt32(3, ToTableSide);
			}
			if (HasToPos) {
				output.WriteInt32(4, ToPos);
			}
			if (HasMoveType) {
				output.WriteString(5, MoveType);
			}
			if (HasId) {
				output.WriteInt32(6, Id);
			}
			if (HasName) {
				output.WriteString(7, Name);
			}
			if (HasCost) {
				output.WriteInt32(8, Cost);
			}
			if (HasLife) {
				output.WriteInt32(9, Life);
			}
			if (HasBackGround) {
				output.WriteInt32(backGroundFieldNumber, BackGround);
			}
			if (HasForeGround) {
				output.WriteInt32(foreGroundFieldNumber, ForeGround);
			}
			if (HasQuality) {
				output.WriteInt32(qualityFieldNumber, Quality);
			}
		}
		
		/// <summary>
		/// Casts _base to this type, which throws InvalidCastException for any other message type.
		/// Fields absent from the input keep their earlier values, and a tag that repeats
		/// overwrites the earlier value.
		/// </summary>
		public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
			var result = (Msg_NewTcgCardItem)_base;
			while (true) {
				// ReadTag returns 0 at end of input, which case 0 turns into the loop's only exit.
				uint tag = input.ReadTag();
				switch (tag) {
					case 0: {
					return result;
				}
				default: {
					break;
				}
				// Tag 8 is field 1 with wire type 0 (varint); each later case steps by 8 per field
				// number.
				case 8: {
					result.FromTableSide = input.ReadInt32();
					break;
				}
				case 16: {
					result.FromPos = input.ReadInt32();
					break;
				}
				case 24: {
					result.ToTableSide = input.ReadInt32();
					break;
				}
				case 32: {
					result.ToPos = input.ReadInt32();
					break;
				}
				// 42 = 5 << 3 | 2, where wire type 2 marks the length-delimited string.
				case 42: {
					result.MoveType = input.ReadString();
					break;
				}
				case 48: {
					result.Id = input.ReadInt32();
					break;
				}
				case 58: {
					result.Name = input.ReadString();
					break;
				}
				case 64: {
					result.Cost = input.ReadInt32();
					break;
				}
				case 72: {
					result.Life = input.ReadInt32();
					break;
				}
				case 80: {
					result.BackGround = input.ReadInt32();
					break;
				}
				case 88: {
					result.ForeGround = input.ReadInt32();
					break;
				}
				// 96 = 12 << 3, the varint tag of the last field, quality.
				case 96: {
					result.Quality = input.ReadInt32();
					break;
				}
				}
			}
		}
		
		
		/// <summary>
		/// No field is required, so the message reports itself complete whatever flags are set.
		/// </summary>
		public override bool IsInitialized() {
			return true;
		}
		
	}
	
}
