/*
 * Queues delayed damage and buff events for one player in a fixed pool of 32 reusable EventData
 * slots and fires each one once the server tick reaches its due time. The Register methods claim a
 * free slot through findNewEventData and fill it. updateEvent, called with the receiving player,
 * dispatches every valid due slot and then resets it to free. A slot is free exactly when its
 * EventType is EVENT_TYPE_INVALID. Init must run before updateEvent, since the constructor leaves
 * every slot null.
 */
using SHJXCORE;
namespace Events
{
	public class EventData
	{
		/// <summary>
		/// Four shared integers whose meaning depends on EventType: impact events use all four,
		/// damage events use the first three.
		/// </summary>
		protected int[] m_aParam;
		
		public static int PARAM_NUM = 4;
		
		public NewEventTypes EventType { get; set; }
		
		public int EventIndex { get; set; }
		
		//事件触发入列时的时间戳
		public int TickCount { get; set; }
		
		public int SendId { get; set; }
		
		public int SendType { get; set; }
	    
		//技能ID
		public int SkillId { get; set; }

		
		public EventData() 
		{
			m_aParam = new int[ PARAM_NUM ];
		}

		/// <summary>
		/// Marks the slot free and sets the ids and parameters to -1.
		/// </summary>
		public void reset()
		{
			SkillId= 0; 
			TickCount = 0;
			SendId = -1;
			SendType = -1;
			EventIndex = -1;
			EventType = NewEventTypes.EVENT_TYPE_INVALID;
			for( int i = 0; i < PARAM_NUM; i++ ) 
				m_aParam[i] = -1;
		}		
		
		public bool IsValid()
		{
			return EventType != NewEventTypes.EVENT_TYPE_INVALID;
		}
		
		//EVENT_TYPE_IMPACT
		public int ImpactId 
		{
			get { return m_aParam[0]; }
			set { m_aParam[0] = value; }						
		}
		
		public int StackCount
		{
			get { return m_aParam[1]; }
			set { m_aParam[1] = value; }								
		}
		
		public int LifeTime
		{
			get { return m_aParam[2]; }
			set { m_aParam[2] = value; }										
		}
		
		public int ImpactIndex
		{
			get { return m_aParam[3]; }
			set { m_aParam[3] = value; }										
		}
		
		
		//EVENT_TYPE_DAMAGE
		public int CurrentHp 
		{
			get { return m_aParam[0]; }
			set { m_aParam[0] = value; }						
		}
		
		public int ModifyHp
		{
			get { return m_aParam[1]; }
			set { m_aParam[1] = value; }								
		}
		
		public int SkillFlag
		{
			get { return m_aParam[2]; }
			set { m_aParam[2] = value; }										
		}
	}
	
	public class EventManager
	{
		public static int MAX_EVENT_POOL_SIZE = 32;
		
		private int m_nEventPoolPos;
		
		private EventData[] m_EventPool;
		
		
		public EventManager() 
		{
        	m_EventPool = new EventData[ MAX_EVENT_POOL_SIZE ];
		}
		
		public bool Init() 
		{
			m_nEventPoolPos = 0;
			for( int i = 0; i < m_EventPool.Length; i++ ) 
			{
				if( m_EventPool[i] == null )
				{
					m_EventPool[i] = new EventData();
				}
				else
				{
					m_EventPool[i].reset();
				}
			}		
				
			return true;
		}
		
		public void updateEvent( SpritePlayer rMe )
		{
			foreach(EventData mEvent in m_EventPool )
			{
				// TickCount is a due time, so an event registered with a future tick stays queued
				// across calls until ServerTickCount reaches it. Dispatch comes before reset
				// because reset wipes the fields the handlers read.
				if( mEvent.TickCount <= TickCountUtil.ServerTickCount && mEvent.IsValid() )
				{
					//调用事件分发函数
					DispatchEvent( rMe, mEvent );
					//然后释放事件
					mEvent.reset();
				}
			}
		}


		/// <summary>
		/// Round-robin search from m_nEventPoolPos to the end, then from 0 up to it. Example: with
		/// position 30, slots 30 and 31 busy and slot 2 free, it returns slot 2 and sets the
		/// position to 3, while finding slot 31 wraps the position to 0. It returns null and logs
		/// an error when all 32 slots hold pending events.
		/// </summary>
		private EventData findNewEventData()
		{
			int nFindIndex = -1;
			
			for( int i = m_nEventPoolPos; i < m_EventPool.Length; i++ )
			{
				if( m_EventPool[i] != null && !m_EventPool[i].IsValid() )
				{
					nFindIndex = i;
					break;	
				} 
			}
			
			if( nFindIndex == -1 )
			{
				for( int i = 0; i < m_nEventPoolPos && i < m_EventPool.Length; i++ )
				{
					if( m_EventPool[i] != null && !m_EventPool[i].IsValid()  )
					{
						nFindIndex = i;
						break;
					}					
				}
			}
			
			if( nFindIndex != -1 )
			{
				m_nEventPoolPos = nFindIndex+1;
				
				if( m_nEventPoolPos >= m_EventPool.Length )
					m_nEventPoolPos = 0;
				m_EventPool[nFindIndex].EventIndex = nFindIndex;				
				return m_EventPool[nFindIndex];
			}
			
			LogManager.Log( "findNewEventData failed.", LogType.LOG_LEVEL_ERROR );
			return null;
		}
		
		
		
		//记录一个新的buff添加事件		
		public bool RegisterImpactEvent( int nSendId, int nSendType, int nSkillId, int nBuffId,  
							 int nBuffIndex, int nStackCount, 
							 int nLifeTime, int nTickCount )
		{
			//首先，查找一个空余的内存区域
			EventData mEvent = findNewEventData();
			// A full pool makes registration fail, and the event is dropped.
			if( mEvent == null )
				return false;
			
			// Nothing fires here; the impact runs on a later updateEvent at or after nTickCount.
			mEvent.EventType = NewEventTypes.EVENT_TYPE_IMPACT;
			mEvent.TickCount = nTickCount;
			mEvent.SkillId = nSkillId;
			mEvent.SendId = nSendId;
			mEvent.SendType = nSendType;
			mEvent.ImpactId = nBuffId;
			mEvent.StackCount = nStackCount;
			mEvent.LifeTime = nLifeTime;		
			mEvent.ImpactIndex = nBuffIndex;				
				
			return true;
		}
		
		
		//记录一个新的伤害/治疗事件
		public bool RegisterDamageEvent( int nSendId, int nSendType, 													 
										 int nHpM, int nCurHp, 
										 int nSkillId, int nSkillFlag, int nTickCount )
		{
			EventData mEvent = findNewEventData();
			if( mEvent == null )
				return false;
			
			mEvent.EventType = NewEventTypes.EVENT_TYPE_DAMAGE;
			mEvent.TickCount = nTickCount;
			mEvent.SkillId = nSkillId;
			mEvent.SendId = nSendId;
			mEvent.SendType = nSendType;
			// Damage fills only parameters 0 to 2, and ImpactIndex keeps whatever the slot held.
			mEvent.CurrentHp = nCurHp;
			mEvent.ModifyHp = nHpM;			
			mEvent.SkillFlag = nSkillFlag;
			
			return true;
		}
		
		protected void DispatchEvent( SpritePlayer rMe, EventData mEvent )
		{
			//过滤掉不在视野范围内的精灵		
			SpritePlayer rChar = Singleton<SpriteManager>.Instance.GetCharObjControl( mEvent.SendType, mEvent.SendId );
	
			switch( mEvent.EventType ) 
			{
				case NewEventTypes.EVENT_TYPE_DAMAGE: 
				{
					// Damage is applied only while the sender exists and is not dead, but an
					// impact is applied even with a null sender.
					if( null != rMe && null != rChar && !rChar.IsOnStatus( GameDefines.ROLE_STATUS_POS_DEAD ) )
						rMe.Hit( mEvent.CurrentHp, mEvent.ModifyHp, mEvent.SkillFlag, rChar, mEvent.SkillId );
					break;
				}
				case NewEventTypes.EVENT_TYPE_IMPACT:
				{
					if( null != rMe )					
						rMe.ReciveImpact( mEvent.ImpactId, mEvent.ImpactIndex, mEvent.StackCount, mEvent.LifeTime, rChar );
					break;
				}
				default:
					break;
			}
		}
	}
}
