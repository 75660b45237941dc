/*
 * Carries one optional string, EnemyName, as field 1 and converts it to and from protocol buffer
 * wire format. SetEnemyName marks it present, SerializedSize and WriteTo include it only then, and
 * MergeFrom stores a decoded string on the _base instance.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using Lanvafen.Network;

namespace selnero.message {
  [global::System.Serializable]
  public class GCEnemyAddNotify : PacketDistributed {
    private bool hasEnemyName;
    public const int enemyNameFieldNumber = 1;
    /// <summary>
    /// Empty until set; the getter returns it even while HasEnemyName is false.
    /// </summary>
    private string enemyName_ = "";
    public bool HasEnemyName {
      get { return hasEnemyName; }
    }
    public string EnemyName {
      get { return enemyName_; }
      set { SetEnemyName(value); }
    }
    public void SetEnemyName(string value) {
      hasEnemyName = true;
      enemyName_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasEnemyName) {
        // Tag + varint length + UTF-8 bytes, so a 4-byte name costs 1 + 1 + 4 = 6 bytes.
        size += pb::CodedOutputStream.ComputeStringSize(1, EnemyName);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasEnemyName) {
        output.WriteString(1, EnemyName);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    GCEnemyAddNotify _this = (GCEnemyAddNotify)_base;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // 10 is field 1 with the length-delimited wire type 2: (1 << 3) | 2.
          case 10: {
            _this.EnemyName = input.ReadString();
            break;
          }
        }
      }
      return _this;
    }
    
    public override bool IsInitialized() {
      return true;
    }
  }
  
}
