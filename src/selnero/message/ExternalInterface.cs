/*
 * Defines message classes, each deriving from PacketDistributed, that encode and decode their
 * optional fields in the protocol buffer wire format through the Google.ProtocolBuffers coded
 * streams. Each field is stored as a presence flag plus a backing value. The setter stores the
 * value and marks the field present, and only present fields are counted by SerializedSize and
 * written by WriteTo. SerializedSize caches its result in memoizedSerializedSize, with -1 meaning
 * not yet computed, and WriteTo calls it before writing. MergeFrom reads tags into the instance
 * passed as _base, matching each tag to one field, and returns that instance when ReadTag yields
 * 0; several classes have no fields and so encode to zero bytes.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;

namespace selnero.message
{
    #region Messages

    /// <summary>
    /// Has no fields, so SerializedSize is 0, WriteTo emits nothing and MergeFrom returns as soon
    /// as the end-of-input tag arrives.
    /// </summary>
    [global::System.Serializable]
    public class CGAskWeddingGuestsList : PacketDistributed
    {
        /// <summary>
        /// Cached encoded length. -1 is the "not computed" marker because 0 is a real size here:
        /// this message always encodes to zero bytes.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            // Reuse the cached size when it exists, so later calls skip the field walk.
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            // Store the result so the next call, including the one made by WriteTo, returns it at
            // once.
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            // Asking for the size first fills memoizedSerializedSize before anything is written;
            // this message has no fields, so nothing follows.
            int _front = SerializedSize();
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            // The explicit cast throws InvalidCastException if _base holds a different message
            // type. Decoded fields go into that passed-in instance, not into this one.
            selnero.message.CGAskWeddingGuestsList _this = (selnero.message.CGAskWeddingGuestsList)_base;
            while (true)
            {
                // ReadTag returns 0 once the input is exhausted, and that is the only way out of
                // this loop apart from an exception from the stream.
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                }
            }
        }

        /// <summary>
        /// Declares no required fields, so every instance counts as complete whatever has been set.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }

    }

    /// <summary>
    /// Holds one optional int32 field, BossId, at field number 1.
    /// </summary>
    [global::System.Serializable]
    public class CGBeKillByWorldBoss : PacketDistributed
    {
        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Must agree with the literal 1 passed to ComputeInt32Size and WriteInt32, and with tag 8
        /// in MergeFrom. Changing one without the others changes the wire format on only one side.
        /// </summary>
        public const int bossIdFieldNumber = 1;
        /// <summary>
        /// Presence flag. SetBossId sets it and nothing clears it, so a BossId explicitly set to 0
        /// is still encoded, while one never set is omitted.
        /// </summary>
        private bool hasBossId;

        public bool HasBossId
        {
            get { return hasBossId; }
        }
        public int BossId
        {
            get { return bossId_; }
            // Goes through SetBossId, so assigning the property also marks the field present, and
            // that includes the assignment MergeFrom makes.
            set { SetBossId(value); }
        }
        public void SetBossId(int value)
        {
            hasBossId = true;
            bossId_ = value;
        }
        /// <summary>
        /// Value BossId returns when the field was never set or read.
        /// </summary>
        private int bossId_ = 0;

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            // The size is one tag byte plus the varint value. BossId 5 gives 1 + 1 = 2 bytes and
            // 300 gives 1 + 2 = 3. A negative value is sign-extended to 10 bytes, giving 11.
            if (HasBossId)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, BossId);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int _front = SerializedSize();
            if (HasBossId)
            {
                // Writes tag 8 followed by the varint value; this is the only byte sequence the
                // message produces.
                output.WriteInt32(1, BossId);
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            selnero.message.CGBeKillByWorldBoss _this = (selnero.message.CGBeKillByWorldBoss)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                    // Tag 8 is (1 << 3) | 0, meaning field 1 with wire type 0 (varint). If the
                    // field occurs twice, the second read overwrites the first, so the last value
                    // wins.
                    case 8:
                        {
                            _this.BossId = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }

    }

    /// <summary>
    /// Holds one optional int64 field, PlayerGuid, at field number 1.
    /// </summary>
    [global::System.Serializable]
    public class CGBroadcastEquipList : PacketDistributed
    {
        private int memoizedSerializedSize = -1;
        public const int playerGuidFieldNumber = 1;
        /// <summary>
        /// Set by SetPlayerGuid and never cleared; a guid of 0L that was set is still written.
        /// </summary>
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
        public void SetPlayerGuid(long value)
        {
            hasPlayerGuid = true;
            playerGuid_ = value;
        }
        /// <summary>
        /// Value PlayerGuid returns when the field is absent.
        /// </summary>
        private long playerGuid_ = 0L;

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasPlayerGuid)
            {
                // The size is an int64 varint plus one tag byte. A guid of 1000000 takes 1 + 3 = 4
                // bytes, and values up to 2^63 - 1 take at most 9 value bytes. Negative values
                // take 10.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, PlayerGuid);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int _front = SerializedSize();
            if (HasPlayerGuid)
            {
                // Field 1 is written only when present, so an unset PlayerGuid leaves the output
                // empty.
                output.WriteInt64(1, PlayerGuid);
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            selnero.message.CGBroadcastEquipList _this = (selnero.message.CGBroadcastEquipList)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                    // This is the same tag 8 an int32 field would use, since both are wire type 0.
                    // The 64-bit width comes from ReadInt64, not from the tag.
                    case 8:
                        {
                            _this.PlayerGuid = input.ReadInt64();
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }

    }

    /// <summary>
    /// Carries four optional fields, numbered 1 to 4: an int32 Time and three strings, Type, Title
    /// and Content.
    /// </summary>
    [global::System.Serializable]
    public class CGBugSubmit : PacketDistributed
    {
        private int memoizedSerializedSize = -1;
        public const int timeFieldNumber = 1;
        /// <summary>
        /// Presence of Time. Like the other three flags it is independent, so any subset of the
        /// four fields can be present.
        /// </summary>
        private bool hasTime;

        public bool HasTime
        {
            get { return hasTime; }
        }
        public int Time
        {
            get { return time_; }
            // Setting Time through the property marks it present even when the value is the
            // default 0.
            set { SetTime(value); }
        }
        public void SetTime(int value)
        {
            hasTime = true;
            time_ = value;
        }
        /// <summary>
        /// Value Time returns when the field is unset or missing from the input.
        /// </summary>
        private int time_ = 0;

        public const int typeFieldNumber = 2;
        private bool hasType;

        public bool HasType
        {
            get { return hasType; }
        }
        public string Type
        {
            get { return type_; }
            set { SetType(value); }
        }
        /// <summary>
        /// Any string is accepted. An empty Type that was set is still encoded, as a tag and a zero
        /// length of 1 + 1 = 2 bytes, while an unset one adds nothing.
        /// </summary>
        public void SetType(string value)
        {
            hasType = true;
            type_ = value;
        }
        /// <summary>
        /// Unset string fields read back as the empty string, not null.
        /// </summary>
        private string type_ = "";

        public const int titleFieldNumber = 3;
        private bool hasTitle;

        public bool HasTitle
        {
            get { return hasTitle; }
        }
        public string Title
        {
            get { return title_; }
            set { SetTitle(value); }
        }
        public void SetTitle(string value)
        {
            hasTitle = true;
            title_ = value;
        }
        /// <summary>
        /// Like type_ and content_, this starts as the empty string. HasTitle, not the value,
        /// decides whether Title is written.
        /// </summary>
        private string title_ = "";

        public const int contentFieldNumber = 4;
        private bool hasContent;

        public bool HasContent
        {
            get { return hasContent; }
        }
        public string Content
        {
            get { return content_; }
            set { SetContent(value); }
        }
        public void SetContent(string value)
        {
            hasContent = true;
            content_ = value;
        }
        /// <summary>
        /// Default for Content. A message with only Content set encodes just field 4.
        /// </summary>
        private string content_ = "";

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            // The four fields are summed in field-number order, the same order WriteTo writes them
            // in.
            if (HasTime)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Time);
            }
            if (HasType)
            {
                // A string costs tag + length varint + UTF-8 bytes. Type "abc" gives 1 + 1 + 3 = 5
                // bytes.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(2, Type);
            }
            if (HasTitle)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(3, Title);
            }
            if (HasContent)
            {
                // A 200-byte Content needs a two-byte length varint, because 200 exceeds 127,
                // giving 1 + 2 + 200 = 203 bytes.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(4, Content);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            // Computing the size here caches it for the four fields below. Each field is then
            // written only if its flag is set.
            int _front = SerializedSize();
            if (HasTime)
            {
                output.WriteInt32(1, Time);
            }
            if (HasType)
            {
                // Written with wire type 2 as length-prefixed UTF-8, matching tag 18 in MergeFrom.
                output.WriteString(2, Type);
            }
            if (HasTitle)
            {
                output.WriteString(3, Title);
            }
            if (HasContent)
            {
                output.WriteString(4, Content);
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            selnero.message.CGBugSubmit _this = (selnero.message.CGBugSubmit)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                    // 8 = (1 << 3) | 0: Time as a varint.
                    case 8:
                        {
                            _this.Time = input.ReadInt32();
                            break;
                        }
                    // 18 = (2 << 3) | 2: field 2 with wire type 2, the length-delimited type
                    // strings use.
                    case 18:
                        {
                            _this.Type = input.ReadString();
                            break;
                        }
                    // 26 = (3 << 3) | 2 for Title.
                    case 26:
                        {
                            _this.Title = input.ReadString();
                            break;
                        }
                    // 34 = (4 << 3) | 2 for Content. Fields may arrive in any order, because each
                    // tag is matched on its own.
                    case 34:
                        {
                            _this.Content = input.ReadString();
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }

    }

    /// <summary>
    /// Carries two optional int32 fields, Id and Grid, numbered 1 and 2.
    /// </summary>
    [global::System.Serializable]
    public class CGBuyCard : PacketDistributed
    {
        private int memoizedSerializedSize = -1;
        public const int idFieldNumber = 1;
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
        public void SetId(int value)
        {
            hasId = true;
            id_ = value;
        }
        private int id_ = 0;

        /// <summary>
        /// Field number of Grid. It matches the literal 2 in SerializedSize and WriteTo and tag 16
        /// in MergeFrom.
        /// </summary>
        public const int gridFieldNumber = 2;
        private bool hasGrid;

        public bool HasGrid
        {
            get { return hasGrid; }
        }
        public int Grid
        {
            get { return grid_; }
            set { SetGrid(value); }
        }
        public void SetGrid(int value)
        {
            hasGrid = true;
            grid_ = value;
        }
        /// <summary>
        /// Value Grid returns when the field is absent.
        /// </summary>
        private int grid_ = 0;

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            // Each present field adds its own tag and value. Id 7 and Grid 3 together give 2 + 2 =
            // 4 bytes, and Grid alone gives 2.
            if (HasId)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Id);
            }
            if (HasGrid)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Grid);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int _front = SerializedSize();
            if (HasId)
            {
                // Id goes first, then Grid, following field order.
                output.WriteInt32(1, Id);
            }
            if (HasGrid)
            {
                output.WriteInt32(2, Grid);
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            selnero.message.CGBuyCard _this = (selnero.message.CGBuyCard)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                    case 8:
                        {
                            _this.Id = input.ReadInt32();
                            break;
                        }
                    // 16 = (2 << 3) | 0: field 2 as a varint.
                    case 16:
                        {
                            _this.Grid = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }

    }

    /// <summary>
    /// Carries one optional int32, FashionId, at field number 1.
    /// </summary>
    [global::System.Serializable]
    public class CGBuyFashion : PacketDistributed
    {
        private int memoizedSerializedSize = -1;
        public const int fashionIdFieldNumber = 1;
        private bool hasFashionId;

        public bool HasFashionId
        {
            get { return hasFashionId; }
        }
        public int FashionId
        {
            get { return fashionId_; }
            set { SetFashionId(value); }
        }
        public void SetFashionId(int value)
        {
            hasFashionId = true;
            fashionId_ = value;
        }
        private int fashionId_ = 0;

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            // A FashionId of 0 that was set still costs 2 bytes (tag 8, then value 0); left unset
            // it costs nothing.
            if (HasFashionId)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, FashionId);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int _front = SerializedSize();
            if (HasFashionId)
            {
                output.WriteInt32(1, FashionId);
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            selnero.message.CGBuyFashion _this = (selnero.message.CGBuyFashion)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                    // Tag 8 is the only field tag this message recognises; tag 0 ends the read.
                    case 8:
                        {
                            _this.FashionId = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }

    }

    /// <summary>
    /// Carries one optional int32, SceneType, at field number 1.
    /// </summary>
    [global::System.Serializable]
    public class CGClearCoolTime : PacketDistributed
    {
        private int memoizedSerializedSize = -1;
        public const int sceneTypeFieldNumber = 1;
        private bool hasSceneType;

        public bool HasSceneType
        {
            get { return hasSceneType; }
        }
        public int SceneType
        {
            get { return sceneType_; }
            set { SetSceneType(value); }
        }
        public void SetSceneType(int value)
        {
            hasSceneType = true;
            sceneType_ = value;
        }
        /// <summary>
        /// Value SceneType returns when the field was never set.
        /// </summary>
        private int sceneType_ = 0;

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasSceneType)
            {
                // SceneType 1 encodes as tag 8 then value 1, for 2 bytes in all.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, SceneType);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int _front = SerializedSize();
            if (HasSceneType)
            {
                output.WriteInt32(1, SceneType);
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            selnero.message.CGClearCoolTime _this = (selnero.message.CGClearCoolTime)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                    // Tag 8 (field 1, varint) is read into SceneType, which also marks it present.
                    case 8:
                        {
                            _this.SceneType = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }

    }

    /// <summary>
    /// Carries one optional int32, Type, at field number 1. Tags are scoped to each message, so
    /// this int32 Type does not clash with the string Type at field 2 in CGBugSubmit.
    /// </summary>
    [global::System.Serializable]
    public class CGCollectExpDaily : PacketDistributed
    {
        private int memoizedSerializedSize = -1;
        public const int typeFieldNumber = 1;
        private bool hasType;

        public bool HasType
        {
            get { return hasType; }
        }
        public int Type
        {
            get { return type_; }
            set { SetType(value); }
        }
        public void SetType(int value)
        {
            hasType = true;
            type_ = value;
        }
        /// <summary>
        /// Value Type returns when the field is absent.
        /// </summary>
        private int type_ = 0;

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasType)
            {
                // An unset Type leaves the size at 0, and that 0 is cached like any other size.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Type);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int _front = SerializedSize();
            if (HasType)
            {
                output.WriteInt32(1, Type);
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            selnero.message.CGCollectExpDaily _this = (selnero.message.CGCollectExpDaily)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                    // Tag 8 is decoded as an int32 varint into Type.
                    case 8:
                        {
                            _this.Type = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }

    }

    /// <summary>
    /// Carries one optional int32, DivorceType, at field number 1.
    /// </summary>
    [global::System.Serializable]
    public class CGDivorce : PacketDistributed
    {
        private int memoizedSerializedSize = -1;
        public const int divorceTypeFieldNumber = 1;
        private bool hasDivorceType;

        public bool HasDivorceType
        {
            get { return hasDivorceType; }
        }
        public int DivorceType
        {
            get { return divorceType_; }
            set { SetDivorceType(value); }
        }
        public void SetDivorceType(int value)
        {
            hasDivorceType = true;
            divorceType_ = value;
        }
        /// <summary>
        /// Value DivorceType returns when the field was never set.
        /// </summary>
        private int divorceType_ = 0;

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasDivorceType)
            {
                // A negative DivorceType would be sign-extended, so -1 costs 1 + 10 = 11 bytes,
                // against 2 for small positive values.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, DivorceType);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int _front = SerializedSize();
            if (HasDivorceType)
            {
                output.WriteInt32(1, DivorceType);
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            selnero.message.CGDivorce _this = (selnero.message.CGDivorce)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                    // Tag 8 is read into DivorceType through the property, so HasDivorceType
                    // becomes true.
                    case 8:
                        {
                            _this.DivorceType = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }

    }

    /// <summary>
    /// Carries one optional int32, Type, at field number 1, with the same encoding as
    /// CGCollectExpDaily.
    /// </summary>
    [global::System.Serializable]
    public class CGEnterBossScene : PacketDistributed
    {
        private int memoizedSerializedSize = -1;
        public const int typeFieldNumber = 1;
        private bool hasType;

        public bool HasType
        {
            get { return hasType; }
        }
        public int Type
        {
            get { return type_; }
            set { SetType(value); }
        }
        public void SetType(int value)
        {
            hasType = true;
            type_ = value;
        }
        /// <summary>
        /// Value Type returns when the field is absent.
        /// </summary>
        private int type_ = 0;

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasType)
            {
                // Type 2 encodes as tag 8 then value 2, for 2 bytes in all.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Type);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int _front = SerializedSize();
            if (HasType)
            {
                output.WriteInt32(1, Type);
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            selnero.message.CGEnterBossScene _this = (selnero.message.CGEnterBossScene)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                    case 8:
                        {
                            _this.Type = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }

    }

    /// <summary>
    /// Has no fields, so it always encodes to zero bytes.
    /// </summary>
    [global::System.Serializable]
    public class CGEnterMyWedding : PacketDistributed
    {
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            // Caches 0 on the first call. The -1 marker keeps this cached 0 distinct from "not
            // computed".
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int _front = SerializedSize();
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            selnero.message.CGEnterMyWedding _this = (selnero.message.CGEnterMyWedding)_base;
            while (true)
            {
                // Any input here should be empty, so the first ReadTag normally returns 0 and the
                // loop ends at once.
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }

    }

    /// <summary>
    /// Carries two optional int64 fields, ManGuid and WomanGuid, numbered 1 and 2. Each has its own
    /// flag, so either can be sent alone.
    /// </summary>
    [global::System.Serializable]
    public class CGEnterOthersWedding : PacketDistributed
    {
        private int memoizedSerializedSize = -1;
        public const int manGuidFieldNumber = 1;
        private bool hasManGuid;

        public bool HasManGuid
        {
            get { return hasManGuid; }
        }
        public long ManGuid
        {
            get { return manGuid_; }
            set { SetManGuid(value); }
        }
        public void SetManGuid(long value)
        {
            hasManGuid = true;
            manGuid_ = value;
        }
        /// <summary>
        /// Value ManGuid returns when the field is absent.
        /// </summary>
        private long manGuid_ = 0L;

        public const int womanGuidFieldNumber = 2;
        private bool hasWomanGuid;

        public bool HasWomanGuid
        {
            get { return hasWomanGuid; }
        }
        public long WomanGuid
        {
            get { return womanGuid_; }
            set { SetWomanGuid(value); }
        }
        public void SetWomanGuid(long value)
        {
            hasWomanGuid = true;
            womanGuid_ = value;
        }
        /// <summary>
        /// Value WomanGuid returns when the field is absent.
        /// </summary>
        private long womanGuid_ = 0L;

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasManGuid)
            {
                // Guids 1 and 2 would cost 2 + 2 = 4 bytes together. A guid near 2^62 costs 1 + 9
                // = 10 bytes.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, ManGuid);
            }
            if (HasWomanGuid)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, WomanGuid);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int _front = SerializedSize();
            if (HasManGuid)
            {
                // ManGuid is written before WomanGuid, following field order 1 then 2.
                output.WriteInt64(1, ManGuid);
            }
            if (HasWomanGuid)
            {
                output.WriteInt64(2, WomanGuid);
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            selnero.message.CGEnterOthersWedding _this = (selnero.message.CGEnterOthersWedding)_base;
            // Only fields whose tags appear are assigned. If the target already held a WomanGuid
            // and the input carries only field 1, that WomanGuid is kept, which is what makes this
            // a merge.
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                    case 8:
                        {
                            _this.ManGuid = input.ReadInt64();
                            break;
                        }
                    // 16 = (2 << 3) | 0: WomanGuid as a varint, read at 64-bit width.
                    case 16:
                        {
                            _this.WomanGuid = input.ReadInt64();
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }

    }

    /// <summary>
    /// Carries one optional int32, TitleId, at field number 1.
    /// </summary>
    [global::System.Serializable]
    public class CGEquipTitle : PacketDistributed
    {
        private int memoizedSerializedSize = -1;
        public const int titleIdFieldNumber = 1;
        private bool hasTitleId;

        public bool HasTitleId
        {
            get { return hasTitleId; }
        }
        public int TitleId
        {
            get { return titleId_; }
            set { SetTitleId(value); }
        }
        public void SetTitleId(int value)
        {
            hasTitleId = true;
            titleId_ = value;
        }
        /// <summary>
        /// Value TitleId returns when the field is unset.
        /// </summary>
        private int titleId_ = 0;

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasTitleId)
            {
                // TitleId 1000 encodes as 1 tag byte + 2 value bytes = 3, since 1000 exceeds 127.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, TitleId);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int _front = SerializedSize();
            if (HasTitleId)
            {
                output.WriteInt32(1, TitleId);
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            selnero.message.CGEquipTitle _this = (selnero.message.CGEquipTitle)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                    // Tag 8 is read into TitleId.
                    case 8:
                        {
                            _this.TitleId = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }

    }

    /// <summary>
    /// Carries one optional int32, IsAutoMoney, at field number 1. It is typed int, not bool, so
    /// any int value round-trips, and 0 or 1 still costs a single value byte.
    /// </summary>
    [global::System.Serializable]
    public class CGFabaoLevelUpOrEvolution : PacketDistributed
    {
        private int memoizedSerializedSize = -1;
        public const int isAutoMoneyFieldNumber = 1;
        private bool hasIsAutoMoney;

        public bool HasIsAutoMoney
        {
            get { return hasIsAutoMoney; }
        }
        public int IsAutoMoney
        {
            get { return isAutoMoney_; }
            set { SetIsAutoMoney(value); }
        }
        public void SetIsAutoMoney(int value)
        {
            hasIsAutoMoney = true;
            isAutoMoney_ = value;
        }
        /// <summary>
        /// Value IsAutoMoney returns when the field is absent.
        /// </summary>
        private int isAutoMoney_ = 0;

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasIsAutoMoney)
            {
                // IsAutoMoney 1 costs 1 + 1 = 2 bytes.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, IsAutoMoney);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int _front = SerializedSize();
            if (HasIsAutoMoney)
            {
                output.WriteInt32(1, IsAutoMoney);
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            selnero.message.CGFabaoLevelUpOrEvolution _this = (selnero.message.CGFabaoLevelUpOrEvolution)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                    // Tag 8 is decoded as an int32 varint, not as a bool, into IsAutoMoney.
                    case 8:
                        {
                            _this.IsAutoMoney = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }

    }

    /// <summary>
    /// Carries one optional int32, FabaoId, at field number 1.
    /// </summary>
    [global::System.Serializable]
    public class CGFabaoShow : PacketDistributed
    {
        private int memoizedSerializedSize = -1;
        public const int fabaoIdFieldNumber = 1;
        private bool hasFabaoId;

        public bool HasFabaoId
        {
            get { return hasFabaoId; }
        }
        public int FabaoId
        {
            get { return fabaoId_; }
            set { SetFabaoId(value); }
        }
        public void SetFabaoId(int value)
        {
            hasFabaoId = true;
            fabaoId_ = value;
        }
        /// <summary>
        /// Value FabaoId returns when the field was never set.
        /// </summary>
        private int fabaoId_ = 0;

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasFabaoId)
            {
                // The size depends only on HasFabaoId and the value of FabaoId.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, FabaoId);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int _front = SerializedSize();
            if (HasFabaoId)
            {
                output.WriteInt32(1, FabaoId);
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            selnero.message.CGFabaoShow _this = (selnero.message.CGFabaoShow)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                    // Tag 8 is read into FabaoId, marking it present.
                    case 8:
                        {
                            _this.FabaoId = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }

    }

    /// <summary>
    /// Carries one optional int32, BossId, at field number 1, with the same wire layout as
    /// CGBeKillByWorldBoss. The two differ only by class, so the receiver must know which type it
    /// is decoding.
    /// </summary>
    [global::System.Serializable]
    public class CGFindWorldBoss : PacketDistributed
    {
        private int memoizedSerializedSize = -1;
        public const int bossIdFieldNumber = 1;
        private bool hasBossId;

        public bool HasBossId
        {
            get { return hasBossId; }
        }
        public int BossId
        {
            get { return bossId_; }
            set { SetBossId(value); }
        }
        public void SetBossId(int value)
        {
            hasBossId = true;
            bossId_ = value;
        }
        /// <summary>
        /// Value BossId returns when the field is unset.
        /// </summary>
        private int bossId_ = 0;

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasBossId)
            {
                // BossId 50 costs 2 bytes: tag 8 and one value byte.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, BossId);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int _front = SerializedSize();
            if (HasBossId)
            {
                output.WriteInt32(1, BossId);
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            selnero.message.CGFindWorldBoss _this = (selnero.message.CGFindWorldBoss)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                    // Tag 8 is read into BossId.
                    case 8:
                        {
                            _this.BossId = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }

    }

    /// <summary>
    /// Has no fields, so it encodes to zero bytes.
    /// </summary>
    [global::System.Serializable]
    public class CGGetCardCopyInfo : PacketDistributed
    {
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int _front = SerializedSize();
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            selnero.message.CGGetCardCopyInfo _this = (selnero.message.CGGetCardCopyInfo)_base;
            while (true)
            {
                // With no field cases, only tag 0 ends the read.
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }

    }

    /// <summary>
    /// Has no fields, so it encodes to zero bytes.
    /// </summary>
    [global::System.Serializable]
    public class CGGetCardInfo : PacketDistributed
    {
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            // Nothing is present to count, so 0 is stored as the cached size.
            size = 0;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int _front = SerializedSize();
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            selnero.message.CGGetCardInfo _this = (selnero.message.CGGetCardInfo)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }

    }

    /// <summary>
    /// Carries one optional int32, Type, at field number 1.
    /// </summary>
    [global::System.Serializable]
    public class CGGetChildRewardInfo : PacketDistributed
    {
        private int memoizedSerializedSize = -1;
        public const int typeFieldNumber = 1;
        private bool hasType;

        public bool HasType
        {
            get { return hasType; }
        }
        public int Type
        {
            get { return type_; }
            set { SetType(value); }
        }
        public void SetType(int value)
        {
            hasType = true;
            type_ = value;
        }
        /// <summary>
        /// Value Type returns when the field is absent.
        /// </summary>
        private int type_ = 0;

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasType)
            {
                // Type 3 costs 2 bytes: tag 8 and value 3.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Type);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int _front = SerializedSize();
            if (HasType)
            {
                output.WriteInt32(1, Type);
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            selnero.message.CGGetChildRewardInfo _this = (selnero.message.CGGetChildRewardInfo)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                    // Tag 8 is read into Type.
                    case 8:
                        {
                            _this.Type = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }

    }

    /// <summary>
    /// Carries one optional int32, PlayerId, at field number 1. It is 32-bit, unlike the int64
    /// PlayerGuid in CGBroadcastEquipList, so values above int.MaxValue cannot be set here.
    /// </summary>
    [global::System.Serializable]
    public class CGGetFabaoInfo : PacketDistributed
    {
        private int memoizedSerializedSize = -1;
        public const int playerIdFieldNumber = 1;
        private bool hasPlayerId;

        public bool HasPlayerId
        {
            get { return hasPlayerId; }
        }
        public int PlayerId
        {
            get { return playerId_; }
            set { SetPlayerId(value); }
        }
        public void SetPlayerId(int value)
        {
            hasPlayerId = true;
            playerId_ = value;
        }
        /// <summary>
        /// Value PlayerId returns when the field is absent.
        /// </summary>
        private int playerId_ = 0;

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasPlayerId)
            {
                // PlayerId 100000 costs 1 tag byte + 3 value bytes = 4, since 100000 lies between
                // 2^14 and 2^21.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, PlayerId);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int _front = SerializedSize();
            if (HasPlayerId)
            {
                output.WriteInt32(1, PlayerId);
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            selnero.message.CGGetFabaoInfo _this = (selnero.message.CGGetFabaoInfo)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                    // Tag 8 is decoded as an int32 varint into PlayerId.
                    case 8:
                        {
                            _this.PlayerId = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }

    }

    /// <summary>
    /// Has no fields; as with the other empty messages, SerializedSize returns 0 and WriteTo writes
    /// nothing.
    /// </summary>
    [global::System.Serializable]
    public class CGGetFirstChargeInfo : PacketDistributed
    {
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int _front = SerializedSize();
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            selnero.message.CGGetFirstChargeInfo _this = (selnero.message.CGGetFirstChargeInfo)_base;
            while (true)
            {
                // The loop returns on the first tag 0, which is where empty input ends.
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }

    }

    #endregion

}
