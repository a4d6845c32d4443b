/*
 * Ranks pushed characters by total damage and shows that ranking in the UI slots. After Init,
 * characters are added with Push. DoStart gives each one a slot by index and starts a coroutine
 * that re-sorts the list on each tick. The coroutine then computes each character's damage per
 * second and its share of the top total, and sends both to the slots. DoPause holds the loop,
 * DoStop ends it, and Clear resets everything.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIIngameDPSHandler : MonoBehaviour
{
	/// <summary>
	/// Stored by value, so the update loop copies each entry, edits it and writes it back.
	/// </summary>
	private struct SoulDPSSlot
	{
		public BaseBehaviour	m_Char;
		public int		m_iDPS;
		public float		m_fPercent;	
	}

	public EzIngameDPSSlotItem[] m_Slots;
	
	bool	m_bIsInited;	
	bool	m_bIsPaused;
	bool	m_bIsRunning;

	int		m_iPlayTime;
	
	int		m_iMaximumDamage;
	
	List<SoulDPSSlot>	Lt_SoulList;

	public void Init()
	{		
		if(m_bIsInited == true)
		{
			return;
		}
		
		m_bIsInited = true;

		m_bIsPaused = false;
		m_bIsRunning = false;
				
		for ( int i = 0; i < m_Slots.Length; i++ )
		{
			m_Slots[i].Init();
		}
	
		Lt_SoulList = new List<SoulDPSSlot> ();
		
	}
	
	/// <summary>
	/// Sorts in descending order, so index 0 always holds the top damage dealer.
	/// </summary>
	int Sort(SoulDPSSlot _A, SoulDPSSlot _B)
	{
		if(_A.m_Char.TotalDamage > _B.m_Char.TotalDamage)
		{
			return -1;
		}
		
		return _A.m_Char.TotalDamage < _B.m_Char.TotalDamage ? 1 : 0;
	}

	public void Push(BaseBehaviour _base)
	{
		SoulDPSSlot		l_Slot = new SoulDPSSlot();
		
		l_Slot.m_Char = _base;
		l_Slot.m_iDPS = 0;
		l_Slot.m_fPercent = 0f;

		Lt_SoulList.Add( l_Slot );		
	}
	
	public void Ready()
	{
		
	}
	
	public void DoStart()
	{

		if( m_bIsPaused == true )
		{
			DoPause(false);
		}
		
		if( m_bIsRunning == true )
		{
			return;
		}
		
		m_bIsRunning = true;
		
		// Expects no more pushed characters than there are slots.
		for ( int i = 0; i < Lt_SoulList.Count; i++ )
		{
			m_Slots[i].Ready(Lt_SoulList[i].m_Char.ResourceName);
		}
		
		StopCoroutine("IE_Update_");
		StartCoroutine("IE_Update_");
		
	}
	
	public void DoPause(bool _isTrue)
	{
		if( m_bIsPaused == _isTrue )
		{
			return;
		}
		
		m_bIsPaused = _isTrue;				
	}

	public void DoStop()
	{
		if( m_bIsRunning == false )
		{
			return;
		}
		
		m_bIsRunning = false;
		
		StopCoroutine("IE_Update_");
	}


	IEnumerator IE_Update_()
	{
		// Starts at 1 so the first division is by one second. For example, 300 damage at play time
		// 3 gives 100.
		m_iPlayTime = 1;
		
		while( m_bIsRunning == true )
		{
			Lt_SoulList.Sort( Sort );
			
			// Requires at least one pushed character.
			m_iMaximumDamage = Lt_SoulList[0].m_Char.TotalDamage;
			
			if( 0 < m_iMaximumDamage )
			{
				for ( int i = 0; i < Lt_SoulList.Count; i++ )
				{
					SoulDPSSlot l_Slot = Lt_SoulList[i];

					if( l_Slot.m_Char.TotalDamage == 0 )
					{
						l_Slot.m_iDPS = 0;
						l_Slot.m_fPercent = 0f;
						
					}
					else
					{
						// A dead character keeps its last rate, but its share still updates.
						if(l_Slot.m_Char.bIsDeath() != LIFESTATUS.DEATH)
						{
							l_Slot.m_iDPS = ( Lt_SoulList[i].m_Char.TotalDamage / m_iPlayTime );
						}
						// For example, 50 against a top total of 200 gives 0.25.
						l_Slot.m_fPercent = ( (float)Lt_SoulList[i].m_Char.TotalDamage / m_iMaximumDamage );
					}

					Lt_SoulList[i] = l_Slot;
					
					m_Slots[i].UpdateDPS( Lt_SoulList[i].m_Char.ResourceName, Lt_SoulList[i].m_iDPS, Lt_SoulList[i].m_Char.TotalDamage, Lt_SoulList[i].m_fPercent );
				}
				
				// Play time does not advance while paused, so a pause does not lower the rates.
				if( m_bIsPaused == true ) {
					while( m_bIsPaused == true ) {
						yield return true;
					}
				}					
				
				yield return new WaitForSeconds( 1f ) ;				
				m_iPlayTime++ ;
			}
			else
			{				
				// Until someone deals damage, polls faster without counting play time.
				yield return new WaitForSeconds( 0.1f );
			}
		}
		yield break;
	}

	public void Clear()
	{
		m_bIsRunning = false;

		m_bIsPaused = false;
	
		m_iMaximumDamage = 0;
		
		m_iPlayTime = 0;
		
		StopCoroutine("IE_Update_");
		
		for ( int i = 0; i < m_Slots.Length; i++ )
		{
			m_Slots[i].Release();
		}
		
		Lt_SoulList.Clear();
		
	}
}
