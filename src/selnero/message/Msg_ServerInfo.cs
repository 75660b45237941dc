/*
 * Holds five optional fields, two strings (Ip, Gip) and three ints (Id, Port, Gport), and converts
 * them to and from the protobuf wire format. Setters raise a per-field presence flag.
 * SerializedSize sums and caches the encoded size of the flagged fields, and WriteTo emits those
 * same fields in field-number order. MergeFrom fills an existing instance from a stream until it
 * reads tag 0.
 */
using pb = global::Google.ProtocolBuffers;
namespace selnero.message {
[System.Serializable]
public class Msg_ServerInfo : PacketDistributed {
    private string ip_ = "";
    public const int ipFieldNumber = 1;
    private bool hasIp;
    public bool HasIp
    {
        get { return hasIp; }
    }
    public string Ip
    {
        get { return ip_; }
        set { SetIp(value); }
    }
    /// <summary>
    /// Raises the presence flag for any value, including "", so an explicitly empty Ip is still
    /// encoded.
    /// </summary>
    public void SetIp(string value) {
        hasIp = true;
        ip_ = value;
    }

    private int id_ = 0;
    public const int idFieldNumber = 2;
    private bool hasId;
    public bool HasId
    {
        get { return hasId; }
    }
    public int Id
    {
        get { return id_; }
        set { SetId(value); }
    }
    public void SetId(int value) {
        hasId = true;
        id_ = value;
    }

    private int port_ = 0;
    public const int portFieldNumber = 3;
    private bool hasPort;
    public bool HasPort
    {
        get { return hasPort; }
    }
    public int Port
    {
        get { return port_; }
        set { SetPort(value); }
    }
    public void SetPort(int value) {
        hasPort = true;
        port_ = value;
    }

    private string gip_ = "";
    public const int gipFieldNumber = 4;
    private bool hasGip;
    public bool HasGip
    {
        get { return hasGip; }
    }
    public string Gip
    {
        get { return gip_; }
        set { SetGip(value); }
    }
    public void SetGip(string value) {
        hasGip = true;
        gip_ = value;
    }

    private int gport_ = 0;
    public const int gportFieldNumber = 5;
    private bool hasGport;
    public bool HasGport
    {
        get { return hasGport; }
    }
    public int Gport
    {
        get { return gport_; }
        set { SetGport(value); }
    }
    public void SetGport(int value) {
        hasGport = true;
        gport_ = value;
    }

    /// <summary>
    /// Size cache; -1 means not yet computed, and the first computed sum is returned from then on.
    /// </summary>
    int memoizedSerializedSize = -1;
    public override int SerializedSize()
    {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;

            size = 0;
            if (HasIp) {
                size += pb::CodedOutputStream.ComputeStringSize(1, Ip);
            }
            if (HasId) {
                size += pb::CodedOutputStream.ComputeInt32Size(2, Id);
            }
            if (HasPort) {
                // Int32 values are varints: a Port of 8080 needs two bytes plus the tag byte, 3 in
                // all, while a negative int32 is sign-extended to 10 bytes.
                size += pb::CodedOutputStream.ComputeInt32Size(3, Port);
            }
            if (HasGip) {
                size += pb::CodedOutputStream.ComputeStringSize(4, Gip);
            }
            if (HasGport) {
                size += pb::CodedOutputStream.ComputeInt32Size(5, Gport);
            }
            memoizedSerializedSize = size;
            return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasIp) {
            output.WriteString(1, Ip);
      }
      if (HasId) {
            output.WriteInt32(2, Id);
      }
      if (HasPort) {
            output.WriteInt32(3, Port);
      }
      if (HasGip) {
            output.WriteString(4, Gip);
      }
      if (HasGport) {
            output.WriteInt32(5, Gport);
      }
    }

    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, 
        PacketDistributed _base) {
        // Decoded values land on the caller's object, which must be a Msg_ServerInfo or the cast
        // throws; fields not in the stream keep their current values.
        Msg_ServerInfo _package = (Msg_ServerInfo)_base;
        while (true) {
            // Tags are (field number << 3) | wire type: 34 is field 4 as a length-delimited
            // string, and 40 is field 5 as a varint.
            uint tag = input.ReadTag();
            switch (tag) {
                // Tag 0 marks the end of input and is the loop's only return.
                case 0:{
                    return _package; 
                }
                default: {
                    break; 
                }
                case 10: {
                    _package.Ip = input.ReadString(); break; 
                }
                case 16: {
                    _package.Id = input.ReadInt32(); break; 
                }
                case 24: {
                    _package.Port = input.ReadInt32(); break; 
                }
                case 34: {
                    _package.Gip = input.ReadString(); break; 
                }
                case 40: {
                    _package.Gport = input.ReadInt32(); break; 
                }
            }
        }
    }
   
    /// <summary>
    /// No field is required and there are no nested messages, so there is nothing to check.
    /// </summary>
    public override bool IsInitialized() {
        return true;
    }
}
}
