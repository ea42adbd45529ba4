/*
 * Runs a finite-state machine for one owner. Configure stores the owner and a default state.
 * Update enters that default when no state is current, then calls Execute on the current state on
 * every call. ChangeState calls Exit on the old state, Init once on the new one, then its Enter.
 */
using UnityEngine;

/// <summary>
/// FSM系统主要是方便于实现各个状态之间的管理和切换
/// </summary>
/// <typeparam name="T"></typeparam>
public class FSMSystem<T> {
	private T m_Owner;
	private FSMState<T> m_CurrentState;
    private FSMState<T> m_PreviousState;
	private FSMState<T> m_DefaultState;
	public void ChangeState(FSMState<T> NewState, bool noEnterProcess = false) {
        m_PreviousState = m_CurrentState;
        //首先跳出当前状态
		if (m_CurrentState != null) {
			m_CurrentState.Exit(m_Owner);
		}
        //开始进入一个新状态
		m_CurrentState = NewState;
        // InitState is stored on the state component, so Init runs once per state object, even
        // across later re-entries or other systems that share the same state.
        if (m_CurrentState != null && !m_CurrentState.InitState)
        {
            m_CurrentState.InitState = true;
            m_CurrentState.Init(m_Owner);
        }
        if(m_CurrentState != null && noEnterProcess == false)
        {
            m_CurrentState.Enter(m_Owner);
        }
	}
	
	public void Configure(T owner, FSMState<T> InitialState) {
		m_Owner = owner;
		m_DefaultState = InitialState;
	}
	
	public FSMState<T> GetCurrentState() {
		return m_CurrentState;
	}
    public FSMState<T> GetPreviousState()
    {
        return m_PreviousState;
    }
    public FSMStateId GetCurrentStateId()
    {
        if (m_CurrentState != null)
        {
            return m_CurrentState.StateId;
        }
        return FSMStateId.None;
    }
    /// <summary>
    /// ChangeState records the current state as previous, so calling this twice switches back and
    /// forth between the same two states.
    /// </summary>
    public void RevertToPreviousState()
    {
        if (m_PreviousState != null)
        {
            ChangeState(m_PreviousState);
        }
    }
	/// <summary>
	/// Passing null to ChangeState leaves no current state, so the next Update re-enters the
	/// default state. The bool that Execute returns is ignored.
	/// </summary>
	public void Update() {
		if(null == m_CurrentState && m_DefaultState != null) {
			m_CurrentState = m_DefaultState;
            if (m_CurrentState != null && !m_CurrentState.InitState)
            {
                m_CurrentState.InitState = true;
                m_CurrentState.Init(m_Owner);
            }
            m_CurrentState.Enter(m_Owner);
		}
		if(m_CurrentState != null) {
			m_CurrentState.Execute(m_Owner);
		}
	}
}
