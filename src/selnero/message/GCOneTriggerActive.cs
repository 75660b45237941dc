/*
 * Protocol buffer message with an optional int32 trigger type (field 1), a repeated int32
 * parameter list (field 2), and an optional int32 profession check value (field 3). The setters
 * and AddParaList fill the object, and SerializedSize caches the encoded length on its first call,
 * so all values should be in place by then. WriteTo emits the fields in number order, with each
 * parameter carrying its own tag. MergeFrom appends parameters and overwrites scalars as their
 * tags arrive.
 */
namespace selnero.message {

  [System.Serializable]
  public class GCOneTriggerActive : PacketDistributed {
        public GCOneTriggerActive() { }

        public const int triggerTypeFieldNumber = 1;
        private bool hasTriggerType;
        private int triggerType_ = 0;

        public const int paraListFieldNumber = 2;
        /// <summary>
        /// Parameter order is kept on the wire and restored in the same order by MergeFrom.
        /// </summary>
        private Google.ProtocolBuffers.Collections.PopsicleList<int> paraList_ = new Google.ProtocolBuffers.Collections.PopsicleList<int>();

        public const int checkProfessionFieldNumber = 3;
        private bool hasCheckProfession;
        private int checkProfession_ = 0;

        public bool HasTriggerType {
          get { return hasTriggerType; }
        }
        public int TriggerType {
          get { return triggerType_; }
          set { SetTriggerType(value); }
        }
        public void SetTriggerType(int value) {
          hasTriggerType = true;
          triggerType_ = value;
        }

        /// <summary>
        /// Read-only view; use AddParaList to append.
        /// </summary>
        public System.Collections.Generic.IList<int> paraListList {
          get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(paraList_); }
        }
        public int paraListCount {
          get { return paraList_.Count; }
        }
        /// <summary>
        /// index must lie between 0 and paraListCount - 1.
        /// </summary>
        public int GetParaList(int index) {
          return paraList_[index];
        }
        public void AddParaList(int value) {
          paraList_.Add(value);
        }

        public bool HasCheckProfession {
          get { return hasCheckProfession; }
        }
        public int CheckProfession {
          get { return checkProfession_; }
          set { SetCheckProfession(value); }
        }
        public void SetCheckProfession(int value) {
          hasCheckProfession = true;
          checkProfession_ = value;
        }

        private int memoizedSerializedSize = -1;

        public override int SerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (HasTriggerType) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, TriggerType);
          }
          {
          // Unpacked repeated field: value bytes plus one tag byte (16) per element. Parameters 1,
          // 200 and -1 give 1 + 2 + 10 value bytes plus 3 tag bytes = 16.
          int dataSize = 0;
          foreach (int element in paraListList) {
                dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          size += paraList_.Count;
          }
          if (HasCheckProfession) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, CheckProfession);
          }
          memoizedSerializedSize = size;
          return size;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
          int size = SerializedSize();
          if (HasTriggerType) {
            output.WriteInt32(1, TriggerType);
          }
          // Each parameter is written as its own tag-16 varint, which matches the per-element tag
          // byte counted in SerializedSize.
          if (paraList_.Count > 0) {
            foreach (int element in paraListList) {
              output.WriteInt32(2, element);
            }
          }
          if (HasCheckProfession) {
            output.WriteInt32(3, CheckProfession);
          }
        }

        /// <summary>
        /// Tag 16 appends to paraList_, so parameters already in _base are kept. Tags 8 and 24
        /// overwrite the scalars and set their presence flags.
        /// </summary>
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
          var builder = (global::selnero.message.GCOneTriggerActive)_base;
          while (true) {
            uint tag = input.ReadTag();
            switch (tag) {
              case 0: {
return builder;
              }
              case 8: {
                builder.TriggerType = input.ReadInt32();
                break;
              }
              case 16: {
                builder.AddParaList(input.ReadInt32());
                break;
              }
              case 24: {
                builder.CheckProfession = input.ReadInt32();
                break;
              }
            }
          }

        }

        /// <summary>
        /// No field is required and there are no nested messages, so this always returns true.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }

  }

}
