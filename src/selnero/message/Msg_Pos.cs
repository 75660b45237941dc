/*
 * Holds three optional int32 coordinates and encodes, sizes and decodes them as protobuf fields 1
 * to 3. A setter marks its coordinate present. Only present coordinates are counted by
 * SerializedSize and written by WriteTo, in field order, and MergeFrom fills an existing instance
 * from tags 8, 16 and 24 until the input ends.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [global::System.Serializable]
  public class Msg_Pos : PacketDistributed {
    public const int posXFieldNumber = 1;
    private bool hasPosX;
    public bool HasPosX {
      get { return hasPosX; }
    }
    private int posX_ = 0;
    public int PosX {
      get { return posX_; }
      set { SetPosX(value); }
    }
    public void SetPosX(int value) {
      hasPosX = true;
      posX_ = value;
    }

    public const int posYFieldNumber = 2;
    private bool hasPosY;
    public bool HasPosY {
      get { return hasPosY; }
    }
    private int posY_ = 0;
    public int PosY {
      get { return posY_; }
      set { SetPosY(value); }
    }
    public void SetPosY(int value) {
      hasPosY = true;
      posY_ = value;
    }

    public const int posZFieldNumber = 3;
    private bool hasPosZ;
    public bool HasPosZ {
      get { return hasPosZ; }
    }
    private int posZ_ = 0;
    public int PosZ {
      get { return posZ_; }
      set { SetPosZ(value); }
    }
    public void SetPosZ(int value) {
      hasPosZ = true;
      posZ_ = value;
    }


    /// <summary>
    /// Cached encoded size; -1 means it has not been computed yet.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPosX) {
        // Tag byte plus varint: PosX 100 takes 1 + 1 = 2 bytes, and PosX -1 takes 1 + 10 = 11,
        // because a negative int32 is encoded as a 64-bit varint.
        size += pb::CodedOutputStream.ComputeInt32Size(1, PosX);
      }
      if (HasPosY) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, PosY);
      }
      if (HasPosZ) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, PosZ);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPosX) {
        output.WriteInt32(1, PosX);
      }
      if (HasPosY) {
        output.WriteInt32(2, PosY);
      }
      if (HasPosZ) {
        output.WriteInt32(3, PosZ);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {Msg_Pos _item_this = (Msg_Pos)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // A zero tag marks the end of the input and returns the filled instance. A coordinate
          // that appears more than once keeps its last value.
          case 0: {
            return _item_this;
          }
          case 8: {
            _item_this.PosX = input.ReadInt32();
            break;
          }
          case 16: {
            _item_this.PosY = input.ReadInt32();
            break;
          }
          case 24: {
            _item_this.PosZ = input.ReadInt32();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      return true;
    }
  }
}
