using UnityEngine;

public abstract class FSMState<T> : MonoBehaviour
{
    /// <summary>
    /// Set by FSMSystem after the first Init. If it is true beforehand, Init is skipped.
    /// </summary>
    public bool InitState;

    public FSMStateId StateId;
    //每个状态的缺省构造函数
    protected FSMState() { }


    /// <summary>
    /// 当FSMSystem管理器拥有并管理这个状态的时候，会调用
    /// </summary>
    /// <param name="unit"></param>
    public abstract void Init(T unit);

    /// <summary>
    /// 每当当前状态发生变化的时候，都会调用
    /// </summary>
    /// <param name="unit"></param>
    public virtual void Enter(T unit)
    {
        // Overrides should call base.Enter to keep this check.
        if (StateId == FSMStateId.None)
        {
            LogModule.Error("Error: current state does not config stateId");
        }
    }

    /// <summary>
    /// 只要你处于某个状态就会被调用
    /// </summary>
    /// <param name="unit"></param>
    /// <returns></returns>
    public abstract bool Execute(T unit);

    /// <summary>
    /// 每当跳出当前状态时就会调用
    /// </summary>
    /// <param name="unit"></param>
    public abstract void Exit(T unit);

}
