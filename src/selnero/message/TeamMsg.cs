using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;

// GENERATED, DO NOT EDIT!

namespace selnero.message
{
    [Serializable()]
    public class GCRefreshAroundPlayersRet : PacketDistributed
    {
        public const int refreshPlayersFieldNumber = 1;
        private PopsicleList<Msg_TeamMemberInfo> refreshPlayers_ = new PopsicleList<Msg_TeamMemberInfo>();
        private int memoizedSerializedSize = -1;
        public IList<Msg_TeamMemberInfo> refreshPlayersList
        {
            get { return Lists.AsReadOnly(refreshPlayers_); }
        }
        public int refreshPlayersCount
        {
            get { return refreshPlayers_.Count; }
        }
        public Msg_TeamMemberInfo GetRefreshPlayers(int index)
        {
            return refreshPlayers_[index];
        }
        public void AddRefreshPlayers(Msg_TeamMemberInfo value)
        {
            refreshPlayers_.Add(value);
        }

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            {
                size = 0;
                foreach (Msg_TeamMemberInfo element in refreshPlayersList)
                {
                    int ss = element.SerializedSize();
                    size += CodedOutputStream.ComputeTagSize(1) + CodedOutputStream.ComputeRawVarint32Size((uint)ss) + ss;
                }
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            {
                foreach (Msg_TeamMemberInfo element in refreshPlayersList)
                {
                    output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                    output.WriteRawVarint32((uint)element.SerializedSize());
                    element.WriteTo(output);
                }
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCRefreshAroundPlayersRet _target = (GCRefreshAroundPlayersRet)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return _target;
                    default:
                        {
                            break;
                        }
                    case 10:
                        {
                            Msg_TeamMemberInfo element = new Msg_TeamMemberInfo();
                            input.ReadMessage(element);
                            _target.AddRefreshPlayers(element);
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            foreach (Msg_TeamMemberInfo element in refreshPlayersList)
            {
                if (!element.IsInitialized()) return false;
            }
            return true;
        }
    }
}

namespace selnero.message
{
    [Serializable()]
    public class GCRefreshAroundTeamsRet : PacketDistributed
    {
        public const int waitTeamListFieldNumber = 1;
        private PopsicleList<Msg_WaitTeamInfo> waitTeamList_ = new PopsicleList<Msg_WaitTeamInfo>();
        private int memoizedSerializedSize = -1;
        public IList<Msg_WaitTeamInfo> waitTeamListList
        {
            get { return Lists.AsReadOnly(waitTeamList_); }
        }
        public int waitTeamListCount
        {
            get { return waitTeamList_.Count; }
        }
        public Msg_WaitTeamInfo GetWaitTeamList(int index)
        {
            return waitTeamList_[index];
        }
        public void AddWaitTeamList(Msg_WaitTeamInfo value)
        {
            waitTeamList_.Add(value);
        }

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            {
                size = 0;
                foreach (Msg_WaitTeamInfo element in waitTeamListList)
                {
                    int ss = element.SerializedSize();
                    size += CodedOutputStream.ComputeTagSize(1) + CodedOutputStream.ComputeRawVarint32Size((uint)ss) + ss;
                }
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            {
                foreach (Msg_WaitTeamInfo element in waitTeamListList)
                {
                    output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                    output.WriteRawVarint32((uint)element.SerializedSize());
                    element.WriteTo(output);
                }
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCRefreshAroundTeamsRet _target = (GCRefreshAroundTeamsRet)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return _target;
                    default:
                        {
                            break;
                        }
                    case 10:
                        {
                            Msg_WaitTeamInfo element = new Msg_WaitTeamInfo();
                            input.ReadMessage(element);
                            _target.AddWaitTeamList(element);
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            foreach (Msg_WaitTeamInfo element in waitTeamListList)
            {
                if (!element.IsInitialized()) return false;
            }
            return true;
        }
    }
}

namespace selnero.message
{
    [Serializable()]
    public class GCResTeampMemberDieRet : PacketDistributed
    {
        public const int playerIdFieldNumber = 1;
        private bool hasPlayerId;
        private int playerId_ = 0;
        private int memoizedSerializedSize = -1;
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

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasPlayerId)
            {
                size += CodedOutputStream.ComputeInt32Size(1, PlayerId);
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasPlayerId)
            {
                output.WriteInt32(1, PlayerId);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCResTeampMemberDieRet _target = (GCResTeampMemberDieRet)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return _target;
                    default:
                        {
                            break;
                        }
                    case 8:
                        {
                            _target.PlayerId = input.ReadInt32();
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

namespace selnero.message
{
    [Serializable()]
    public class GCResTeampMemberLeaveRet : PacketDistributed
    {
        public const int playerIdFieldNumber = 1;
        private bool hasPlayerId;
        private int playerId_ = 0;
        private int memoizedSerializedSize = -1;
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

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasPlayerId)
            {
                size += CodedOutputStream.ComputeInt32Size(1, PlayerId);
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasPlayerId)
            {
                output.WriteInt32(1, PlayerId);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCResTeampMemberLeaveRet _target = (GCResTeampMemberLeaveRet)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return _target;
                    default:
                        {
                            break;
                        }
                    case 8:
                        {
                            _target.PlayerId = input.ReadInt32();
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

namespace selnero.message
{
    [Serializable()]
    public class GCRespAllVoteSucc : PacketDistributed
    {
        public const int sceneIdFieldNumber = 1;
        private bool hasSceneId;
        private int sceneId_ = 0;
        private int memoizedSerializedSize = -1;
        public bool HasSceneId
        {
            get { return hasSceneId; }
        }
        public int SceneId
        {
            get { return sceneId_; } 
            set { SetSceneId(value); } 
        }
        public void SetSceneId(int value)
        {
            hasSceneId = true;
            sceneId_ = value;
        }

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasSceneId)
            {
                size += CodedOutputStream.ComputeInt32Size(1, SceneId);
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasSceneId)
            {
                output.WriteInt32(1, SceneId);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCRespAllVoteSucc _target = (GCRespAllVoteSucc)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return _target;
                    default:
                        {
                            break;
                        }
                    case 8:
                        {
                            _target.SceneId = input.ReadInt32();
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

namespace selnero.message
{
    [Serializable()]
    public class GCRespApplyEnterSenceRet : PacketDistributed
    {
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        private int retCode_ = 0;
        private int memoizedSerializedSize = -1;
        public bool HasRetCode
        {
            get { return hasRetCode; }
        }
        public int RetCode
        {
            get { return retCode_; } 
            set { SetRetCode(value); } 
        }
        public void SetRetCode(int value)
        {
            hasRetCode = true;
            retCode_ = value;
        }

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasRetCode)
            {
                size += CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCRespApplyEnterSenceRet _target = (GCRespApplyEnterSenceRet)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return _target;
                    default:
                        {
                            break;
                        }
                    case 8:
                        {
                            _target.RetCode = input.ReadInt32();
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

namespace selnero.message
{
    [Serializable()]
    public class GCRespChangeTeamRet : PacketDistributed
    {
        public const int typeFieldNumber = 1;
        private bool hasType;
        private int type_ = 0;
        public const int playerIdFieldNumber = 2;
        private bool hasPlayerId;
        private int playerId_ = 0;
        public const int playerNameFieldNumber = 3;
        private bool hasPlayerName;
        private string playerName_ = "";
        public const int teamInfoFieldNumber = 4;
        private bool hasTeamInfo;
        private Msg_TeamInfo teamInfo_ = new Msg_TeamInfo();
        private int memoizedSerializedSize = -1;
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
        public bool HasPlayerName
        {
            get { return hasPlayerName; }
        }
        public string PlayerName
        {
            get { return playerName_; } 
            set { SetPlayerName(value); } 
        }
        public void SetPlayerName(string value)
        {
            hasPlayerName = true;
            playerName_ = value;
        }
        public bool HasTeamInfo
        {
            get { return hasTeamInfo; }
        }
        public Msg_TeamInfo TeamInfo
        {
            get { return teamInfo_ ; } 
            set { SetTeamInfo(value); } 
        }
        public void SetTeamInfo(Msg_TeamInfo value)
        {
            hasTeamInfo = true;
            teamInfo_ = value;
        }

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasType)
            {
                size += CodedOutputStream.ComputeInt32Size(1, Type);
            }
            if (HasPlayerId)
            {
                size += CodedOutputStream.ComputeInt32Size(2, PlayerId);
            }
            if (HasPlayerName)
            {
                size += CodedOutputStream.ComputeStringSize(3, PlayerName);
            }
            {
                int msgSize = TeamInfo.SerializedSize();
                size += CodedOutputStream.ComputeTagSize(4) + CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasType)
            {
                output.WriteInt32(1, Type);
            }
            if (HasPlayerId)
            {
                output.WriteInt32(2, PlayerId);
            }
            if (HasPlayerName)
            {
                output.WriteString(3, PlayerName);
            }
            {
                output.WriteTag(4, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint)TeamInfo.SerializedSize());
                TeamInfo.WriteTo(output);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCRespChangeTeamRet _target = (GCRespChangeTeamRet)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return _target;
                    default:
                        {
                            break;
                        }
                    case 8:
                        {
                            _target.Type = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            _target.PlayerId = input.ReadInt32();
                            break;
                        }
                    case 26:
                        {
                            _target.PlayerName = input.ReadString();
                            break;
                        }
                    case 34:
                        {
							Msg_TeamInfo message= new Msg_TeamInfo();
                            input.ReadMessage(message);
                            _target.TeamInfo = message;
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            if (HasTeamInfo) {
                if (!TeamInfo.IsInitialized()) return false;
            }
            return true;
        }
    }
}

namespace selnero.message
{
    [Serializable()]
    public class GCRespInviteList : PacketDistributed
    {
        public const int inviteInfoFieldNumber = 1;
        private PopsicleList<Msg_InviteInfo> inviteInfo_ = new PopsicleList<Msg_InviteInfo>();
        private int memoizedSerializedSize = -1;
        public IList<Msg_InviteInfo> inviteInfoList
        {
            get { return Lists.AsReadOnly(inviteInfo_); }
        }
        public int inviteInfoCount
        {
            get { return inviteInfo_.Count; }
        }
        public Msg_InviteInfo GetInviteInfo(int index)
        {
            return inviteInfo_[index];
        }
        public void AddInviteInfo(Msg_InviteInfo value)
        {
            inviteInfo_.Add(value);
        }

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            {
                size = 0;
                foreach (Msg_InviteInfo element in inviteInfoList)
                {
                    int ss = element.SerializedSize();
                    size += CodedOutputStream.ComputeTagSize(1) + CodedOutputStream.ComputeRawVarint32Size((uint)ss) + ss;
                }
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            {
                foreach (Msg_InviteInfo element in inviteInfoList)
                {
                    output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                    output.WriteRawVarint32((uint)element.SerializedSize());
                    element.WriteTo(output);
                }
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCRespInviteList _target = (GCRespInviteList)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return _target;
                    default:
                        {
                            break;
                        }
                    case 10:
                        {
                            Msg_InviteInfo element = new Msg_InviteInfo();
                            input.ReadMessage(element);
                            _target.AddInviteInfo(element);
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            foreach (Msg_InviteInfo element in inviteInfoList)
            {
                if (!element.IsInitialized()) return false;
            }
            return true;
        }
    }
}

namespace selnero.message
{
    [Serializable()]
    public class GCRespLeaveScene : PacketDistributed
    {
        public const int typeFieldNumber = 1;
        private bool hasType;
        private int type_ = 0;
        private int memoizedSerializedSize = -1;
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

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasType)
            {
                size += CodedOutputStream.ComputeInt32Size(1, Type);
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasType)
            {
                output.WriteInt32(1, Type);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCRespLeaveScene _target = (GCRespLeaveScene)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return _target;
                    default:
                        {
                            break;
                        }
                    case 8:
                        {
                            _target.Type = input.ReadInt32();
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

namespace selnero.message
{
    [Serializable()]
    public class GCRespLeaveTeam : PacketDistributed
    {
        public const int typeFieldNumber = 1;
        private bool hasType;
        private int type_ = 0;
        private int memoizedSerializedSize = -1;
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

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasType)
            {
                size += CodedOutputStream.ComputeInt32Size(1, Type);
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasType)
            {
                output.WriteInt32(1, Type);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCRespLeaveTeam _target = (GCRespLeaveTeam)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return _target;
                    default:
                        {
                            break;
                        }
                    case 8:
                        {
                            _target.Type = input.ReadInt32();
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

namespace selnero.message
{
    [Serializable()]
    public class GCRespStartVoteEnterSence : PacketDistributed
    {
        public const int copySceneIdFieldNumber = 1;
        private bool hasCopySceneId;
        private int copySceneId_ = 0;
        public const int playerNameFieldNumber = 2;
        private bool hasPlayerName;
        private string playerName_ = "";
        public const int memberSizeFieldNumber = 3;
        private bool hasMemberSize;
        private int memberSize_ = 0;
        public const int maxMemberSizeFieldNumber = 4;
        private bool hasMaxMemberSize;
        private int maxMemberSize_ = 0;
        private int memoizedSerializedSize = -1;
        public bool HasCopySceneId
        {
            get { return hasCopySceneId; }
        }
        public int CopySceneId
        {
            get { return copySceneId_; } 
            set { SetCopySceneId(value); } 
        }
        public void SetCopySceneId(int value)
        {
            hasCopySceneId = true;
            copySceneId_ = value;
        }
        public bool HasPlayerName
        {
            get { return hasPlayerName; }
        }
        public string PlayerName
        {
            get { return playerName_; } 
            set { SetPlayerName(value); } 
        }
        public void SetPlayerName(string value)
        {
            hasPlayerName = true;
            playerName_ = value;
        }
        public bool HasMemberSize
        {
            get { return hasMemberSize; }
        }
        public int MemberSize
        {
            get { return memberSize_; } 
            set { SetMemberSize(value); } 
        }
        public void SetMemberSize(int value)
        {
            hasMemberSize = true;
            memberSize_ = value;
        }
        public bool HasMaxMemberSize
        {
            get { return hasMaxMemberSize; }
        }
        public int MaxMemberSize
        {
            get { return maxMemberSize_; } 
            set { SetMaxMemberSize(value); } 
        }
        public void SetMaxMemberSize(int value)
        {
            hasMaxMemberSize = true;
            maxMemberSize_ = value;
        }

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasCopySceneId)
            {
                size += CodedOutputStream.ComputeInt32Size(1, CopySceneId);
            }
            if (HasPlayerName)
            {
                size += CodedOutputStream.ComputeStringSize(2, PlayerName);
            }
            if (HasMemberSize)
            {
                size += CodedOutputStream.ComputeInt32Size(3, MemberSize);
            }
            if (HasMaxMemberSize)
            {
                size += CodedOutputStream.ComputeInt32Size(4, MaxMemberSize);
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasCopySceneId)
            {
                output.WriteInt32(1, CopySceneId);
            }
            if (HasPlayerName)
            {
                output.WriteString(2, PlayerName);
            }
            if (HasMemberSize)
            {
                output.WriteInt32(3, MemberSize);
            }
            if (HasMaxMemberSize)
            {
                output.WriteInt32(4, MaxMemberSize);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCRespStartVoteEnterSence _target = (GCRespStartVoteEnterSence)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return _target;
                    default:
                        {
                            break;
                        }
                    case 8:
                        {
                            _target.CopySceneId = input.ReadInt32();
                            break;
                        }
                    case 18:
                        {
                            _target.PlayerName = input.ReadString();
                            break;
                        }
                    case 24:
                        {
                            _target.MemberSize = input.ReadInt32();
                            break;
                        }
                    case 32:
                        {
                            _target.MaxMemberSize = input.ReadInt32();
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

namespace selnero.message
{
    [Serializable()]
    public class GCRespSwitchAutoTeam : PacketDistributed
    {
        public const int isAutoTeamFieldNumber = 1;
        private bool hasIsAutoTeam;
        private int isAutoTeam_ = 0;
        private int memoizedSerializedSize = -1;
        public bool HasIsAutoTeam
        {
            get { return hasIsAutoTeam; }
        }
        public int IsAutoTeam
        {
            get { return isAutoTeam_; } 
            set { SetIsAutoTeam(value); } 
        }
        public void SetIsAutoTeam(int value)
        {
            hasIsAutoTeam = true;
            isAutoTeam_ = value;
        }

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasIsAutoTeam)
            {
                size += CodedOutputStream.ComputeInt32Size(1, IsAutoTeam);
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasIsAutoTeam)
            {
                output.WriteInt32(1, IsAutoTeam);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCRespSwitchAutoTeam _target = (GCRespSwitchAutoTeam)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return _target;
                    default:
                        {
                            break;
                        }
                    case 8:
                        {
                            _target.IsAutoTeam = input.ReadInt32();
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

namespace selnero.message
{
    [Serializable()]
    public class GCRespTeamMemberOfflineRet : PacketDistributed
    {
        public const int playerIdFieldNumber = 1;
        private bool hasPlayerId;
        private int playerId_ = 0;
        private int memoizedSerializedSize = -1;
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

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasPlayerId)
            {
                size += CodedOutputStream.ComputeInt32Size(1, PlayerId);
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasPlayerId)
            {
                output.WriteInt32(1, PlayerId);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCRespTeamMemberOfflineRet _target = (GCRespTeamMemberOfflineRet)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return _target;
                    default:
                        {
                            break;
                        }
                    case 8:
                        {
                            _target.PlayerId = input.ReadInt32();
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

namespace selnero.message
{
    [Serializable()]
    public class GCRespVoteAgree : PacketDistributed
    {
        public const int playerIdFieldNumber = 1;
        private bool hasPlayerId;
        private int playerId_ = 0;
        private int memoizedSerializedSize = -1;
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

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasPlayerId)
            {
                size += CodedOutputStream.ComputeInt32Size(1, PlayerId);
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasPlayerId)
            {
                output.WriteInt32(1, PlayerId);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCRespVoteAgree _target = (GCRespVoteAgree)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return _target;
                    default:
                        {
                            break;
                        }
                    case 8:
                        {
                            _target.PlayerId = input.ReadInt32();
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

namespace selnero.message
{
    [Serializable()]
    public class GCRespVoteOppose : PacketDistributed
    {
        public const int playerIdFieldNumber = 1;
        private bool hasPlayerId;
        private int playerId_ = 0;
        public const int playerNameFieldNumber = 2;
        private bool hasPlayerName;
        private string playerName_ = "";
        private int memoizedSerializedSize = -1;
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
        public bool HasPlayerName
        {
            get { return hasPlayerName; }
        }
        public string PlayerName
        {
            get { return playerName_; } 
            set { SetPlayerName(value); } 
        }
        public void SetPlayerName(string value)
        {
            hasPlayerName = true;
            playerName_ = value;
        }

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasPlayerId)
            {
                size += CodedOutputStream.ComputeInt32Size(1, PlayerId);
            }
            if (HasPlayerName)
            {
                size += CodedOutputStream.ComputeStringSize(2, PlayerName);
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasPlayerId)
            {
                output.WriteInt32(1, PlayerId);
            }
            if (HasPlayerName)
            {
                output.WriteString(2, PlayerName);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCRespVoteOppose _target = (GCRespVoteOppose)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return _target;
                    default:
                        {
                            break;
                        }
                    case 8:
                        {
                            _target.PlayerId = input.ReadInt32();
                            break;
                        }
                    case 18:
                        {
                            _target.PlayerName = input.ReadString();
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
