/*
 * Holds a six-field protocol buffer message (four 32-bit integers, one 64-bit integer and a
 * string) and converts it to and from the wire format for the PacketDistributed base. Setters
 * store values and raise has-flags, which decide what SerializedSize counts and WriteTo writes,
 * and MergeFrom fills an existing object through the same setters. SerializedSize caches its
 * result in memoizedSerializedSize.
 */
#pragma warning disable 1591,612
#region Designer generated code

using System;
using Google.ProtocolBuffers;

namespace selnero.message
{
  [global::System.SerializableAttribute]
  public class Msg_ManorFlag : PacketDistributed
  {
    #region Fields
    #region newstate

    public const int newstateFieldNumber = 1;
    private bool hasNewstate;
    public bool HasNewstate {
      get { return hasNewstate; }
    }

    private int newstate_ = 0;

    public int Newstate {
      get { return newstate_; }
      set { SetNewstate(value); }
    }
    public void SetNewstate(int value) {
      hasNewstate = true;
      newstate_ = value;
    }

    #endregion

    #region newownerid

    public const int newowneridFieldNumber = 2;
    private bool hasNewownerid;
    public bool HasNewownerid {
      get { return hasNewownerid; }
    }

    private int newownerid_ = 0;

    public int Newownerid {
      get { return newownerid_; }
      set { SetNewownerid(value); }
    }
    public void SetNewownerid(int value) {
      hasNewownerid = true;
      newownerid_ = value;
    }

    #endregion

    #region gangId

    public const int gangIdFieldNumber = 3;
    private bool hasGangId;
    public bool HasGangId {
      get { return hasGangId; }
    }

    /// <summary>
    /// GangId is the only 64-bit field here. It is sized with ComputeInt64Size, written with
    /// WriteInt64 and read with ReadInt64, and all three must change together if its type does.
    /// </summary>
    private long gangId_ = (long)0L;

    public long GangId {
      get { return gangId_; }
      set { SetGangId(value); }
    }
    public void SetGangId(long value) {
      hasGangId = true;
      gangId_ = value;
    }

    #endregion

    #region x

    public const int xFieldNumber = 4;
    private bool hasX;
    public bool HasX {
      get { return hasX; }
    }

    /// <summary>
    /// x and z are plain int32 fields 4 and 5 with tags 32 and 40. Nothing here limits their range,
    /// and a negative value costs ten varint bytes.
    /// </summary>
    private int x_ = 0;

    public int X {
      get { return x_; }
      set { SetX(value); }
    }
    public void SetX(int value) {
      hasX = true;
      x_ = value;
    }

    #endregion

    #region z

    public const int zFieldNumber = 5;
    private bool hasZ;
    public bool HasZ {
      get { return hasZ; }
    }

    private int z_ = 0;

    public int Z {
      get { return z_; }
      set { SetZ(value); }
    }
    public void SetZ(int value) {
      hasZ = true;
      z_ = value;
    }

    #endregion

    #region name

    public const int nameFieldNumber = 6;
    private bool hasName;
    public bool HasName {
      get { return hasName; }
    }

    /// <summary>
    /// Empty by default with HasName false, so an unset name is left out of the output rather than
    /// written as a zero-length string.
    /// </summary>
    private string name_ = "";

    public string Name {
      get { return name_; }
      set { SetName(value); }
    }
    public void SetName(string value) {
      hasName = true;
      name_ = value;
    }

    #endregion

    #endregion

    /// <summary>
    /// -1 stands for a size not yet computed; SerializedSize returns any other stored value
    /// directly.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {

        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasNewstate) {
          size += CodedOutputStream.ComputeInt32Size(1, Newstate);
        }
        if (HasNewownerid) {
          size += CodedOutputStream.ComputeInt32Size(2, Newownerid);
        }
        if (HasGangId) {
          // A gang id of 1 costs the tag plus one byte, 2 in all; a value near 2^40 needs six
          // varint bytes, 7 in all.
          size += CodedOutputStream.ComputeInt64Size(3, GangId);
        }
        if (HasX) {
          size += CodedOutputStream.ComputeInt32Size(4, X);
        }
        if (HasZ) {
          size += CodedOutputStream.ComputeInt32Size(5, Z);
        }
        if (HasName) {
          size += CodedOutputStream.ComputeStringSize(6, Name);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(CodedOutputStream output) {
      // Fields go out in field-number order under the same has-flag tests as SerializedSize.
      int size = SerializedSize();
      if (HasNewstate) {
        output.WriteInt32(1, Newstate);
      }
      if (HasNewownerid) {
        output.WriteInt32(2, Newownerid);
      }
      if (HasGangId) {
        output.WriteInt64(3, GangId);
      }
      if (HasX) {
        output.WriteInt32(4, X);
      }
      if (HasZ) {
        output.WriteInt32(5, Z);
      }
      if (HasName) {
        output.WriteString(6, Name);
      }
    }


      public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
        // Throws InvalidCastException if _base is not a Msg_ManorFlag; otherwise decodes into it
        // and returns it when ReadTag gives 0 at end of input.
        Msg_ManorFlag self = (Msg_ManorFlag)_base;
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return self;
            }
            case 8: {
              self.Newstate = input.ReadInt32();
              break;
            }
            case 16: {
              self.Newownerid = input.ReadInt32();
              break;
            }
            case 24: {
              self.GangId = input.ReadInt64();
              break;
            }
            case 32: {
              self.X = input.ReadInt32();
              break;
            }
            case 40: {
              self.Z = input.ReadInt32();
              break;
            }
            // Tag 50 is field 6 with wire type 2 (6 * 8 + 2); ReadString takes the length prefix
            // and then that many UTF-8 bytes.
            case 50: {
              self.Name = input.ReadString();
              break;
            }
          }
        }
      }

      /// <summary>
      /// Nothing is required, so this holds for every instance.
      /// </summary>
      public override bool IsInitialized() {
          return true;
      }
  }

}

#endregion Designer generated code
