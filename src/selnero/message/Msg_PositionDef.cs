/*
 * Holds five optional int32 values (an id, a side, X, Y and CanDrag) and moves them through the
 * protobuf wire format as fields 1 to 5. Each setter stores its value and raises its presence
 * flag. SerializedSize counts and caches only present fields, WriteTo writes them in the same
 * field order, and MergeFrom decodes varint tags 8 to 40 into an instance the caller supplies.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [global::System.Serializable]
  public class Msg_PositionDef : PacketDistributed {
    public const int positionIdFieldNumber = 1;
    private bool hasPositionId;
    public bool HasPositionId {
      get { return hasPositionId; }
    }
    private int positionId_ = 0;
    public int PositionId {
      get { return positionId_; }
      set { SetPositionId(value); }
    }
    public void SetPositionId(int value) {
      hasPositionId = true;
      positionId_ = value;
    }

    public const int sideFieldNumber = 2;
    private bool hasSide;
    public bool HasSide {
      get { return hasSide; }
    }
    private int side_ = 0;
    public int Side {
      get { return side_; }
      set { SetSide(value); }
    }
    public void SetSide(int value) {
      hasSide = true;
      side_ = value;
    }

    public const int xFieldNumber = 3;
    private bool hasX;
    public bool HasX {
      get { return hasX; }
    }
    private int x_ = 0;
    public int X {
      get { return x_; }
      set { SetX(value); }
    }
    public void SetX(int value) {
      hasX = true;
      x_ = value;
    }

    public const int yFieldNumber = 4;
    private bool hasY;
    public bool HasY {
      get { return hasY; }
    }
    private int y_ = 0;
    public int Y {
      get { return y_; }
      set { SetY(value); }
    }
    public void SetY(int value) {
      hasY = true;
      y_ = value;
    }

    public const int canDragFieldNumber = 5;
    private bool hasCanDrag;
    public bool HasCanDrag {
      get { return hasCanDrag; }
    }
    private int canDrag_ = 0;
    public int CanDrag {
      get { return canDrag_; }
      set { SetCanDrag(value); }
    }
    /// <summary>
    /// CanDrag is stored and sent as an int32, not a bool, so any integer value round-trips
    /// unchanged.
    /// </summary>
    public void SetCanDrag(int value) {
      hasCanDrag = true;
      canDrag_ = value;
    }


    /// <summary>
    /// Cached encoded size; -1 means it has not been computed yet.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPositionId) {
        // PositionId 1 costs 1 tag byte plus 1 value byte. With all five fields set to values from
        // 0 to 127, the total is 5 × 2 = 10 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, PositionId);
      }
      if (HasSide) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Side);
      }
      if (HasX) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, X);
      }
      if (HasY) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, Y);
      }
      if (HasCanDrag) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, CanDrag);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPositionId) {
        output.WriteInt32(1, PositionId);
      }
      if (HasSide) {
        output.WriteInt32(2, Side);
      }
      if (HasX) {
        output.WriteInt32(3, X);
      }
      if (HasY) {
        output.WriteInt32(4, Y);
      }
      if (HasCanDrag) {
        output.WriteInt32(5, CanDrag);
      }
    }
    /// <summary>
    /// _base must be a Msg_PositionDef or the cast throws InvalidCastException. A field that
    /// repeats keeps its last value, and a field absent from the input keeps what the instance
    /// already held.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {Msg_PositionDef _item_this = (Msg_PositionDef)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // Tag 0 means ReadTag reached the end of the input, which is the only way the loop
          // returns.
          case 0: {
            return _item_this;
          }
          case 8: {
            _item_this.PositionId = input.ReadInt32();
            break;
          }
          case 16: {
            _item_this.Side = input.ReadInt32();
            break;
          }
          case 24: {
            _item_this.X = input.ReadInt32();
            break;
          }
          case 32: {
            _item_this.Y = input.ReadInt32();
            break;
          }
          case 40: {
            _item_this.CanDrag = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// No field is required, so any combination of presence flags counts as complete.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
}
