/*
 * Defines a gang-detail record as a protocol buffer message that is encoded and decoded by hand,
 * with twenty-two fields made of ints, longs and strings. Each field pairs a value with a presence
 * flag that only its setter turns on. SerializedSize adds up the encoded length of the flagged
 * fields and caches the result. WriteTo emits those same fields in ascending wire-number order,
 * and MergeFrom reads tags until the stream ends and routes each value through its setter. No
 * setter clears the size cache, so a message should be fully populated before its size is first
 * computed or it is written.
 */
using System;
using Google.ProtocolBuffers;
namespace selnero.message
{
	#region 帮派详情
	/// <summary>
	/// Fields share one pattern: a wire number constant, a false-initialised presence flag, and a
	/// value that defaults to 0 or "". Only flagged fields appear on the wire.
	/// </summary>
	[System.SerializableAttribute()]
	public class Msg_MyGangDetailInfo : PacketDistributed
	{
		
		#region userId = 1   //用户id
		/// <summary>
		/// The wire number fixes the tag used by MergeFrom, here 1 &lt;&lt; 3 = 8 for a varint, and
		/// the one used by WriteTo. Changing it alone breaks compatibility with encoded data.
		/// </summary>
		public const int userIdFieldNumber = 1;
		private bool hasUserId;
		private long userId_ = 0L;
		/// <summary>
		///用户id
		/// </summary>
		public bool HasUserId {get { return hasUserId; }}
		/// <summary>
		///用户id
		/// </summary>
		public long UserId {
			get { return userId_; }
			set { SetUserId(value); }
		}

		/// <summary>
		///用户id
		/// </summary>
		public void SetUserId(long value) {
			hasUserId = true;
			userId_ = value;
		}
		#endregion

		#region gangName = 2   //
		public const int gangNameFieldNumber = 2;
		private bool hasGangName;
		/// <summary>
		/// An unsent GangName reads as the empty string. HasGangName is the only way to tell "not
		/// sent" from "sent empty".
		/// </summary>
		private string gangName_ = "";
		public bool HasGangName {get { return hasGangName; }}
		public string GangName {
			get { return gangName_; }
			set { SetGangName(value); }
		}

		/// <summary>
		/// The GangName property setter also lands here, so assignment and the explicit setter both
		/// mark the field present. No member here ever resets the flag.
		/// </summary>
		public void SetGangName(string value) {
			hasGangName = true;
			gangName_ = value;
		}
		#endregion

		#region gangNotice = 3   //
		public const int gangNoticeFieldNumber = 3;
		private bool hasGangNotice;
		private string gangNotice_ = "";
		public bool HasGangNotice {get { return hasGangNotice; }}
		public string GangNotice {
			get { return gangNotice_; }
			set { SetGangNotice(value); }
		}

		public void SetGangNotice(string value) {
			hasGangNotice = true;
			gangNotice_ = value;
		}
		#endregion

		#region gangLevel = 4   //
		public const int gangLevelFieldNumber = 4;
		private bool hasGangLevel;
		private int gangLevel_ = 0;
		public bool HasGangLevel {get { return hasGangLevel; }}
		public int GangLevel {
			get { return gangLevel_; }
			set { SetGangLevel(value); }
		}

		public void SetGangLevel(int value) {
			hasGangLevel = true;
			gangLevel_ = value;
		}
		#endregion

		#region nowMember = 5   //
		public const int nowMemberFieldNumber = 5;
		private bool hasNowMember;
		private int nowMember_ = 0;
		public bool HasNowMember {get { return hasNowMember; }}
		public int NowMember {
			get { return nowMember_; }
			set { SetNowMember(value); }
		}

		public void SetNowMember(int value) {
			hasNowMember = true;
			nowMember_ = value;
		}
		#endregion

		#region maxMember = 6   //
		public const int maxMemberFieldNumber = 6;
		private bool hasMaxMember;
		private int maxMember_ = 0;
		public bool HasMaxMember {get { return hasMaxMember; }}
		public int MaxMember {
			get { return maxMember_; }
			set { SetMaxMember(value); }
		}

		public void SetMaxMember(int value) {
			hasMaxMember = true;
			maxMember_ = value;
		}
		#endregion

		#region gangWealth = 7   //
		public const int gangWealthFieldNumber = 7;
		private bool hasGangWealth;
		private int gangWealth_ = 0;
		public bool HasGangWealth {get { return hasGangWealth; }}
		public int GangWealth {
			get { return gangWealth_; }
			set { SetGangWealth(value); }
		}

		public void SetGangWealth(int value) {
			hasGangWealth = true;
			gangWealth_ = value;
		}
		#endregion

		#region maxGangWealth = 8   //
		public const int maxGangWealthFieldNumber = 8;
		private bool hasMaxGangWealth;
		private int maxGangWealth_ = 0;
		public bool HasMaxGangWealth {get { return hasMaxGangWealth; }}
		public int MaxGangWealth {
			get { return maxGangWealth_; }
			set { SetMaxGangWealth(value); }
		}

		public void SetMaxGangWealth(int value) {
			hasMaxGangWealth = true;
			maxGangWealth_ = value;
		}
		#endregion

		#region gangRank = 9   //
		public const int gangRankFieldNumber = 9;
		private bool hasGangRank;
		private int gangRank_ = 0;
		public bool HasGangRank {get { return hasGangRank; }}
		public int GangRank {
			get { return gangRank_; }
			set { SetGangRank(value); }
		}

		public void SetGangRank(int value) {
			hasGangRank = true;
			gangRank_ = value;
		}
		#endregion

		#region masterNM = 10   //
		/// <summary>
		/// From this field on, SerializedSize and WriteTo pass the named constants rather than
		/// literals, so these constants must keep their values to match the tags in MergeFrom.
		/// </summary>
		public const int masterNMFieldNumber = 10;
		private bool hasMasterNM;
		private string masterNM_ = "";
		public bool HasMasterNM {get { return hasMasterNM; }}
		public string MasterNM {
			get { return masterNM_; }
			set { SetMasterNM(value); }
		}

		public void SetMasterNM(string value) {
			hasMasterNM = true;
			masterNM_ = value;
		}
		#endregion

		#region totalAtk = 11   //
		public const int totalAtkFieldNumber = 11;
		private bool hasTotalAtk;
		private int totalAtk_ = 0;
		public bool HasTotalAtk {get { return hasTotalAtk; }}
		public int TotalAtk {
			get { return totalAtk_; }
			set { SetTotalAtk(value); }
		}

		public void SetTotalAtk(int value) {
			hasTotalAtk = true;
			totalAtk_ = value;
		}
		#endregion

		#region acceptJoinFlag = 12   //
		public const int acceptJoinFlagFieldNumber = 12;
		private bool hasAcceptJoinFlag;
		private int acceptJoinFlag_ = 0;
		public bool HasAcceptJoinFlag {get { return hasAcceptJoinFlag; }}
		public int AcceptJoinFlag {
			get { return acceptJoinFlag_; }
			set { SetAcceptJoinFlag(value); }
		}

		public void SetAcceptJoinFlag(int value) {
			hasAcceptJoinFlag = true;
			acceptJoinFlag_ = value;
		}
		#endregion

		#region gangCamp = 13   //
		public const int gangCampFieldNumber = 13;
		private bool hasGangCamp;
		private int gangCamp_ = 0;
		public bool HasGangCamp {get { return hasGangCamp; }}
		public int GangCamp {
			get { return gangCamp_; }
			set { SetGangCamp(value); }
		}

		public void SetGangCamp(int value) {
			hasGangCamp = true;
			gangCamp_ = value;
		}
		#endregion

		#region gangApplyCount = 14   //
		public const int gangApplyCountFieldNumber = 14;
		private bool hasGangApplyCount;
		private int gangApplyCount_ = 0;
		public bool HasGangApplyCount {get { return hasGangApplyCount; }}
		public int GangApplyCount {
			get { return gangApplyCount_; }
			set { SetGangApplyCount(value); }
		}

		public void SetGangApplyCount(int value) {
			hasGangApplyCount = true;
			gangApplyCount_ = value;
		}
		#endregion

		#region gangBuilding = 15   //
		public const int gangBuildingFieldNumber = 15;
		private bool hasGangBuilding;
		private string gangBuilding_ = "";
		public bool HasGangBuilding {get { return hasGangBuilding; }}
		public string GangBuilding {
			get { return gangBuilding_; }
			set { SetGangBuilding(value); }
		}

		public void SetGangBuilding(string value) {
			hasGangBuilding = true;
			gangBuilding_ = value;
		}
		#endregion

		#region gangSkill = 16   //
		/// <summary>
		/// Field numbers from 16 upward produce tags of 128 or more, which take two varint bytes on
		/// the wire instead of one.
		/// </summary>
		public const int gangSkillFieldNumber = 16;
		private bool hasGangSkill;
		private string gangSkill_ = "";
		public bool HasGangSkill {get { return hasGangSkill; }}
		public string GangSkill {
			get { return gangSkill_; }
			set { SetGangSkill(value); }
		}

		public void SetGangSkill(string value) {
			hasGangSkill = true;
			gangSkill_ = value;
		}
		#endregion

		#region weekActivity = 17   //帮派周活跃度
		/// <summary>
		/// Like every int field here, a negative value is encoded as a sign-extended 64-bit varint,
		/// so it costs 10 value bytes.
		/// </summary>
		public const int weekActivityFieldNumber = 17;
		private bool hasWeekActivity;
		private int weekActivity_ = 0;
		/// <summary>
		///帮派周活跃度
		/// </summary>
		public bool HasWeekActivity {get { return hasWeekActivity; }}
		/// <summary>
		///帮派周活跃度
		/// </summary>
		public int WeekActivity {
			get { return weekActivity_; }
			set { SetWeekActivity(value); }
		}

		/// <summary>
		///帮派周活跃度
		/// </summary>
		public void SetWeekActivity(int value) {
			hasWeekActivity = true;
			weekActivity_ = value;
		}
		#endregion

		#region gangGiftCount = 18   //
		public const int gangGiftCountFieldNumber = 18;
		private bool hasGangGiftCount;
		private int gangGiftCount_ = 0;
		public bool HasGangGiftCount {get { return hasGangGiftCount; }}
		public int GangGiftCount {
			get { return gangGiftCount_; }
			set { SetGangGiftCount(value); }
		}

		public void SetGangGiftCount(int value) {
			hasGangGiftCount = true;
			gangGiftCount_ = value;
		}
		#endregion

		#region gangBuildingPoint = 19   //
		public const int gangBuildingPointFieldNumber = 19;
		private bool hasGangBuildingPoint;
		private int gangBuildingPoint_ = 0;
		public bool HasGangBuildingPoint {get { return hasGangBuildingPoint; }}
		public int GangBuildingPoint {
			get { return gangBuildingPoint_; }
			set { SetGangBuildingPoint(value); }
		}

		public void SetGangBuildingPoint(int value) {
			hasGangBuildingPoint = true;
			gangBuildingPoint_ = value;
		}
		#endregion

		#region gangTruckRobMoney = 20   //帮派被劫财产
		public const int gangTruckRobMoneyFieldNumber = 20;
		private bool hasGangTruckRobMoney;
		private int gangTruckRobMoney_ = 0;
		/// <summary>
		///帮派被劫财产
		/// </summary>
		public bool HasGangTruckRobMoney {get { return hasGangTruckRobMoney; }}
		/// <summary>
		///帮派被劫财产
		/// </summary>
		public int GangTruckRobMoney {
			get { return gangTruckRobMoney_; }
			set { SetGangTruckRobMoney(value); }
		}

		/// <summary>
		///帮派被劫财产
		/// </summary>
		public void SetGangTruckRobMoney(int value) {
			hasGangTruckRobMoney = true;
			gangTruckRobMoney_ = value;
		}
		#endregion

		#region maxGangTruckRobMoney = 21   //封顶被劫财产
		public const int maxGangTruckRobMoneyFieldNumber = 21;
		private bool hasMaxGangTruckRobMoney;
		private int maxGangTruckRobMoney_ = 0;
		/// <summary>
		///封顶被劫财产
		/// </summary>
		public bool HasMaxGangTruckRobMoney {get { return hasMaxGangTruckRobMoney; }}
		/// <summary>
		///封顶被劫财产
		/// </summary>
		public int MaxGangTruckRobMoney {
			get { return maxGangTruckRobMoney_; }
			set { SetMaxGangTruckRobMoney(value); }
		}

		/// <summary>
		///封顶被劫财产
		/// </summary>
		public void SetMaxGangTruckRobMoney(int value) {
			hasMaxGangTruckRobMoney = true;
			maxGangTruckRobMoney_ = value;
		}
		#endregion

		#region dayActivity = 22   //帮派当天活跃度（为运营处理个人贡献度过大与实际贡献度不符问题）
		/// <summary>
		/// This is the highest field number in the message (22), and its varint tag is 22 &lt;&lt;
		/// 3 = 176.
		/// </summary>
		public const int dayActivityFieldNumber = 22;
		private bool hasDayActivity;
		private int dayActivity_ = 0;
		/// <summary>
		///帮派当天活跃度（为运营处理个人贡献度过大与实际贡献度不符问题）
		/// </summary>
		public bool HasDayActivity {get { return hasDayActivity; }}
		/// <summary>
		///帮派当天活跃度（为运营处理个人贡献度过大与实际贡献度不符问题）
		/// </summary>
		public int DayActivity {
			get { return dayActivity_; }
			set { SetDayActivity(value); }
		}

		/// <summary>
		///帮派当天活跃度（为运营处理个人贡献度过大与实际贡献度不符问题）
		/// </summary>
		public void SetDayActivity(int value) {
			hasDayActivity = true;
			dayActivity_ = value;
		}
		#endregion

		/// <summary>
		/// The value -1 means the size has not been computed yet. After the first SerializedSize
		/// call the stored total is returned unchanged, even if fields are set afterwards.
		/// </summary>
		private int memoizedSerializedSize = -1;
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1)
				return size;

			// The total starts at zero, so a message with no flagged fields has size 0 and WriteTo
			// emits nothing.
			size = 0;
			if (HasUserId) {
				// Each term adds tag bytes plus value bytes. For example, UserId = 5 costs 1 + 1 =
				// 2.
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, UserId);
			}
			if (HasGangName) {
				// A string adds tag, length prefix and UTF-8 bytes. For example, GangName = "ab"
				// gives 1 + 1 + 2 = 4.
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(2, GangName);
			}
			if (HasGangNotice) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(3, GangNotice);
			}
			if (HasGangLevel) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, GangLevel);
			}
			if (HasNowMember) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, NowMember);
			}
			if (HasMaxMember) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(6, MaxMember);
			}
			if (HasGangWealth) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(7, GangWealth);
			}
			if (HasMaxGangWealth) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(8, MaxGangWealth);
			}
			if (HasGangRank) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(9, GangRank);
			}
			if (HasMasterNM) {
				// The named constant here equals 10, the same number the literal form would use.
				// The size and the bytes written depend on the numbers, not on which form is used.
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(masterNMFieldNumber, MasterNM);
			}
			if (HasTotalAtk) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(totalAtkFieldNumber, TotalAtk);
			}
			if (HasAcceptJoinFlag) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(acceptJoinFlagFieldNumber, AcceptJoinFlag);
			}
			if (HasGangCamp) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(gangCampFieldNumber, GangCamp);
			}
			if (HasGangApplyCount) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(gangApplyCountFieldNumber, GangApplyCount);
			}
			if (HasGangBuilding) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(gangBuildingFieldNumber, GangBuilding);
			}
			if (HasGangSkill) {
				// Because GangSkill is field 16, its tag needs two bytes. For example, GangSkill =
				// "ab" gives 2 + 1 + 2 = 5, one more than the same string under field 15.
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(gangSkillFieldNumber, GangSkill);
			}
			if (HasWeekActivity) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(weekActivityFieldNumber, WeekActivity);
			}
			if (HasGangGiftCount) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(gangGiftCountFieldNumber, GangGiftCount);
			}
			if (HasGangBuildingPoint) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(gangBuildingPointFieldNumber, GangBuildingPoint);
			}
			if (HasGangTruckRobMoney) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(gangTruckRobMoneyFieldNumber, GangTruckRobMoney);
			}
			if (HasMaxGangTruckRobMoney) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(maxGangTruckRobMoneyFieldNumber, MaxGangTruckRobMoney);
			}
			if (HasDayActivity) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(dayActivityFieldNumber, DayActivity);
			}
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
			// Writing follows the same presence checks and ascending order as the size sum, so the
			// bytes produced equal the cached total. The call also fills the cache if it is still
			// empty.
			int size = SerializedSize();
			if (HasUserId) {
				output.WriteInt64(1, UserId);
			}
			if (HasGangName) {
				output.WriteString(2, GangName);
			}
			if (HasGangNotice) {
				output.WriteString(3, GangNotice);
			}
			if (HasGangLevel) {
				output.WriteInt32(4, GangLevel);
			}
			if (HasNowMember) {
				output.WriteInt32(5, NowMember);
			}
			if (HasMaxMember) {
				output.WriteInt32(6, MaxMember);
			}
			if (HasGangWealth) {
				output.WriteInt32(7, GangWealth);
			}
			if (HasMaxGangWealth) {
				output.WriteInt32(8, MaxGangWealth);
			}
			if (HasGangRank) {
				output.WriteInt32(9, GangRank);
			}
			if (HasMasterNM) {
				output.WriteString(masterNMFieldNumber, MasterNM);
			}
			if (HasTotalAtk) {
				output.WriteInt32(totalAtkFieldNumber, TotalAtk);
			}
			if (HasAcceptJoinFlag) {
				output.WriteInt32(acceptJoinFlagFieldNumber, AcceptJoinFlag);
			}
			if (HasGangCamp) {
				output.WriteInt32(gangCampFieldNumber, GangCamp);
			}
			if (HasGangApplyCount) {
				output.WriteInt32(gangApplyCountFieldNumber, GangApplyCount);
			}
			if (HasGangBuilding) {
				output.WriteString(gangBuildingFieldNumber, GangBuilding);
			}
			if (HasGangSkill) {
				output.WriteString(gangSkillFieldNumber, GangSkill);
			}
			if (HasWeekActivity) {
				output.WriteInt32(weekActivityFieldNumber, WeekActivity);
			}
			if (HasGangGiftCount) {
				output.WriteInt32(gangGiftCountFieldNumber, GangGiftCount);
			}
			if (HasGangBuildingPoint) {
				output.WriteInt32(gangBuildingPointFieldNumber, GangBuildingPoint);
			}
			if (HasGangTruckRobMoney) {
				output.WriteInt32(gangTruckRobMoneyFieldNumber, GangTruckRobMoney);
			}
			if (HasMaxGangTruckRobMoney) {
				output.WriteInt32(maxGangTruckRobMoneyFieldNumber, MaxGangTruckRobMoney);
			}
			if (HasDayActivity) {
				output.WriteInt32(dayActivityFieldNumber, DayActivity);
			}
		}
		/// <summary>
		/// Values are decoded into the object passed as _base, and the cast throws if that object
		/// is of another type. A repeated field overwrites the earlier value, and fields missing
		/// from the input keep their existing values and flags.
		/// </summary>
		public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
			Msg_MyGangDetailInfo _builder = (Msg_MyGangDetailInfo)_base;
			while (true) {
				// Each case value is the field number shifted left by 3, combined with the wire
				// type: 0 for varint and 2 for length-delimited.
				uint tag = input.ReadTag();
				switch(tag) {
					// ReadTag returns 0 when no bytes remain, which is the only way out of the
					// loop.
					case 0: {
						return _builder;
					}
					case 8: {
						// Assigning through the property runs SetUserId, so the decoded field is
						// flagged and will be re-encoded by WriteTo.
						_builder.UserId = input.ReadInt64();
						break;
					}
					case 18: {
						// Tag 18 is 2 << 3 | 2, meaning GangName arrives length-delimited. Tag 26
						// for GangNotice is 3 << 3 | 2.
						_builder.GangName = input.ReadString();
						break;
					}
					case 26: {
						_builder.GangNotice = input.ReadString();
						break;
					}
					case 32: {
						_builder.GangLevel = input.ReadInt32();
						break;
					}
					case 40: {
						_builder.NowMember = input.ReadInt32();
						break;
					}
					case 48: {
						_builder.MaxMember = input.ReadInt32();
						break;
					}
					case 56: {
						_builder.GangWealth = input.ReadInt32();
						break;
					}
					case 64: {
						_builder.MaxGangWealth = input.ReadInt32();
						break;
					}
					case 72: {
						_builder.GangRank = input.ReadInt32();
						break;
					}
					case 82: {
						_builder.MasterNM = input.ReadString();
						break;
					}
					case 88: {
						_builder.TotalAtk = input.ReadInt32();
						break;
					}
					case 96: {
						_builder.AcceptJoinFlag = input.ReadInt32();
						break;
					}
					case 104: {
						_builder.GangCamp = input.ReadInt32();
						break;
					}
					case 112: {
						_builder.GangApplyCount = input.ReadInt32();
						break;
					}
					// Tag 122 is 15 << 3 | 2, the last string tag that still fits in one byte.
					case 122: {
						_builder.GangBuilding = input.ReadString();
						break;
					}
					// Tag 130 is 16 << 3 | 2. It spans two bytes on the wire, but ReadTag hands
					// back the decoded number.
					case 130: {
						_builder.GangSkill = input.ReadString();
						break;
					}
					// Tag 136 is 17 << 3 with wire type 0, so WeekActivity is read as a varint.
					case 136: {
						_builder.WeekActivity = input.ReadInt32();
						break;
					}
					case 144: {
						_builder.GangGiftCount = input.ReadInt32();
						break;
					}
					case 152: {
						_builder.GangBuildingPoint = input.ReadInt32();
						break;
					}
					case 160: {
						_builder.GangTruckRobMoney = input.ReadInt32();
						break;
					}
					case 168: {
						_builder.MaxGangTruckRobMoney = input.ReadInt32();
						break;
					}
					case 176: {
						_builder.DayActivity = input.ReadInt32();
						break;
					}
				}
			}
		}
		/// <summary>
		/// No field is required, so this always reports the message as complete, whatever is set.
		/// </summary>
		public override bool IsInitialized() {		
			return true;
		}
	}
	#endregion
	
}
