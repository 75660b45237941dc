/*
 * Holds a result with a 64-bit winner id, winner name, 64-bit loser id, loser name and an int32
 * seat, as fields 1 to 5 in the protocol buffers wire format. Every field is optional and has a
 * presence flag that its setter raises. SerializedSize and WriteTo emit only flagged fields, in
 * field-number order. MergeFrom reads tags until the stream yields 0, using the varint reader for
 * the ids and seat and the string reader for the names. The size is cached after the first
 * computation.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class GCWuKuiFinalDareResult : PacketDistributed {
    #region Construction
    public GCWuKuiFinalDareResult() {}
    #endregion
    #region Fields
    private long winnerId_ = 0L;
    /// <summary>
    /// Defaults to an empty string, but it is sent only after SetWinnerName raises its flag.
    /// </summary>
    private string winnerName_ = "";
    private long loserId_ = 0L;
    private string loserName_ = "";
    private int seat_ = 0;
    #endregion
    #region Standard message methods
    /// <summary>
    /// Holds -1 until SerializedSize runs, then the cached total.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasWinnerId) {
        // Example: WinnerId 1000000 is a three-byte varint, so with the tag the field costs 4
        // bytes.
        size += pb::CodedOutputStream.ComputeInt64Size(1, WinnerId);
      }
      if (HasWinnerName) {
        // String size counts UTF-8 bytes: "abc" costs 1 tag + 1 length + 3 = 5 bytes, and each
        // non-ASCII character takes two or more bytes.
        size += pb::CodedOutputStream.ComputeStringSize(2, WinnerName);
      }
      if (HasLoserId) {
        size += pb::CodedOutputStream.ComputeInt64Size(3, LoserId);
      }
      if (HasLoserName) {
        size += pb::CodedOutputStream.ComputeStringSize(4, LoserName);
      }
      if (HasSeat) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, Seat);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();

      if (HasWinnerId) {
        output.WriteInt64(1, WinnerId);
      }
      if (HasWinnerName) {
        output.WriteString(2, WinnerName);
      }
      if (HasLoserId) {
        output.WriteInt64(3, LoserId);
      }
      if (HasLoserName) {
        output.WriteString(4, LoserName);
      }
      if (HasSeat) {
        output.WriteInt32(5, Seat);
      }
    }
    
    #endregion
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCWuKuiFinalDareResult self=(GCWuKuiFinalDareResult)_base;
      while (true) {
        uint tag = input.ReadTag();
        // Tags 8, 24 and 40 are fields 1, 3 and 5 as varints; 18 and 34 are fields 2 and 4 as
        // length-delimited strings.
        switch (tag) {
          case 0: {
            return self;
          }
          default: {
            break;
          }
          case 8: {
            self.WinnerId = input.ReadInt64();
            break;
          }
          case 18: {
            self.WinnerName = input.ReadString();
            break;
          }
          case 24: {
            self.LoserId = input.ReadInt64();
            break;
          }
          case 34: {
            self.LoserName = input.ReadString();
            break;
          }
          case 40: {
            self.Seat = input.ReadInt32();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      return true;
    }

    #region Extensions
    #endregion
    public const int winnerIdFieldNumber = 1;
    private bool hasWinnerId;
    public bool HasWinnerId {
      get { return hasWinnerId; }
    }
    public long WinnerId {
      get { return winnerId_; }
      set { SetWinnerId(value); }
    }
    public void SetWinnerId(long value) {
      hasWinnerId = true;
      winnerId_ = value;
    }
    public const int winnerNameFieldNumber = 2;
    private bool hasWinnerName;
    public bool HasWinnerName {
      get { return hasWinnerName; }
    }
    public string WinnerName {
      get { return winnerName_; }
      set { SetWinnerName(value); }
    }
    /// <summary>
    /// Setting an empty string still raises the flag, so an empty name is written with a zero
    /// length instead of being omitted.
    /// </summary>
    public void SetWinnerName(string value) {
      hasWinnerName = true;
      winnerName_ = value;
    }
    public const int loserIdFieldNumber = 3;
    private bool hasLoserId;
    public bool HasLoserId {
      get { return hasLoserId; }
    }
    public long LoserId {
      get { return loserId_; }
      set { SetLoserId(value); }
    }
    public void SetLoserId(long value) {
      hasLoserId = true;
      loserId_ = value;
    }
    public const int loserNameFieldNumber = 4;
    private bool hasLoserName;
    public bool HasLoserName {
      get { return hasLoserName; }
    }
    public string LoserName {
      get { return loserName_; }
      set { SetLoserName(value); }
    }
    public void SetLoserName(string value) {
      hasLoserName = true;
      loserName_ = value;
    }
    public const int seatFieldNumber = 5;
    private bool hasSeat;
    public bool HasSeat {
      get { return hasSeat; }
    }
    public int Seat {
      get { return seat_; }
      set { SetSeat(value); }
    }
    public void SetSeat(int value) {
      hasSeat = true;
      seat_ = value;
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
