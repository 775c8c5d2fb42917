/*
 * Runs one state at a time. ChangeState only records the next state. After Enable(true), OnUpdate
 * swaps that state in by calling OnExit on the old state and OnEnter on the new one, then ticks
 * the current state every frame. Names containing "luastate" in any case become State_luaState;
 * other names are resolved with Type.GetType and built through their parameterless constructor.
 */
using System;

public class StateManager:IGlobalComServer
{
	private StateBase _curState = null;
	private StateBase _nextState = null;
	private static StateManager m_instance;
    private bool enable = false;
    private bool first = true;
	public StateManager()
	{

	}

    public StateBase getCurrentState()
    {
        return _curState;
    }

	public static StateManager Instance{
		get{
			if(m_instance == null){
			}
			return m_instance;
		}
	}

	#region 
	/// <summary>
	/// mono initialize
	/// </summary>
    public void OnAwake()
    {
        m_instance = this;
		_curState = null;
		_nextState = null;

    }

    /// <summary>
    /// unity start function
    /// </summary>
    public void OnStart()
    {
        // This only queues the login state; it is entered on the first enabled OnUpdate.
        this.ChangeState("State_login");
    }

    public void OnDestroy()
    {
		if(_curState!=null)
		{
       		_curState.OnExit();
		}
            m_instance = null;
    }

    public void Enable(bool b)
    {
        this.enable = b;
        if (this.enable && this.first)
        {
            this.first = false;
        }
    }

    public void OnRestart()
    {

    }

    public void OnApplicationQuit()
    {
    }

    public void OnApplicationFocus(bool isFocus)
    {
        
    }

    public void OnUpdate()
    {
        if (!enable)
            return;

        if( _nextState!=null)
        {
            if(_curState!=null)
            {
                _curState.OnExit();
            }
            _curState = _nextState;

            if(_curState!=null)
            {
                _curState.OnEnter();
                _nextState = null;
            }
        }

        if(_curState!=null)
        {
            _curState.OnUpdate();
        }
    }
	#endregion
		
		#region	
	
	public void ChangeState(string eState)
	{
		if(eState.ToLower().Contains("luastate"))
		{
			Data.currstate=eState;
			_nextState=new State_luaState(eState);
			return;
		}

        Type type = Type.GetType(eState);

        if (type == null)
            return;
		// Data.currstate is set as soon as the type resolves, even if that type is not a StateBase
		// and nothing gets queued.
		Data.currstate=eState;
        StateBase state = Activator.CreateInstance(type) as StateBase;
        if (state == null)
            return;

        _nextState = state;
	}
	#endregion

}
