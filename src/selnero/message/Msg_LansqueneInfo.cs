/*
 * Holds a name, career id, power, cost and an id as five optional protocol buffer fields: the name
 * is a string and the rest are int32. Setters flag presence, SerializedSize sums and caches the
 * encoded size of the flagged fields, and WriteTo emits them in order 1 to 5. MergeFrom fills the
 * passed instance from tags until the input ends. Unset fields return "" or 0 and are left out of
 * the output.
 */
using System;
using System.Xml.Serialization;
using Google.ProtocolBuffers;


namespace selnero.message
{
  [Serializable]
  public class Msg_LansqueneInfo : PacketDistributed {
    
    public const int nameFieldNumber = 1;
    /// <summary>
    /// Defaults to an empty string rather than null; HasName separates an unset name from an empty
    /// one.
    /// </summary>
    private string name_ = "";
    private bool hasName;
    public bool HasName {
      get { return hasName; }
    }
    public string Name {
      get { return name_; }
      set { SetName(value); }
    }
    /// <summary>
    /// Any value, including an empty string, flags the name as present and makes it part of the
    /// output.
    /// </summary>
    public void SetName(string value) {
      hasName = true;
      name_ = value;
    }
    
    public const int careerIdFieldNumber = 2;
    private int careerId_ = 0;
    private bool hasCareerId;
    public bool HasCareerId {
      get { return hasCareerId; }
    }
    public int CareerId {
      get { return careerId_; }
      set { SetCareerId(value); }
    }
    public void SetCareerId(int value) {
      hasCareerId = true;
      careerId_ = value;
    }
    
    public const int powerFieldNumber = 3;
    private int power_ = 0;
    private bool hasPower;
    public bool HasPower {
      get { return hasPower; }
    }
    public int Power {
      get { return power_; }
      set { SetPower(value); }
    }
    public void SetPower(int value) {
      hasPower = true;
      power_ = value;
    }
    
    public const int costFieldNumber = 4;
    private int cost_ = 0;
    private bool hasCost;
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
    
    /// <summary>
    /// The id sits at field 5, after the name and the stats, so on the wire it comes last.
    /// </summary>
    public const int lansquenetIdFieldNumber = 5;
    private int lansquenetId_ = 0;
    private bool hasLansquenetId;
    public bool HasLansquenetId {
      get { return hasLansquenetId; }
    }
    public int LansquenetId {
      get { return lansquenetId_; }
      set { SetLansquenetId(value); }
    }
    public void SetLansquenetId(int value) {
      hasLansquenetId = true;
      lansquenetId_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasName) {
        // The name as a field 1 string takes a tag, a varint byte length and the bytes, so an
        // empty name still costs 2 bytes when flagged.
        size += CodedOutputStream.ComputeStringSize(1, Name);
      }
      if (HasCareerId) {
        size += CodedOutputStream.ComputeInt32Size(2, CareerId);
      }
      if (HasPower) {
        size += CodedOutputStream.ComputeInt32Size(3, Power);
      }
      if (HasCost) {
        // A negative Cost is encoded as a ten-byte varint, 11 bytes with the tag; values from 0 to
        // 127 take 2.
        size += CodedOutputStream.ComputeInt32Size(4, Cost);
      }
      if (HasLansquenetId) {
        size += CodedOutputStream.ComputeInt32Size(5, LansquenetId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(CodedOutputStream output) {
      // Fills the size cache; the local is not read.
      int size = SerializedSize();
      if (HasName) {
        output.WriteString(1, Name);
      }
      if (HasCareerId) {
        output.WriteInt32(2, CareerId);
      }
      if (HasPower) {
        output.WriteInt32(3, Power);
      }
      if (HasCost) {
        output.WriteInt32(4, Cost);
      }
      if (HasLansquenetId) {
        output.WriteInt32(5, LansquenetId);
      }
    }
    
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      Msg_LansqueneInfo retVal = (Msg_LansqueneInfo)_base;
      while (true) {
        switch (input.ReadTag()) {
          case 0: {
            return retVal;
          }
          // Field 1 is length-delimited here (1 << 3 | 2 = 10), unlike field 1 in the int32-only
          // messages, where the tag is 8.
          case 10: {
            retVal.Name = input.ReadString();
            break;
          }
          case 16: {
            retVal.CareerId = (int)input.ReadInt32();
            break;
          }
          case 24: {
            retVal.Power = (int)input.ReadInt32();
            break;
          }
          case 32: {
            retVal.Cost = (int)input.ReadInt32();
            break;
          }
          case 40: {
            retVal.LansquenetId = (int)input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// No required fields, so this is always true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
}
