/*
 * Carries an id, a score and a flag for each of two sides as a six-field protobuf-style message:
 * ids are 64-bit, scores and flags 32-bit, all encoded as varints. Setters store the value and
 * raise a has-flag; SerializedSize and WriteTo cover only flagged fields, in field order 1 to 6,
 * and MergeFrom reads tags back into the given instance until ReadTag returns 0. The size is
 * cached after its first computation.
 */
#pragma warning disable 1591, 0612
using System;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;

namespace selnero.message {
  [Serializable]
  public partial class Msg_ManorScore : PacketDistributed {
    /// <summary>
    /// Field 1 uses tag 8 = (1 &lt;&lt; 3) | 0; all six fields are varints, so their tags run 8,
    /// 16, 24, 32, 40, 48.
    /// </summary>
    public const int leftidFieldNumber = 1;
    /// <summary>
    /// Raised by SetLeftid even for 0, so an explicit zero id is still written.
    /// </summary>
    private bool hasLeftid;
    public bool HasLeftid{get{return hasLeftid;}}
    private  long leftid_ = 0L;
    public long Leftid{get{return leftid_;}set{SetLeftid(value);}}
    public void SetLeftid(long value) {
      hasLeftid = true;
      leftid_ = value;
    }

    public const int leftScoreFieldNumber = 2;
    private bool hasLeftScore;
    public bool HasLeftScore{get{return hasLeftScore;}}
    private  int leftScore_ = 0;
    public int LeftScore{get{return leftScore_;}set{SetLeftScore(value);}}
    public void SetLeftScore(int value) {
      hasLeftScore = true;
      leftScore_ = value;
    }

    public const int leftflagFieldNumber = 3;
    private bool hasLeftflag;
    public bool HasLeftflag{get{return hasLeftflag;}}
    private  int leftflag_ = 0;
    public int Leftflag{get{return leftflag_;}set{SetLeftflag(value);}}
    public void SetLeftflag(int value) {
      hasLeftflag = true;
      leftflag_ = value;
    }

    /// <summary>
    /// Right-side fields 4 to 6 repeat the types of left-side fields 1 to 3.
    /// </summary>
    public const int rightidFieldNumber = 4;
    private bool hasRightid;
    public bool HasRightid{get{return hasRightid;}}
    private  long rightid_ = 0L;
    public long Rightid{get{return rightid_;}set{SetRightid(value);}}
    public void SetRightid(long value) {
      hasRightid = true;
      rightid_ = value;
    }

    public const int rightScoreFieldNumber = 5;
    private bool hasRightScore;
    public bool HasRightScore{get{return hasRightScore;}}
    private  int rightScore_ = 0;
    public int RightScore{get{return rightScore_;}set{SetRightScore(value);}}
    public void SetRightScore(int value) {
      hasRightScore = true;
      rightScore_ = value;
    }

    public const int rightflagFieldNumber = 6;
    private bool hasRightflag;
    public bool HasRightflag{get{return hasRightflag;}}
    private  int rightflag_ = 0;
    public int Rightflag{get{return rightflag_;}set{SetRightflag(value);}}
    public void SetRightflag(int value) {
      hasRightflag = true;
      rightflag_ = value;
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      // -1 means not yet computed; once a size is stored, later calls return it without checking
      // the fields again.
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasLeftid) {
        // Tag plus varint: Leftid = 300 costs 1 + 2 = 3 bytes, while a negative value takes 10
        // value bytes.
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, Leftid);
      }
      if (HasLeftScore) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, LeftScore);
      }
      if (HasLeftflag) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, Leftflag);
      }
      if (HasRightid) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt64Size(4, Rightid);
      }
      if (HasRightScore) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, RightScore);
      }
      if (HasRightflag) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt32Size(6, Rightflag);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      // Same order and presence tests as SerializedSize, fields 1 to 6.
      if (HasLeftid) {
        output.WriteInt64(1, Leftid);
      }
      if (HasLeftScore) {
        output.WriteInt32(2, LeftScore);
      }
      if (HasLeftflag) {
        output.WriteInt32(3, Leftflag);
      }
      if (HasRightid) {
        output.WriteInt64(4, Rightid);
      }
      if (HasRightScore) {
        output.WriteInt32(5, RightScore);
      }
      if (HasRightflag) {
        output.WriteInt32(6, Rightflag);
      }
    }



    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
    	// The cast requires _base to be a Msg_ManorScore; values read replace that instance's
    	// fields, and the same instance is returned.
    	Msg_ManorScore _this = (Msg_ManorScore) (_base);
      while (true) {
        // Tag 0 at end of input is the only return path; e.g. bytes 10 07 give tag 16 and set
        // LeftScore to 7.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return (Msg_ManorScore) _this;
          }
          case 8: {
            _this.Leftid = input.ReadInt64();
            break;
          }
          case 16: {
            _this.LeftScore = input.ReadInt32();
            break;
          }
          case 24: {
            _this.Leftflag = input.ReadInt32();
            break;
          }
          case 32: {
            _this.Rightid = input.ReadInt64();
            break;
          }
          case 40: {
            _this.RightScore = input.ReadInt32();
            break;
          }
          case 48: {
            _this.Rightflag = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// No field is required, so this always reports true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }

  }
  
}

#pragma warning restore 1591, 0612
