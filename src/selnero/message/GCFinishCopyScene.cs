/*
 * Holds the results of a finished copy scene as a protocol buffer message with sixteen numbered
 * fields: thirteen optional int32 scalars, each with a presence flag, one repeated int32 list, and
 * two repeated lists of nested Msg_DropItem messages. Callers fill the object through the setters
 * and Add methods. SerializedSize adds up the encoded length once and caches it, WriteTo emits the
 * fields in field-number order, and MergeFrom reads tags from a stream into an existing instance
 * until it sees tag 0. The cached size is never cleared, so every field should be set before the
 * first SerializedSize or WriteTo call.
 */
namespace selnero.message {

  [System.Serializable]
  public class GCFinishCopyScene : PacketDistributed {
        /// <summary>
        /// A new instance starts with every presence flag false and every list empty, so it
        /// serializes to zero bytes.
        /// </summary>
        public GCFinishCopyScene() { }

        /// <summary>
        /// Each field number constant matches the literal used in SerializedSize, WriteTo and the
        /// tag values in MergeFrom. Those methods use the literals, not the constants, so
        /// renumbering a field means editing all four places.
        /// </summary>
        public const int gradeFieldNumber = 1;
        /// <summary>
        /// This flag stays false until SetGrade runs, and only a true flag makes the field counted
        /// and written. An explicitly set 0 is therefore still sent, while an untouched 0 is not.
        /// </summary>
        private bool hasGrade;
        private int grade_ = 0;

        public const int copyTypeFieldNumber = 2;
        private bool hasCopyType;
        private int copyType_ = 0;

        public const int copyActivityTypeFieldNumber = 3;
        private bool hasCopyActivityType;
        private int copyActivityType_ = 0;

        public const int baseWakanFieldNumber = 4;
        private bool hasBaseWakan;
        private int baseWakan_ = 0;

        public const int baseSufferFieldNumber = 5;
        private bool hasBaseSuffer;
        private int baseSuffer_ = 0;

        public const int goldFieldNumber = 6;
        private bool hasGold;
        private int gold_ = 0;

        public const int renownFieldNumber = 7;
        private bool hasRenown;
        private int renown_ = 0;

        public const int expFieldNumber = 8;
        private bool hasExp;
        private int exp_ = 0;

        public const int unLockCopyIDFieldNumber = 9;
        /// <summary>
        /// A repeated field has no presence flag: an empty list writes nothing, and element order
        /// is kept on the wire.
        /// </summary>
        private Google.ProtocolBuffers.Collections.PopsicleList<int> unLockCopyID_ = new Google.ProtocolBuffers.Collections.PopsicleList<int>();

        public const int playerRankFieldNumber = 10;
        private bool hasPlayerRank;
        private int playerRank_ = 0;

        public const int enemyRankFieldNumber = 11;
        private bool hasEnemyRank;
        private int enemyRank_ = 0;

        public const int baseAwardFieldNumber = 12;
        /// <summary>
        /// Nested messages for field 12. Each entry is written length-prefixed, and each must
        /// report IsInitialized for this message to report it.
        /// </summary>
        private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_DropItem> baseAward_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_DropItem>();

        public const int extraAwardFieldNumber = 13;
        private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_DropItem> extraAward_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_DropItem>();

        public const int flopCountFieldNumber = 14;
        private bool hasFlopCount;
        private int flopCount_ = 0;

        public const int timeSpendFieldNumber = 15;
        private bool hasTimeSpend;
        private int timeSpend_ = 0;

        public const int isValidFieldNumber = 16;
        private bool hasIsValid;
        private int isValid_ = 0;

        public bool HasGrade {
          get { return hasGrade; }
        }
        /// <summary>
        /// Reading Grade while HasGrade is false returns the default 0. Callers that must tell
        /// "sent as 0" from "not sent" have to check HasGrade.
        /// </summary>
        public int Grade {
          get { return grade_; }
          set { SetGrade(value); }
        }
        public void SetGrade(int value) {
          hasGrade = true;
          grade_ = value;
        }

        public bool HasCopyType {
          get { return hasCopyType; }
        }
        public int CopyType {
          get { return copyType_; }
          set { SetCopyType(value); }
        }
        public void SetCopyType(int value) {
          hasCopyType = true;
          copyType_ = value;
        }

        public bool HasCopyActivityType {
          get { return hasCopyActivityType; }
        }
        public int CopyActivityType {
          get { return copyActivityType_; }
          set { SetCopyActivityType(value); }
        }
        public void SetCopyActivityType(int value) {
          hasCopyActivityType = true;
          copyActivityType_ = value;
        }

        public bool HasBaseWakan {
          get { return hasBaseWakan; }
        }
        public int BaseWakan {
          get { return baseWakan_; }
          set { SetBaseWakan(value); }
        }
        public void SetBaseWakan(int value) {
          hasBaseWakan = true;
          baseWakan_ = value;
        }

        public bool HasBaseSuffer {
          get { return hasBaseSuffer; }
        }
        public int BaseSuffer {
          get { return baseSuffer_; }
          set { SetBaseSuffer(value); }
        }
        public void SetBaseSuffer(int value) {
          hasBaseSuffer = true;
          baseSuffer_ = value;
        }

        public bool HasGold {
          get { return hasGold; }
        }
        public int Gold {
          get { return gold_; }
          set { SetGold(value); }
        }
        public void SetGold(int value) {
          hasGold = true;
          gold_ = value;
        }

        public bool HasRenown {
          get { return hasRenown; }
        }
        public int Renown {
          get { return renown_; }
          set { SetRenown(value); }
        }
        public void SetRenown(int value) {
          hasRenown = true;
          renown_ = value;
        }

        public bool HasExp {
          get { return hasExp; }
        }
        public int Exp {
          get { return exp_; }
          set { SetExp(value); }
        }
        public void SetExp(int value) {
          hasExp = true;
          exp_ = value;
        }

        /// <summary>
        /// Returns a read-only view of the list, so entries can be added only through
        /// AddUnLockCopyID, and nothing here removes them.
        /// </summary>
        public System.Collections.Generic.IList<int> unLockCopyIDList {
          get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(unLockCopyID_); }
        }
        public int unLockCopyIDCount {
          get { return unLockCopyID_.Count; }
        }
        /// <summary>
        /// index must lie between 0 and unLockCopyIDCount - 1.
        /// </summary>
        public int GetUnLockCopyID(int index) {
          return unLockCopyID_[index];
        }
        /// <summary>
        /// Appends without checking for duplicates, so an ID added twice is written twice.
        /// </summary>
        public void AddUnLockCopyID(int value) {
          unLockCopyID_.Add(value);
        }

        public bool HasPlayerRank {
          get { return hasPlayerRank; }
        }
        public int PlayerRank {
          get { return playerRank_; }
          set { SetPlayerRank(value); }
        }
        public void SetPlayerRank(int value) {
          hasPlayerRank = true;
          playerRank_ = value;
        }

        public bool HasEnemyRank {
          get { return hasEnemyRank; }
        }
        public int EnemyRank {
          get { return enemyRank_; }
          set { SetEnemyRank(value); }
        }
        public void SetEnemyRank(int value) {
          hasEnemyRank = true;
          enemyRank_ = value;
        }

        /// <summary>
        /// Read-only view; AddBaseAward is the only way to grow this list.
        /// </summary>
        public System.Collections.Generic.IList<global::selnero.message.Msg_DropItem> baseAwardList {
          get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(baseAward_); }
        }
        public int baseAwardCount {
          get { return baseAward_.Count; }
        }
        public global::selnero.message.Msg_DropItem GetBaseAward(int index) {
          return baseAward_[index];
        }
        public void AddBaseAward(global::selnero.message.Msg_DropItem value) {
          baseAward_.Add(value);
        }

        public System.Collections.Generic.IList<global::selnero.message.Msg_DropItem> extraAwardList {
          get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(extraAward_); }
        }
        public int extraAwardCount {
          get { return extraAward_.Count; }
        }
        public global::selnero.message.Msg_DropItem GetExtraAward(int index) {
          return extraAward_[index];
        }
        public void AddExtraAward(global::selnero.message.Msg_DropItem value) {
          extraAward_.Add(value);
        }

        public bool HasFlopCount {
          get { return hasFlopCount; }
        }
        public int FlopCount {
          get { return flopCount_; }
          set { SetFlopCount(value); }
        }
        public void SetFlopCount(int value) {
          hasFlopCount = true;
          flopCount_ = value;
        }

        public bool HasTimeSpend {
          get { return hasTimeSpend; }
        }
        public int TimeSpend {
          get { return timeSpend_; }
          set { SetTimeSpend(value); }
        }
        public void SetTimeSpend(int value) {
          hasTimeSpend = true;
          timeSpend_ = value;
        }

        public bool HasIsValid {
          get { return hasIsValid; }
        }
        public int IsValid {
          get { return isValid_; }
          set { SetIsValid(value); }
        }
        public void SetIsValid(int value) {
          hasIsValid = true;
          isValid_ = value;
        }

        /// <summary>
        /// -1 marks "not yet computed". Any real size is 0 or more, so -1 cannot collide with a
        /// cached value.
        /// </summary>
        private int memoizedSerializedSize = -1;

        /// <summary>
        /// Sums the tag bytes plus the varint value bytes of each present or repeated field. For
        /// example, only Gold = 100 set gives 1 tag byte + 1 value byte = 2. Negative int32 values
        /// are sign-extended to 10 varint bytes, so Gold = -1 costs 11.
        /// </summary>
        public override int SerializedSize() {
          int size = memoizedSerializedSize;
          // Returns the cached value without rechecking the fields, and neither the setters nor
          // the Add methods reset it.
          if (size != -1) return size;

          size = 0;
          if (HasGrade) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Grade);
          }
          if (HasCopyType) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, CopyType);
          }
          if (HasCopyActivityType) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, CopyActivityType);
          }
          if (HasBaseWakan) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, BaseWakan);
          }
          if (HasBaseSuffer) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, BaseSuffer);
          }
          if (HasGold) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(6, Gold);
          }
          if (HasRenown) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(7, Renown);
          }
          if (HasExp) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(8, Exp);
          }
          {
          // Field 9 is unpacked: value bytes come from ComputeInt32SizeNoTag, then one tag byte
          // per element is added, since tag 72 fits in a single byte. For example, IDs 5 and 300
          // give 1 + 2 value bytes plus 2 tag bytes = 5.
          int dataSize = 0;
          foreach (int element in unLockCopyIDList) {
                dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          size += unLockCopyID_.Count;
          }
          if (HasPlayerRank) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(10, PlayerRank);
          }
          if (HasEnemyRank) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(11, EnemyRank);
          }
          // Each nested award costs one tag byte (12 << 3 | 2 = 98), the varint of its length, and
          // its own body. A 3-byte item adds 1 + 1 + 3 = 5.
          foreach (global::selnero.message.Msg_DropItem element in baseAwardList) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(12) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) element.SerializedSize()) + element.SerializedSize();
        }
          // extraAward entries use the same layout with tag 13 << 3 | 2 = 106.
          foreach (global::selnero.message.Msg_DropItem element in extraAwardList) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(13) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) element.SerializedSize()) + element.SerializedSize();
        }
          if (HasFlopCount) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(14, FlopCount);
          }
          if (HasTimeSpend) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(15, TimeSpend);
          }
          // Field 16 needs a two-byte tag because 16 << 3 = 128 no longer fits in one varint byte,
          // so IsValid = 1 costs 3 bytes.
          if (HasIsValid) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(16, IsValid);
          }
          // Stored so that later calls, including the one at the start of WriteTo, skip the
          // recount.
          memoizedSerializedSize = size;
          return size;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
          // Fills the size cache before writing. The fields below are emitted in the same order
          // and with the same encodings that SerializedSize counted.
          int size = SerializedSize();
          if (HasGrade) {
            output.WriteInt32(1, Grade);
          }
          if (HasCopyType) {
            output.WriteInt32(2, CopyType);
          }
          if (HasCopyActivityType) {
            output.WriteInt32(3, CopyActivityType);
          }
          if (HasBaseWakan) {
            output.WriteInt32(4, BaseWakan);
          }
          if (HasBaseSuffer) {
            output.WriteInt32(5, BaseSuffer);
          }
          if (HasGold) {
            output.WriteInt32(6, Gold);
          }
          if (HasRenown) {
            output.WriteInt32(7, Renown);
          }
          if (HasExp) {
            output.WriteInt32(8, Exp);
          }
          // Each ID goes out as its own tag-72 varint rather than a packed block, which matches
          // the per-element tag byte counted in SerializedSize.
          if (unLockCopyID_.Count > 0) {
            foreach (int element in unLockCopyIDList) {
              output.WriteInt32(9, element);
            }
          }
          if (HasPlayerRank) {
            output.WriteInt32(10, PlayerRank);
          }
          if (HasEnemyRank) {
            output.WriteInt32(11, EnemyRank);
          }
          foreach (global::selnero.message.Msg_DropItem element in baseAwardList) {
// Length-delimited layout: the tag, then the nested body length as a raw varint, then the body. A
// reader can therefore find where each item ends from its length.
output.WriteTag(12, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
output.WriteRawVarint32((uint) element.SerializedSize());
element.WriteTo(output);
          }
          foreach (global::selnero.message.Msg_DropItem element in extraAwardList) {
output.WriteTag(13, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
output.WriteRawVarint32((uint) element.SerializedSize());
element.WriteTo(output);
          }
          if (HasFlopCount) {
            output.WriteInt32(14, FlopCount);
          }
          if (HasTimeSpend) {
            output.WriteInt32(15, TimeSpend);
          }
          if (HasIsValid) {
            output.WriteInt32(16, IsValid);
          }
        }

        /// <summary>
        /// Reads fields into _base itself and returns that same instance. _base must be a
        /// GCFinishCopyScene, otherwise the cast throws InvalidCastException. Scalars overwrite
        /// earlier values and set their presence flags, while repeated fields append, so merging
        /// twice into one object doubles the lists.
        /// </summary>
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
          var builder = (global::selnero.message.GCFinishCopyScene)_base;
          while (true) {
            // A tag is the field number shifted left by three, ORed with the wire type. So 8 is
            // field 1 as a varint, and 98 is field 12 as length-delimited.
            uint tag = input.ReadTag();
            switch (tag) {
              // Tag 0 ends the read and returns the filled object. No field can have tag 0,
              // because field numbers start at 1.
              case 0: {
return builder;
              }
              case 8: {
                builder.Grade = input.ReadInt32();
                break;
              }
              case 16: {
                builder.CopyType = input.ReadInt32();
                break;
              }
              case 24: {
                builder.CopyActivityType = input.ReadInt32();
                break;
              }
              case 32: {
                builder.BaseWakan = input.ReadInt32();
                break;
              }
              case 40: {
                builder.BaseSuffer = input.ReadInt32();
                break;
              }
              case 48: {
                builder.Gold = input.ReadInt32();
                break;
              }
              case 56: {
                builder.Renown = input.ReadInt32();
                break;
              }
              case 64: {
                builder.Exp = input.ReadInt32();
                break;
              }
              // Each occurrence of tag 72 adds one element, so list order follows the order of the
              // input.
              case 72: {
                builder.AddUnLockCopyID(input.ReadInt32());
                break;
              }
              case 80: {
                builder.PlayerRank = input.ReadInt32();
                break;
              }
              case 88: {
                builder.EnemyRank = input.ReadInt32();
                break;
              }
              // A fresh Msg_DropItem is filled by ReadMessage from the length-prefixed bytes, and
              // only then appended.
              case 98: {
                  global::selnero.message.Msg_DropItem subBuilder = new global::selnero.message.Msg_DropItem();
                  input.ReadMessage(subBuilder);
                  builder.AddBaseAward(subBuilder);
                break;
              }
              case 106: {
                  global::selnero.message.Msg_DropItem subBuilder = new global::selnero.message.Msg_DropItem();
                  input.ReadMessage(subBuilder);
                  builder.AddExtraAward(subBuilder);
                break;
              }
              case 112: {
                builder.FlopCount = input.ReadInt32();
                break;
              }
              case 120: {
                builder.TimeSpend = input.ReadInt32();
                break;
              }
              // 128 is field 16 with the varint wire type, read from a two-byte tag.
              case 128: {
                builder.IsValid = input.ReadInt32();
                break;
              }
            }
          }

        }

        /// <summary>
        /// Scalar fields never affect the result. It is false as soon as any award in either list
        /// reports false, and true when both lists are empty.
        /// </summary>
        public override bool IsInitialized() {
          foreach (global::selnero.message.Msg_DropItem element in baseAwardList)
            if (!element.IsInitialized()) return false;
          foreach (global::selnero.message.Msg_DropItem element in extraAwardList)
            if (!element.IsInitialized()) return false;
            return true;
        }

  }

}
