/*
 * Holds one record of four optional fields, PlayerName, PlayerGuid, Gottime and GotNum, and
 * converts it to and from the protobuf wire format. Each field has a private value and a presence
 * flag that only its setter raises. SerializedSize and WriteTo check those flags, so only fields
 * that were set are sized and written, in field-number order. MergeFrom reads tags from a stream
 * into an existing instance until the stream yields tag 0, then returns that instance.
 */
using pb = global::Google.ProtocolBuffers;
namespace selnero.message {
[System.Serializable]
public class Msg_RedpacketOneInfo : PacketDistributed {
    private string playerName_ = "";
    public const int playerNameFieldNumber = 1;
    private bool hasPlayerName;
    public bool HasPlayerName
    {
        get { return hasPlayerName; }
    }
    public string PlayerName
    {
        get { return playerName_; }
        set { SetPlayerName(value); }
    }
    /// <summary>
    /// Any assignment raises the flag, even "" or the default value, so a field set to its default
    /// is still put on the wire; nothing here sets the flag back to false.
    /// </summary>
    public void SetPlayerName(string value) {
        hasPlayerName = true;
        playerName_ = value;
    }

    private long playerGuid_ = 0L;
    public const int playerGuidFieldNumber = 2;
    private bool hasPlayerGuid;
    public bool HasPlayerGuid
    {
        get { return hasPlayerGuid; }
    }
    public long PlayerGuid
    {
        get { return playerGuid_; }
        set { SetPlayerGuid(value); }
    }
    public void SetPlayerGuid(long value) {
        hasPlayerGuid = true;
        playerGuid_ = value;
    }

    private long gottime_ = 0L;
    public const int gottimeFieldNumber = 3;
    private bool hasGottime;
    public bool HasGottime
    {
        get { return hasGottime; }
    }
    public long Gottime
    {
        get { return gottime_; }
        set { SetGottime(value); }
    }
    public void SetGottime(long value) {
        hasGottime = true;
        gottime_ = value;
    }

    private int gotNum_ = 0;
    public const int gotNumFieldNumber = 4;
    private bool hasGotNum;
    public bool HasGotNum
    {
        get { return hasGotNum; }
    }
    public int GotNum
    {
        get { return gotNum_; }
        set { SetGotNum(value); }
    }
    public void SetGotNum(int value) {
        hasGotNum = true;
        gotNum_ = value;
    }

    /// <summary>
    /// -1 means no size is cached yet; SerializedSize stores its first result here and returns that
    /// on every later call.
    /// </summary>
    int memoizedSerializedSize = -1;
    public override int SerializedSize()
    {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;

            size = 0;
            if (HasPlayerName) {
                size += pb::CodedOutputStream.ComputeStringSize(1, PlayerName);
            }
            if (HasPlayerGuid) {
                size += pb::CodedOutputStream.ComputeInt64Size(2, PlayerGuid);
            }
            if (HasGottime) {
                size += pb::CodedOutputStream.ComputeInt64Size(3, Gottime);
            }
            if (HasGotNum) {
                // A present GotNum of 5 adds 2 bytes, one tag byte and one varint byte; the two
                // int64 fields above are sized the same way with longer varints.
                size += pb::CodedOutputStream.ComputeInt32Size(4, GotNum);
            }
            memoizedSerializedSize = size;
            return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerName) {
            output.WriteString(1, PlayerName);
      }
      if (HasPlayerGuid) {
            output.WriteInt64(2, PlayerGuid);
      }
      if (HasGottime) {
            output.WriteInt64(3, Gottime);
      }
      if (HasGotNum) {
            output.WriteInt32(4, GotNum);
      }
    }

    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        // The cast throws InvalidCastException unless _base is a Msg_RedpacketOneInfo; values are
        // written into that object, so fields absent from the stream keep what it already held.
        Msg_RedpacketOneInfo _package = (Msg_RedpacketOneInfo)_base;
        while (true) {
            // A tag is (field number << 3) | wire type: 10 is field 1 with type 2
            // (length-delimited string), while 16, 24 and 32 are fields 2, 3 and 4 with type 0
            // (varint).
            uint tag = input.ReadTag();
            switch (tag) {
                // ReadTag returns 0 at the end of the input, and this case is the loop's only
                // return.
                case 0: {      return _package; }
                default: {    break; }
                case 10: {
                    _package.PlayerName = input.ReadString(); break; 
                }
                case 16: {
                    _package.PlayerGuid = input.ReadInt64(); break; 
                }
                case 24: {
                    _package.Gottime = input.ReadInt64(); break; 
                }
                case 32: {
                    _package.GotNum = input.ReadInt32(); break; 
                }
            }
        }
    }
   
    public override bool IsInitialized() {
        return true;
    }
}
}
