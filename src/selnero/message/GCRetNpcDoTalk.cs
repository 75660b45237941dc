/*
 * Encodes a reply with an optional int id and an optional talk string, plus three repeated lists
 * (menu ints, menu names and menu ids), as protobuf fields 1 to 5. The scalars are sized and
 * written only after a setter raises their presence flag. List elements are appended through the
 * Add methods and exposed only as read-only views. Each element is written with its own tag rather
 * than packed, and MergeFrom appends one element per tag, so each list round-trips in order. The
 * code keeps no link between the lengths of the three lists.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace selnero.message{
    [System.Serializable]
    public class GCRetNpcDoTalk : PacketDistributed {
    
        public GCRetNpcDoTalk (){}

        public const int npcIdFieldNumber = 1;
        private bool hasNpcId;
        private int npcId_ = 0;
        public bool HasNpcId {
            get { return hasNpcId; }
        }
        public int NpcId {
            get { return npcId_; }
            set { SetNpcId(value); }
        }
        public void SetNpcId(int value) {
            hasNpcId = true;
            npcId_ = value;
        }


        public const int npcTalkFieldNumber = 2;
        private bool hasNpcTalk;
        private string npcTalk_ = "";
        public bool HasNpcTalk {
            get { return hasNpcTalk; }
        }
        public string NpcTalk {
            get { return npcTalk_; }
            set { SetNpcTalk(value); }
        }
        public void SetNpcTalk(string value) {
            hasNpcTalk = true;
            npcTalk_ = value;
        }

        public const int menuIntFieldNumber = 3;
        /// <summary>
        /// Backing store for field 3. menuIntList wraps it read-only, so AddMenuInt is the way
        /// elements are added here.
        /// </summary>
        private Google.ProtocolBuffers.Collections.PopsicleList<int> menuInt_ = new Google.ProtocolBuffers.Collections.PopsicleList<int>();
        public IList<int> menuIntList {
            get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(menuInt_); }
        }
        public int menuIntCount {
            get { return menuInt_.Count; }
        }
        /// <summary>
        /// Indexes the backing list directly; valid positions run from 0 to menuIntCount - 1.
        /// </summary>
        public int GetMenuInt(int index) {
            return menuInt_[index];
        }
        public void AddMenuInt(int value) { 
			menuInt_.Add(value); 
		}

        public const int menuNameFieldNumber = 4;
        private Google.ProtocolBuffers.Collections.PopsicleList<string> menuName_ = new Google.ProtocolBuffers.Collections.PopsicleList<string>();
        public IList<string> menuNameList {
            get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(menuName_); }
        }
        public int menuNameCount {
            get { return menuName_.Count; }
        }
        public string GetMenuName(int index) {
            return menuName_[index];
        }
        public void AddMenuName(string value) { 
			menuName_.Add(value); 
		}

        public const int menuIdFieldNumber = 5;
        private Google.ProtocolBuffers.Collections.PopsicleList<int> menuId_ = new Google.ProtocolBuffers.Collections.PopsicleList<int>();
        public IList<int> menuIdList {
            get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(menuId_); }
        }
        public int menuIdCount {
            get { return menuId_.Count; }
        }
        public int GetMenuId(int index) {
            return menuId_[index];
        }
        public void AddMenuId(int value) { 
			menuId_.Add(value); 
		}


        private int memoizedSerializedSize = -1;
        public override int SerializedSize(){
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if(HasNpcId) {
                size += CodedOutputStream.ComputeInt32Size(1, NpcId);
            }
            if (HasNpcTalk) {
                // Length-delimited: one tag byte, a varint byte count of the UTF-8 text, then the
                // bytes. For example, "hi" costs 1 + 1 + 2 = 4.
                size += CodedOutputStream.ComputeStringSize(2, NpcTalk);
            }
            {
                int dataSize = 0;
                foreach (int element in menuIntList) {
                    dataSize += CodedOutputStream.ComputeInt32SizeNoTag(element);
                }
                size += dataSize;
            }
            // Adds one tag byte per element, because tags for fields 3 to 5 are below 128 and fit
            // in a single varint byte. For elements 1, 2 and 300, the data is 1 + 1 + 2 = 4, plus
            // 3 tag bytes, for 7 in all.
            size += 1 * menuInt_.Count;
            {
                int dataSize = 0;
                foreach (string element in menuNameList) {
                    dataSize += CodedOutputStream.ComputeStringSize(element);
                }
                size += dataSize;
            }
            size += 1 * menuName_.Count;
            {
                int dataSize = 0;
                foreach (int element in menuIdList) {
                    dataSize += CodedOutputStream.ComputeInt32SizeNoTag(element);
                }
                size += dataSize;
            }
            size += 1 * menuId_.Count;
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            if (HasNpcId) {
                output.WriteInt32(1, NpcId);
            }
            if (HasNpcTalk) {
                output.WriteString(2, NpcTalk);
            }
            // Elements are written unpacked, each preceded by tag 24 (field 3, varint), which
            // matches the per-element case 24 in MergeFrom. An empty list writes nothing.
            if (menuInt_.Count > 0) {
                foreach (int element in menuIntList) {
                    output.WriteInt32(3, element);
                }
            }
            if (menuName_.Count > 0) {
                foreach (string element in menuNameList) {
                    output.WriteString(4, element);
                }
            }
            if (menuId_.Count > 0) {
                foreach (int element in menuIdList) {
                    output.WriteInt32(5, element);
                }
            }
        }

        /// <summary>
        /// Lists are appended to, not cleared, so merging into an instance that already holds
        /// elements extends them. Scalars are overwritten by the last value read.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base){
            GCRetNpcDoTalk _this = (GCRetNpcDoTalk)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return _this;
                    }
                    case 8: {
                        _this.NpcId = input.ReadInt32();
                        break;
                    }
                    // Tag 18 is (2 << 3) | 2, field 2 as a length-delimited string.
                    case 18: {
                        _this.NpcTalk = input.ReadString();
                        break;
                    }
                    // Tag 24 is (3 << 3) | 0. Each occurrence adds exactly one int to the menu int
                    // list.
                    case 24: {
                        _this.AddMenuInt(input.ReadInt32());
                        break;
                    }
                    // Tag 34 is (4 << 3) | 2. Each occurrence adds one name.
                    case 34: {
                        _this.AddMenuName(input.ReadString());
                        break;
                    }
                    // Tag 40 is (5 << 3) | 0. Each occurrence adds one menu id.
                    case 40: {
                        _this.AddMenuId(input.ReadInt32());
                        break;
                    }
                }
            }
        }

        public override bool IsInitialized() {
            return true;
        }
    } // class
} // namespace
