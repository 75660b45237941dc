/*
 * Encodes nine optional 32-bit values on fields 1 to 5 and 7 to 10, and a repeated Msg_ItemData
 * list on field 6. Each scalar has a has flag that only its setter sets, and only flagged scalars
 * are sized and written. The list is written element by element in its stored order.
 * SerializedSize caches its result before WriteTo emits bytes. MergeFrom maps each tag to a
 * setter, or to AddWearedEquips, on the caller-supplied instance until end of input.
 */
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
    [System.Serializable]
    public class GCSyncRTCharInfo : PacketDistributed {
        public const int charIdFieldNumber = 1;
        private bool hasCharId;
        public const int objTypeFieldNumber = 2;
        private bool hasObjType;
        public const int curHpFieldNumber = 3;
        private bool hasCurHp;
        public const int curMpFieldNumber = 4;
        private bool hasCurMp;
        /// <summary>
        /// hasEquipFieldNumber names field 5, whose int value is HasEquip; its own presence flag is
        /// hasHasEquip, exposed as HasHasEquip.
        /// </summary>
        public const int hasEquipFieldNumber = 5;
        private bool hasHasEquip;
        /// <summary>
        /// Field 6 has no has flag; it counts as present when the list is non-empty.
        /// </summary>
        public const int wearedEquipsFieldNumber = 6;
        public const int maxHpFieldNumber = 7;
        private bool hasMaxHp;
        public const int maxMpFieldNumber = 8;
        private bool hasMaxMp;
        public const int lvFieldNumber = 9;
        private bool hasLv;
        public const int moveSpeedFieldNumber = 10;
        private bool hasMoveSpeed;
        public bool HasCharId {
            get {
                return hasCharId;
            }
        }
        public int CharId {
            get {
                return charId_;
            }
            set {
                SetCharId(value);
            }
        }
        public void SetCharId(int value) {
            hasCharId = true;
            charId_ = value;
        }
        public bool HasObjType {
            get {
                return hasObjType;
            }
        }
        public int ObjType {
            get {
                return objType_;
            }
            set {
                SetObjType(value);
            }
        }
        public void SetObjType(int value) {
            hasObjType = true;
            objType_ = value;
        }
        public bool HasCurHp {
            get {
                return hasCurHp;
            }
        }
        public int CurHp {
            get {
                return curHp_;
            }
            set {
                SetCurHp(value);
            }
        }
        public void SetCurHp(int value) {
            hasCurHp = true;
            curHp_ = value;
        }
        public bool HasCurMp {
            get {
                return hasCurMp;
            }
        }
        public int CurMp {
            get {
                return curMp_;
            }
            set {
                SetCurMp(value);
            }
        }
        public void SetCurMp(int value) {
            hasCurMp = true;
            curMp_ = value;
        }
        /// <summary>
        /// Tells whether HasEquip was set, not what its value is; HasEquip itself is an int that
        /// can hold any value.
        /// </summary>
        public bool HasHasEquip {
            get {
                return hasHasEquip;
            }
        }
        public int HasEquip {
            get {
                return hasEquip_;
            }
            set {
                SetHasEquip(value);
            }
        }
        public void SetHasEquip(int value) {
            hasHasEquip = true;
            hasEquip_ = value;
        }
        /// <summary>
        /// Read-only view over wearedEquips_; append through AddWearedEquips instead.
        /// </summary>
        public System.Collections.Generic.IList<Msg_ItemData> wearedEquipsList {
            get {
                return Google.ProtocolBuffers.Collections.Lists.AsReadOnly<Msg_ItemData>(wearedEquips_);
            }
        }
        public int wearedEquipsCount {
            get {
                return wearedEquips_.Count;
            }
        }
        /// <summary>
        /// index must lie between 0 and wearedEquipsCount - 1.
        /// </summary>
        public Msg_ItemData GetWearedEquips(int index) {
            return wearedEquips_[index];
        }
        /// <summary>
        /// Appends without checking for duplicates. The list order is the order the records are
        /// later written.
        /// </summary>
        public void AddWearedEquips(Msg_ItemData value) {
            wearedEquips_.Add(value);
        }
        public bool HasMaxHp {
            get {
                return hasMaxHp;
            }
        }
        public int MaxHp {
            get {
                return maxHp_;
            }
            set {
                SetMaxHp(value);
            }
        }
        public void SetMaxHp(int value) {
            hasMaxHp = true;
            maxHp_ = value;
        }
        public bool HasMaxMp {
            get {
                return hasMaxMp;
            }
        }
        public int MaxMp {
            get {
                return maxMp_;
            }
            set {
                SetMaxMp(value);
            }
        }
        public void SetMaxMp(int value) {
            hasMaxMp = true;
            maxMp_ = value;
        }
        public bool HasLv {
            get {
                return hasLv;
            }
        }
        public int Lv {
            get {
                return lv_;
            }
            set {
                SetLv(value);
            }
        }
        public void SetLv(int value) {
            hasLv = true;
            lv_ = value;
        }
        public bool HasMoveSpeed {
            get {
                return hasMoveSpeed;
            }
        }
        public int MoveSpeed {
            get {
                return moveSpeed_;
            }
            set {
                SetMoveSpeed(value);
            }
        }
        public void SetMoveSpeed(int value) {
            hasMoveSpeed = true;
            moveSpeed_ = value;
        }
        /// <summary>
        /// Size is the sum over flagged scalars of a tag byte plus a varint, plus a tag byte, a
        /// length varint and a body for each worn item. Example: CharId 1001, CurHp 100 and one
        /// 20-byte item, with nothing else set, give (1 + 2) + (1 + 1) + (1 + 1 + 20) = 27.
        /// </summary>
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            // -1 marks the cache as empty. After the first computation the stored total is
            // returned, and it reflects the fields as they were at that call.
            if (!(size == -1)) return size; else {
                size = 0;
                if (HasCharId) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, CharId);
                }
                if (HasObjType) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, ObjType);
                }
                if (HasCurHp) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, CurHp);
                }
                if (HasCurMp) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, CurMp);
                }
                if (HasHasEquip) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, HasEquip);
                }
                // Each worn item is its own record with tag 6; an empty list adds nothing.
                foreach (Msg_ItemData element in wearedEquipsList) {
                    int elementSize = element.SerializedSize();
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(6) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)elementSize) + elementSize;
                }
                if (HasMaxHp) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(7, MaxHp);
                }
                if (HasMaxMp) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(8, MaxMp);
                }
                if (HasLv) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(9, Lv);
                }
                if (HasMoveSpeed) {
                    // moveSpeedFieldNumber is 10, the same number the literals elsewhere would
                    // give. Field numbers up to 15 fit in a 1-byte tag.
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(moveSpeedFieldNumber, MoveSpeed);
                }
                memoizedSerializedSize = size;
                return size;
            }
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            // Fills the size cache, then writes fields in ascending field number: 1 to 5, each
            // worn item as field 6, then 7 to 10.
            int size = SerializedSize();
            if (HasCharId) {
                output.WriteInt32(1, CharId);
            }
            if (HasObjType) {
                output.WriteInt32(2, ObjType);
            }
            if (HasCurHp) {
                output.WriteInt32(3, CurHp);
            }
            if (HasCurMp) {
                output.WriteInt32(4, CurMp);
            }
            if (HasHasEquip) {
                output.WriteInt32(5, HasEquip);
            }
            // Each item is written as tag 6 with length-delimited wire type, then its byte length,
            // then its own WriteTo output, in list order.
            foreach (Msg_ItemData element in wearedEquipsList) {
                output.WriteTag(6, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint)element.SerializedSize());
                element.WriteTo(output);
            }
            if (HasMaxHp) {
                output.WriteInt32(7, MaxHp);
            }
            if (HasMaxMp) {
                output.WriteInt32(8, MaxMp);
            }
            if (HasLv) {
                output.WriteInt32(9, Lv);
            }
            if (HasMoveSpeed) {
                // Uses the named constant, which writes the same field 10 that MergeFrom reads
                // under tag 80.
                output.WriteInt32(moveSpeedFieldNumber, MoveSpeed);
            }
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            // _base must be a GCSyncRTCharInfo or the cast throws InvalidCastException. All values
            // land on it, not on this.
            GCSyncRTCharInfo result = (GCSyncRTCharInfo)(object)_base;
            while (true) {
                // Each case value is field number × 8 plus wire type. The values 8 to 80 in steps
                // of 8 are varint fields 1 to 10, except 48; 50 is 6 × 8 + 2 for a
                // length-delimited item.
                switch (input.ReadTag()) {
                case 0:
                    return result;
                // A scalar tag seen twice keeps the later value, since each setter overwrites.
                case 8:
                    result.CharId = input.ReadInt32();
                    break;
                case 16:
                    result.ObjType = input.ReadInt32();
                    break;
                case 24:
                    result.CurHp = input.ReadInt32();
                    break;
                case 32:
                    result.CurMp = input.ReadInt32();
                    break;
                case 40:
                    result.HasEquip = input.ReadInt32();
                    break;
                // Every field-6 record becomes a new Msg_ItemData appended to the list. Items
                // therefore accumulate across the stream and across repeated merges into the same
                // instance.
                case 50:
                    Msg_ItemData itemData = new Msg_ItemData();
                    input.ReadMessage(itemData);
                    result.AddWearedEquips(itemData);
                    break;
                case 56:
                    result.MaxHp = input.ReadInt32();
                    break;
                case 64:
                    result.MaxMp = input.ReadInt32();
                    break;
                case 72:
                    result.Lv = input.ReadInt32();
                    break;
                case 80:
                    result.MoveSpeed = input.ReadInt32();
                    break;
                }
            }
        }
        public override bool IsInitialized() {
            // Only the worn items are checked. The scalar fields have no requirement, so an empty
            // message is valid.
            foreach (Msg_ItemData element in wearedEquipsList) {
                if (!element.IsInitialized()) return false;
            }
            return true;
        }
        private int charId_ = 0;
        private int objType_ = 0;
        private int curHp_ = 0;
        private int curMp_ = 0;
        /// <summary>
        /// All scalars default to 0 with their has flags false, so a fresh instance with an empty
        /// list serializes to 0 bytes.
        /// </summary>
        private int hasEquip_ = 0;
        /// <summary>
        /// Backing store for field 6, exposed read-only through wearedEquipsList.
        /// </summary>
        private PopsicleList<Msg_ItemData> wearedEquips_ = new PopsicleList<Msg_ItemData>();
        private int maxHp_ = 0;
        private int maxMp_ = 0;
        private int lv_ = 0;
        private int moveSpeed_ = 0;
        private int memoizedSerializedSize = -1;
        public GCSyncRTCharInfo() {
        }
    }
}
