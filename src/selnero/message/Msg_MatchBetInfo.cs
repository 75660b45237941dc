/*
 * Defines a betting-match record as a protocol buffer message that is encoded and decoded by hand.
 * Each field keeps a value and a presence flag. Setters turn the flag on, SerializedSize and
 * WriteTo include only the flagged fields, and MergeFrom turns wire tags back into setter calls,
 * so decoded fields count as present. SerializedSize caches its result on the first call and no
 * setter clears that cache, so every field should be set before the size is first asked for or
 * anything is written.
 */
using System;
using Google.ProtocolBuffers;
namespace selnero.message
{
	#region 玩家可以下注的场次
	[System.SerializableAttribute()]
	public class Msg_MatchBetInfo : PacketDistributed
	{
		
		#region matchid = 1   //赛事id
		/// <summary>
		/// Every field below follows one pattern: a wire number constant, a presence flag that
		/// starts false, and a backing value that starts at 0 or "". A field left at its default is
		/// omitted from the output, but a 0 assigned explicitly is still written because assigning
		/// it sets the flag.
		/// </summary>
		public const int matchidFieldNumber = 1;
		private bool hasMatchid;
		private long matchid_ = 0L;
		/// <summary>
		///赛事id
		/// </summary>
		public bool HasMatchid {get { return hasMatchid; }}
		/// <summary>
		///赛事id
		/// </summary>
		public long Matchid {
			get { return matchid_; }
			set { SetMatchid(value); }
		}

		/// <summary>
		///赛事id
		/// </summary>
		public void SetMatchid(long value) {
			// Both the Matchid property setter and direct calls end here, so either route marks
			// the field present. No member of this class ever sets the flag back to false.
			hasMatchid = true;
			matchid_ = value;
		}
		#endregion

		#region startTime = 2   //
		public const int startTimeFieldNumber = 2;
		private bool hasStartTime;
		private long startTime_ = 0L;
		public bool HasStartTime {get { return hasStartTime; }}
		public long StartTime {
			get { return startTime_; }
			set { SetStartTime(value); }
		}

		public void SetStartTime(long value) {
			hasStartTime = true;
			startTime_ = value;
		}
		#endregion

		#region team1id = 3   //第一梯队id
		public const int team1idFieldNumber = 3;
		private bool hasTeam1id;
		private long team1id_ = 0L;
		/// <summary>
		///第一梯队id
		/// </summary>
		public bool HasTeam1id {get { return hasTeam1id; }}
		/// <summary>
		///第一梯队id
		/// </summary>
		public long Team1id {
			get { return team1id_; }
			set { SetTeam1id(value); }
		}

		/// <summary>
		///第一梯队id
		/// </summary>
		public void SetTeam1id(long value) {
			hasTeam1id = true;
			team1id_ = value;
		}
		#endregion

		#region team1 = 4   //第一梯队昵称
		public const int team1FieldNumber = 4;
		private bool hasTeam1;
		/// <summary>
		/// An unset Team1 reads as the empty string, not null, and HasTeam1 is the only way to tell
		/// it apart from an empty name that was actually sent.
		/// </summary>
		private string team1_ = "";
		/// <summary>
		///第一梯队昵称
		/// </summary>
		public bool HasTeam1 {get { return hasTeam1; }}
		/// <summary>
		///第一梯队昵称
		/// </summary>
		public string Team1 {
			get { return team1_; }
			set { SetTeam1(value); }
		}

		/// <summary>
		///第一梯队昵称
		/// </summary>
		public void SetTeam1(string value) {
			hasTeam1 = true;
			team1_ = value;
		}
		#endregion

		#region team1ratio = 5   //第一梯队的比例
		public const int team1ratioFieldNumber = 5;
		private bool hasTeam1ratio;
		private int team1ratio_ = 0;
		/// <summary>
		///第一梯队的比例
		/// </summary>
		public bool HasTeam1ratio {get { return hasTeam1ratio; }}
		/// <summary>
		///第一梯队的比例
		/// </summary>
		public int Team1ratio {
			get { return team1ratio_; }
			set { SetTeam1ratio(value); }
		}

		/// <summary>
		///第一梯队的比例
		/// </summary>
		public void SetTeam1ratio(int value) {
			hasTeam1ratio = true;
			team1ratio_ = value;
		}
		#endregion

		#region vote1Num = 7   //第一梯队猜的人数
		/// <summary>
		/// Numbers go from 5 straight to 7 here, so the decoder expects tag 56 (7 &lt;&lt; 3) for
		/// this field.
		/// </summary>
		public const int vote1NumFieldNumber = 7;
		private bool hasVote1Num;
		private int vote1Num_ = 0;
		/// <summary>
		///第一梯队猜的人数
		/// </summary>
		public bool HasVote1Num {get { return hasVote1Num; }}
		/// <summary>
		///第一梯队猜的人数
		/// </summary>
		public int Vote1Num {
			get { return vote1Num_; }
			set { SetVote1Num(value); }
		}

		/// <summary>
		///第一梯队猜的人数
		/// </summary>
		public void SetVote1Num(int value) {
			hasVote1Num = true;
			vote1Num_ = value;
		}
		#endregion

		#region team2id = 8   //第二梯队id
		public const int team2idFieldNumber = 8;
		private bool hasTeam2id;
		private long team2id_ = 0L;
		/// <summary>
		///第二梯队id
		/// </summary>
		public bool HasTeam2id {get { return hasTeam2id; }}
		/// <summary>
		///第二梯队id
		/// </summary>
		public long Team2id {
			get { return team2id_; }
			set { SetTeam2id(value); }
		}

		/// <summary>
		///第二梯队id
		/// </summary>
		public void SetTeam2id(long value) {
			hasTeam2id = true;
			team2id_ = value;
		}
		#endregion

		#region team2 = 9   //第二梯队昵称
		public const int team2FieldNumber = 9;
		private bool hasTeam2;
		private string team2_ = "";
		/// <summary>
		///第二梯队昵称
		/// </summary>
		public bool HasTeam2 {get { return hasTeam2; }}
		/// <summary>
		///第二梯队昵称
		/// </summary>
		public string Team2 {
			get { return team2_; }
			set { SetTeam2(value); }
		}

		/// <summary>
		///第二梯队昵称
		/// </summary>
		public void SetTeam2(string value) {
			hasTeam2 = true;
			team2_ = value;
		}
		#endregion

		#region team2ratio = 10   //第二梯队的比例
		public const int team2ratioFieldNumber = 10;
		private bool hasTeam2ratio;
		private int team2ratio_ = 0;
		/// <summary>
		///第二梯队的比例
		/// </summary>
		public bool HasTeam2ratio {get { return hasTeam2ratio; }}
		/// <summary>
		///第二梯队的比例
		/// </summary>
		public int Team2ratio {
			get { return team2ratio_; }
			set { SetTeam2ratio(value); }
		}

		/// <summary>
		///第二梯队的比例
		/// </summary>
		public void SetTeam2ratio(int value) {
			hasTeam2ratio = true;
			team2ratio_ = value;
		}
		#endregion

		#region vote2Num = 11   //第二梯队猜的人数
		public const int vote2NumFieldNumber = 11;
		private bool hasVote2Num;
		private int vote2Num_ = 0;
		/// <summary>
		///第二梯队猜的人数
		/// </summary>
		public bool HasVote2Num {get { return hasVote2Num; }}
		/// <summary>
		///第二梯队猜的人数
		/// </summary>
		public int Vote2Num {
			get { return vote2Num_; }
			set { SetVote2Num(value); }
		}

		/// <summary>
		///第二梯队猜的人数
		/// </summary>
		public void SetVote2Num(int value) {
			hasVote2Num = true;
			vote2Num_ = value;
		}
		#endregion

		#region ext1 = 12   //当前竞猜场时间阶段
		public const int ext1FieldNumber = 12;
		private bool hasExt1;
		private int ext1_ = 0;
		/// <summary>
		///当前竞猜场时间阶段
		/// </summary>
		public bool HasExt1 {get { return hasExt1; }}
		/// <summary>
		///当前竞猜场时间阶段
		/// </summary>
		public int Ext1 {
			get { return ext1_; }
			set { SetExt1(value); }
		}

		/// <summary>
		///当前竞猜场时间阶段
		/// </summary>
		public void SetExt1(int value) {
			hasExt1 = true;
			ext1_ = value;
		}
		#endregion

		#region power1 = 13   //第一梯队战力
		public const int power1FieldNumber = 13;
		private bool hasPower1;
		private int power1_ = 0;
		/// <summary>
		///第一梯队战力
		/// </summary>
		public bool HasPower1 {get { return hasPower1; }}
		/// <summary>
		///第一梯队战力
		/// </summary>
		public int Power1 {
			get { return power1_; }
			set { SetPower1(value); }
		}

		/// <summary>
		///第一梯队战力
		/// </summary>
		public void SetPower1(int value) {
			hasPower1 = true;
			power1_ = value;
		}
		#endregion

		#region power2 = 14   //第二梯队战力
		public const int power2FieldNumber = 14;
		private bool hasPower2;
		private int power2_ = 0;
		/// <summary>
		///第二梯队战力
		/// </summary>
		public bool HasPower2 {get { return hasPower2; }}
		/// <summary>
		///第二梯队战力
		/// </summary>
		public int Power2 {
			get { return power2_; }
			set { SetPower2(value); }
		}

		/// <summary>
		///第二梯队战力
		/// </summary>
		public void SetPower2(int value) {
			hasPower2 = true;
			power2_ = value;
		}
		#endregion

		/// <summary>
		/// The value -1 means the size has not been computed yet. Once it is filled, later setter
		/// calls do not change it.
		/// </summary>
		private int memoizedSerializedSize = -1;
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1)
				return size;

			// The sum visits the fields in the same order and under the same presence checks as
			// WriteTo, so the cached total matches the bytes actually written.
			size = 0;
			if (HasMatchid) {
				// Each term is the tag size plus the value size. For example, Matchid = 300 costs
				// 1 tag byte plus a 2-byte varint (300 needs two 7-bit groups), which adds 3.
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, Matchid);
			}
			if (HasStartTime) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, StartTime);
			}
			if (HasTeam1id) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(3, Team1id);
			}
			if (HasTeam1) {
				// A string costs tag, length prefix and UTF-8 bytes. For example, Team1 = "abc"
				// adds 1 + 1 + 3 = 5.
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(4, Team1);
			}
			if (HasTeam1ratio) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, Team1ratio);
			}
			if (HasVote1Num) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(7, Vote1Num);
			}
			if (HasTeam2id) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(8, Team2id);
			}
			if (HasTeam2) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(9, Team2);
			}
			if (HasTeam2ratio) {
				// From here on the named constants stand in for the literal numbers used above.
				// Both forms must stay equal to the tags matched in MergeFrom.
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(team2ratioFieldNumber, Team2ratio);
			}
			if (HasVote2Num) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(vote2NumFieldNumber, Vote2Num);
			}
			if (HasExt1) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(ext1FieldNumber, Ext1);
			}
			if (HasPower1) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(power1FieldNumber, Power1);
			}
			if (HasPower2) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(power2FieldNumber, Power2);
			}
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
			// Fields go out in ascending wire-number order under the same presence checks that
			// SerializedSize uses. This call also fills the size cache if it is still empty.
			int size = SerializedSize();
			if (HasMatchid) {
				output.WriteInt64(1, Matchid);
			}
			if (HasStartTime) {
				output.WriteInt64(2, StartTime);
			}
			if (HasTeam1id) {
				output.WriteInt64(3, Team1id);
			}
			if (HasTeam1) {
				output.WriteString(4, Team1);
			}
			if (HasTeam1ratio) {
				output.WriteInt32(5, Team1ratio);
			}
			if (HasVote1Num) {
				output.WriteInt32(7, Vote1Num);
			}
			if (HasTeam2id) {
				output.WriteInt64(8, Team2id);
			}
			if (HasTeam2) {
				output.WriteString(9, Team2);
			}
			if (HasTeam2ratio) {
				output.WriteInt32(team2ratioFieldNumber, Team2ratio);
			}
			if (HasVote2Num) {
				output.WriteInt32(vote2NumFieldNumber, Vote2Num);
			}
			if (HasExt1) {
				output.WriteInt32(ext1FieldNumber, Ext1);
			}
			if (HasPower1) {
				output.WriteInt32(power1FieldNumber, Power1);
			}
			if (HasPower2) {
				output.WriteInt32(power2FieldNumber, Power2);
			}
		}
		/// <summary>
		/// Decoding writes into the object passed as _base, which must be a Msg_MatchBetInfo or the
		/// cast throws. A field that appears again overwrites the earlier value, and fields absent
		/// from the input keep whatever _base already held.
		/// </summary>
		public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
			Msg_MatchBetInfo _builder = (Msg_MatchBetInfo)_base;
			while (true) {
				// Each tag is the field number shifted left by 3, combined with the wire type: 0
				// for varints and 2 for strings. For example, field 1 as a varint gives 8.
				uint tag = input.ReadTag();
				switch(tag) {
					// ReadTag yields 0 once the input is exhausted, which ends the loop and
					// returns the filled object.
					case 0: {
						return _builder;
					}
					case 8: {
						// Assigning through the property goes through SetMatchid, so every decoded
						// field is flagged present and will be written again by WriteTo.
						_builder.Matchid = input.ReadInt64();
						break;
					}
					case 16: {
						_builder.StartTime = input.ReadInt64();
						break;
					}
					case 24: {
						_builder.Team1id = input.ReadInt64();
						break;
					}
					case 34: {
						// Tag 34 is 4 << 3 | 2, a length-delimited string for field 4. Tag 74 for
						// Team2 follows the same rule: 9 << 3 | 2.
						_builder.Team1 = input.ReadString();
						break;
					}
					case 40: {
						_builder.Team1ratio = input.ReadInt32();
						break;
					}
					case 56: {
						_builder.Vote1Num = input.ReadInt32();
						break;
					}
					case 64: {
						_builder.Team2id = input.ReadInt64();
						break;
					}
					case 74: {
						_builder.Team2 = input.ReadString();
						break;
					}
					case 80: {
						_builder.Team2ratio = input.ReadInt32();
						break;
					}
					case 88: {
						_builder.Vote2Num = input.ReadInt32();
						break;
					}
					case 96: {
						_builder.Ext1 = input.ReadInt32();
						break;
					}
					case 104: {
						_builder.Power1 = input.ReadInt32();
						break;
					}
					case 112: {
						_builder.Power2 = input.ReadInt32();
						break;
					}
				}
			}
		}
		/// <summary>
		/// No field is treated as required, so every instance reports itself ready to encode,
		/// whatever its flags are.
		/// </summary>
		public override bool IsInitialized() {		
			return true;
		}
	}
	#endregion
	
}
