/*
 * Holds a cell-mesh message with an id, two Msg_Pos sub-messages, four optional ints and four
 * repeated int lists, and converts it to and from the protocol buffer wire format. Each optional
 * scalar pairs a value with a has-flag that its setter raises, and only flagged scalars are sized
 * and written. SerializedSize computes the byte length once and stores it. WriteTo emits the
 * fields in the same order and with the same tags. MergeFrom reads tags back into an existing
 * instance, overwriting scalars and appending to lists.
 */
using System.Collections.Generic;

namespace selnero.message
{
    [System.Serializable]
	public class GCAddCellMesh : PacketDistributed
	{
		/// <summary>
		/// Set by SetId and never cleared here. It decides whether field 1 is sized and written, so
		/// an Id explicitly set to 0 is still sent.
		/// </summary>
		private bool hasId;
		public const int idFieldNumber = 1;
		private long id_ = 0L;
		public bool HasId {
			get {
				return hasId;
			}
		}
		public long Id {
			get {
				return id_;
			}
			set {
				SetId (value);
			}
		}
		public void SetId (long value) {
			hasId = true;
			id_ = value;
		}
		private bool hasPos;
		public const int posFieldNumber = 2;
		/// <summary>
		/// Starts as an empty Msg_Pos so the Pos getter is non-null before a value arrives.
		/// SerializedSize and WriteTo include it whether or not hasPos is set.
		/// </summary>
		private Msg_Pos pos_ = new Msg_Pos();
		public bool HasPos {
			get {
				return hasPos;
			}
		}
		public Msg_Pos Pos {
			get {
				return pos_;
			}
			set {
				SetPos (value);
			}
		}
		public void SetPos(Msg_Pos value) {
			hasPos = true;
			pos_ = value;
		}
		private bool hasDir;
		public const int dirFieldNumber = 3;
		/// <summary>
		/// Same default and handling as pos_, but under field 3.
		/// </summary>
		private Msg_Pos dir_ = new Msg_Pos();
		public bool HasDir {
			get {
				return hasDir;
			}
		}
		public Msg_Pos Dir {
			get {
				return dir_;
			}
			set {
				SetDir (value);
			}
		}
		public void SetDir(Msg_Pos value) {
			hasDir = true;
			dir_ = value;
		}
		private bool hasRows;
		public const int rowsFieldNumber = 4;
		private int rows_ = 0;
		public bool HasRows {
			get {
				return hasRows;
			}
		}
		public int Rows {
			get {
				return rows_;
			}
			set {
				SetRows (value);
			}
		}
		public void SetRows (int value) {
			hasRows = true;
			rows_ = value;
		}
		private bool hasLine;
		public const int lineFieldNumber = 5;
		private int line_ = 0;
		public bool HasLine {
			get {
				return hasLine;
			}
		}
		public int Line {
			get {
				return line_;
			}
			set {
				SetLine (value);
			}
		}
		public void SetLine (int value) {
			hasLine = true;
			line_ = value;
		}
		private bool hasScale;
		public const int scaleFieldNumber = 6;
		private int scale_ = 0;
		public bool HasScale {
			get {
				return hasScale;
			}
		}
		public int Scale {
			get {
				return scale_;
			}
			set {
				SetScale (value);
			}
		}
		public void SetScale (int value) {
			hasScale = true;
			scale_ = value;
		}
		private bool hasDefault_cell;
		public const int default_cellFieldNumber = 7;
		private int default_cell_ = 0;
		public bool HasDefault_cell {
			get {
				return hasDefault_cell;
			}
		}
		public int Default_cell {
			get {
				return default_cell_;
			}
			set {
				SetDefault_cell (value);
			}
		}
		public void SetDefault_cell (int value) {
			hasDefault_cell = true;
			default_cell_ = value;
		}
		public const int heightFieldNumber = 8;
		/// <summary>
		/// Repeated field 8. Values keep their arrival order, and each element is written with its
		/// own tag rather than as one packed block.
		/// </summary>
		private Google.ProtocolBuffers.Collections.PopsicleList<int> height_ = new Google.ProtocolBuffers.Collections.PopsicleList<int>();
		public IList<int> heightList {
			// Callers get a read-only view, so the list grows only through AddHeight.
			get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(height_); }
		}
		public int heightCount {
			get { return height_.Count; }
		}
		/// <summary>
		/// The index must lie in 0 to heightCount - 1.
		/// </summary>
		public int GetHeight(int index) {
			return height_ [index];
		}
		public void AddHeight(int value) {
			height_.Add (value);
		}
		public const int floorFieldNumber = 9;
		private Google.ProtocolBuffers.Collections.PopsicleList<int> floor_ = new Google.ProtocolBuffers.Collections.PopsicleList<int>();
		public IList<int> floorList {
			get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(floor_); }
		}
		public int floorCount {
			get { return floor_.Count; }
		}
		public int GetFloor(int index) {
			return floor_ [index];
		}
		public void AddFloor(int value) {
			floor_.Add (value);
		}
		public const int itemFieldNumber = 10;
		private Google.ProtocolBuffers.Collections.PopsicleList<int> item_ = new Google.ProtocolBuffers.Collections.PopsicleList<int>();
		public IList<int> itemList {
			get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(item_); }
		}
		public int itemCount {
			get { return item_.Count; }
		}
		public int GetItem(int index) {
			return item_ [index];
		}
		public void AddItem(int value) {
			item_.Add (value);
		}
		public const int item_posFieldNumber = 11;
		private Google.ProtocolBuffers.Collections.PopsicleList<int> item_pos_ = new Google.ProtocolBuffers.Collections.PopsicleList<int>();
		public IList<int> item_posList {
			get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(item_pos_); }
		}
		public int item_posCount {
			get { return item_pos_.Count; }
		}
		public int GetItem_pos(int index) {
			return item_pos_ [index];
		}
		public void AddItem_pos(int value) {
			item_pos_.Add (value);
		}
		/// <summary>
		/// -1 marks the size as not yet computed. A computed size is always 0 or more, so the two
		/// cannot clash.
		/// </summary>
		private int memoizedSerializedSize = -1;
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasId) {
				// The field 1 tag takes one byte. An Id of 5 adds a one-byte varint, giving 2
				// bytes, while a negative Id takes a full 10-byte varint plus the tag.
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size (1, Id);
			}
			int msgSize422;
			msgSize422 = Pos.SerializedSize ();
			// A length-delimited sub-message costs one tag byte, a varint holding the body length,
			// then the body. A Pos body of 4 bytes costs 1 + 1 + 4 = 6.
			size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize (2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size ((uint)msgSize422) + msgSize422;
			int msgSize429;
			msgSize429 = Dir.SerializedSize ();
			size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize (3) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size ((uint)msgSize429) + msgSize429;
			if (HasRows) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size (4, Rows);
			}
			if (HasLine) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size (5, Line);
			}
			if (HasScale) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size (6, Scale);
			}
			if (HasDefault_cell) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size (7, Default_cell);
			}
			{
				int dataSize = 0;
				foreach (int element in heightList) {
					dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag (element);
				}
				size += dataSize;
				// Each element gets its own tag, and field numbers 8 to 11 fit in a one-byte tag,
				// so one byte is added per element. Heights of 1, 200 and 5 give 1 + 2 + 1 data
				// bytes plus 3 tag bytes = 7.
				size += height_.Count;
			}
			{
				int dataSize = 0;
				foreach (int element in floorList) {
					dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag (element);
				}
				size += dataSize;
				size += floor_.Count;
			}
			{
				int dataSize = 0;
				foreach (int element in itemList) {
					dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag (element);
				}
				size += dataSize;
				size += item_.Count;
			}
			{
				int dataSize = 0;
				foreach (int element in item_posList) {
					dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag (element);
				}
				size += dataSize;
				size += item_pos_.Count;
			}

			// Stored so that later calls, including a parent message sizing this one, skip walking
			// the lists again.
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
			int size = SerializedSize ();
			if (HasId) {
				output.WriteInt64 (1, Id);
			}
			// Pos and Dir are written unconditionally, matching SerializedSize. The length prefix
			// must equal the body size so a reader knows where the sub-message ends.
			output.WriteTag (2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
			output.WriteRawVarint32 ((uint)Pos.SerializedSize ());
			Pos.WriteTo (output);
			output.WriteTag (3, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
			output.WriteRawVarint32 ((uint)Dir.SerializedSize ());
			Dir.WriteTo (output);
			if (HasRows) {
				output.WriteInt32 (4, Rows);
			}
			if (HasLine) {
				output.WriteInt32 (5, Line);
			}
			if (HasScale) {
				output.WriteInt32 (6, Scale);
			}
			if (HasDefault_cell) {
				output.WriteInt32 (7, Default_cell);
			}
			// The order of fields here must match the tally in SerializedSize. An empty list
			// writes nothing.
			if (height_.Count > 0) {
				foreach (int element in heightList) {
					output.WriteInt32(8, element);
				}
			}
			if (floor_.Count > 0) {
				foreach (int element in floorList) {
					output.WriteInt32(9, element);
				}
			}
			if (item_.Count > 0) {
				foreach (int element in itemList) {
					output.WriteInt32(itemFieldNumber, element);
				}
			}
			if (item_pos_.Count > 0) {
				foreach (int element in item_posList) {
					output.WriteInt32(item_posFieldNumber, element);
				}
			}
		}
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input,PacketDistributed _base) {
			// Parses into the instance passed as _base rather than into a new one. A packet of any
			// other type makes this cast throw.
			GCAddCellMesh ret = (GCAddCellMesh)_base;
			while (true) {
				// Each tag is the field number shifted left by 3, ORed with the wire type. For
				// example, 8 is field 1 as a varint, 18 is field 2 length-delimited (2 << 3 | 2),
				// and 64 is field 8 as a varint. ReadTag gives 0 at the end of input, which ends
				// the loop.
				uint tag = input.ReadTag ();
				switch (tag) {
				case 0:
					return ret;
				// Any other tag leaves ret unchanged, and the loop goes on to the next ReadTag.
				default: {
						break;
					}
				case 8: {
						ret.Id = input.ReadInt64();
						break;
					}
				case 18: {
						// A fresh Msg_Pos is filled and then replaces the current Pos, so if field
						// 2 repeats, only the last one read is kept.
						Msg_Pos subBuilder = new Msg_Pos();
						input.ReadMessage (subBuilder);
						ret.Pos = subBuilder;
						break;
					}
				case 26: {
						Msg_Pos subBuilder = new Msg_Pos();
						input.ReadMessage (subBuilder);
						ret.Dir = subBuilder;
						break;
					}
				case 32: {
						ret.Rows = input.ReadInt32();
						break;
					}
				case 40: {
						ret.Line = input.ReadInt32();
						break;
					}
				case 48: {
						ret.Scale = input.ReadInt32();
						break;
					}
				case 56: {
						ret.Default_cell = input.ReadInt32();
						break;
					}
				case 64: {
					// Repeated fields append, so merging twice into one instance accumulates
					// elements.
					ret.AddHeight(input.ReadInt32());
					break;
				}
				case 72: {
					ret.AddFloor(input.ReadInt32());
					break;
				}
				case 80: {
					ret.AddItem(input.ReadInt32());
					break;
				}
				case 88: {
					ret.AddItem_pos(input.ReadInt32());
					break;
				}
				}
			}
		}
		public override bool IsInitialized() {
			// Only sub-messages flagged as set are checked. The four int lists need no validation.
			if (HasPos) {
				if (!Pos.IsInitialized()) return false;
			}
			if (HasDir) {
				if (!Dir.IsInitialized()) return false;
			}
			return true;
		}
	}
}
