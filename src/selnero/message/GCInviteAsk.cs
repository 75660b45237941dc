/*
 * Carries two optional strings, UserName and UserGang, and an optional int64, UserGangId, as
 * protocol buffer fields 1, 2 and 3. Each setter raises its presence flag. Only flagged fields
 * count toward SerializedSize, and WriteTo writes them in field-number order. MergeFrom reads tags
 * from the stream into the given instance and returns it when the stream yields tag 0.
 */
using System;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers;
using ShjxCore;
namespace selnero.message
{
    [Serializable]
    public class GCInviteAsk : PacketDistributed
    {
        public const int userNameFieldNumber = 1;
        private bool hasUserName;
        public bool HasUserName
        {
            get { return hasUserName; }
        } 
        /// <summary>
        /// Defaults to an empty string, so the getter returns a non-null value before anything is
        /// set; HasUserName stays false until SetUserName runs.
        /// </summary>
        private string userName_ = "";
        public string UserName
        {
            get { return userName_; }
            set { SetUserName(value); }
        }
        public void SetUserName(string value)
        {
            hasUserName = true;
            userName_ = value;
        }
        public const int userGangFieldNumber = 2;
        private bool hasUserGang;
        public bool HasUserGang
        {
            get { return hasUserGang; }
        } 
        private string userGang_ = "";
        public string UserGang
        {
            get { return userGang_; }
            set { SetUserGang(value); }
        }
        public void SetUserGang(string value)
        {
            hasUserGang = true;
            userGang_ = value;
        }
        public const int userGangIdFieldNumber = 3;
        private bool hasUserGangId;
        public bool HasUserGangId
        {
            get { return hasUserGangId; }
        } 
        private long userGangId_ = 0L;
        public long UserGangId
        {
            get { return userGangId_; }
            set { SetUserGangId(value); }
        }
        public void SetUserGangId(long value)
        {
            hasUserGangId = true;
            userGangId_ = value;
        }
        /// <summary>
        /// -1 means the size is not yet computed; the first SerializedSize call stores the sum here
        /// and each later call returns it without recounting.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasUserName)
            {
                // A string field costs tag, varint length and UTF-8 bytes: UserName "abc" gives 1
                // + 1 + 3 = 5 bytes.
                size += CodedOutputStream.ComputeStringSize(1, UserName);
            }
            if (HasUserGang)
            {
                size += CodedOutputStream.ComputeStringSize(2, UserGang);
            }
            if (HasUserGangId)
            {
                // An int64 varint takes 1 to 10 bytes; UserGangId 300 encodes as 2 bytes after a
                // one-byte tag, 3 in all.
                size += CodedOutputStream.ComputeInt64Size(3, UserGangId);
            }
            memoizedSerializedSize = size;
            return size;
        }
        
        public override void WriteTo(CodedOutputStream output)
        {

            int size = SerializedSize();
            if (HasUserName)
            {
                output.WriteString(1, UserName);
            }
            if (HasUserGang)
            {
                output.WriteString(2, UserGang);
            }
            if (HasUserGangId)
            {
                output.WriteInt64(3, UserGangId);
            }
        }
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            // The cast requires _base to be a GCInviteAsk. Fields are written into that object
            // rather than a new one, and a field seen twice keeps its last value.
            GCInviteAsk _this = (GCInviteAsk)_base;
            
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        
                        {
                            return _this;
                        }
                    default:
                        {
                            break;
                        }
                    // Tags 10 and 18 are fields 1 and 2 with wire type 2 (length-delimited); 24 is
                    // field 3 as a varint.
                    case 10:
                        {
                            _this.UserName = input.ReadString();
                            break;
                        }
                    case 18:
                        {
                            _this.UserGang = input.ReadString();
                            break;
                        }
                    case 24:
                        {
                            _this.UserGangId = input.ReadInt64();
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
    
}
