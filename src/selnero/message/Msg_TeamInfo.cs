/*
 * Describes a team as protocol buffer fields 1 to 4: an id, a repeated list of Msg_TeamMemberInfo
 * entries, a status and an auto-team value. The scalar fields use presence flags like the other
 * messages. The member list is written as one length-prefixed entry per member, between fields 1
 * and 3, in insertion order. MergeFrom overwrites scalars and appends members, so merging into a
 * non-empty instance adds to its list. SerializedSize caches its result, and that cached total
 * includes the members' sizes.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;


namespace selnero.message
{
  [Serializable]
  public class Msg_TeamInfo : PacketDistributed {
    
    public const int teamIdFieldNumber = 1;
    private int teamId_ = 0;
    private bool hasTeamId;
    public bool HasTeamId {
      get { return hasTeamId; }
    }
    public int TeamId {
      get { return teamId_; }
      set { SetTeamId(value); }
    }
    public void SetTeamId(int value) {
      hasTeamId = true;
      teamId_ = value;
    }
    
    public const int teamMemberListFieldNumber = 2;
    /// <summary>
    /// The list has no presence flag; an empty list is simply not written.
    /// </summary>
    private PopsicleList<Msg_TeamMemberInfo> teamMemberList_ = new PopsicleList<Msg_TeamMemberInfo>();

    /// <summary>
    /// Read-only view; new members go through AddTeamMemberList.
    /// </summary>
    public IList<Msg_TeamMemberInfo> teamMemberListList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(teamMemberList_); }
    }
    public int teamMemberListCount {
      get { return teamMemberList_.Count; }
    }
    /// <summary>
    /// Valid indexes run from 0 to teamMemberListCount - 1.
    /// </summary>
    public Msg_TeamMemberInfo GetTeamMemberList(int index) {
      return teamMemberList_[index];
    }
    public void AddTeamMemberList(Msg_TeamMemberInfo value) {
      teamMemberList_.Add(value);
    }
    
    public const int teamStatusFieldNumber = 3;
    private int teamStatus_ = 0;
    private bool hasTeamStatus;
    public bool HasTeamStatus {
      get { return hasTeamStatus; }
    }
    public int TeamStatus {
      get { return teamStatus_; }
      set { SetTeamStatus(value); }
    }
    public void SetTeamStatus(int value) {
      hasTeamStatus = true;
      teamStatus_ = value;
    }
    
    /// <summary>
    /// Stored and encoded as int32 rather than bool, so any integer value round-trips.
    /// </summary>
    public const int isAutoTeamFieldNumber = 4;
    private int isAutoTeam_ = 0;
    private bool hasIsAutoTeam;
    public bool HasIsAutoTeam {
      get { return hasIsAutoTeam; }
    }
    public int IsAutoTeam {
      get { return isAutoTeam_; }
      set { SetIsAutoTeam(value); }
    }
    public void SetIsAutoTeam(int value) {
      hasIsAutoTeam = true;
      isAutoTeam_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasTeamId) {
        size += CodedOutputStream.ComputeInt32Size(1, TeamId);
      }
      foreach (Msg_TeamMemberInfo element in teamMemberListList) {
        int messageSize = element.SerializedSize();
        // Each member adds a one-byte tag for field 2, a varint of its length and its body. A
        // 200-byte member adds 1 + 2 + 200 = 203, since lengths of 128 or more need a two-byte
        // varint.
        size += CodedOutputStream.ComputeTagSize(2) + CodedOutputStream.ComputeRawVarint32Size((uint)messageSize) + messageSize;
      }
      if (HasTeamStatus) {
        size += CodedOutputStream.ComputeInt32Size(3, TeamStatus);
      }
      if (HasIsAutoTeam) {
        size += CodedOutputStream.ComputeInt32Size(4, IsAutoTeam);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasTeamId) {
        output.WriteInt32(1, TeamId);
      }
      // Written after TeamId and before TeamStatus, keeping field-number order.
      foreach (Msg_TeamMemberInfo element in teamMemberListList) {
        output.WriteTag(2, WireFormat.WireType.LengthDelimited);
        // Uses each member's cached size, which must match the bytes its WriteTo then writes.
        output.WriteRawVarint32((uint)element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasTeamStatus) {
        output.WriteInt32(3, TeamStatus);
      }
      if (HasIsAutoTeam) {
        output.WriteInt32(4, IsAutoTeam);
      }
    }
    
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      Msg_TeamInfo retVal = (Msg_TeamInfo)_base;
      while (true) {
        switch (input.ReadTag()) {
          case 0: {
            return retVal;
          }
          case 8: {
            retVal.TeamId = (int)input.ReadInt32();
            break;
          }
          // 18 is field 2, length-delimited (2 << 3 | 2); each occurrence adds a new member.
          case 18: {
            Msg_TeamMemberInfo subBuilder = new Msg_TeamMemberInfo();
            input.ReadMessage(subBuilder);
            retVal.AddTeamMemberList(subBuilder);
            break;
          }
          case 24: {
            retVal.TeamStatus = (int)input.ReadInt32();
            break;
          }
          case 32: {
            retVal.IsAutoTeam = (int)input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// Returns false as soon as one member reports itself incomplete; with no members it is true.
    /// </summary>
    public override bool IsInitialized() {
      foreach (Msg_TeamMemberInfo element in teamMemberListList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
  }
}
