/*
 * A component-based state machine that moves one active state at a time through overlap, enter,
 * idle and exit phases, and hands over to a single requested state. Each frame,
 * StateMachine.Update advances the active state through as many phases as its update methods
 * allow, and calls its Update while it is idle. When GoToState has queued a state, Update exits
 * the active one while the queued one runs its overlap phase. The queued state takes over once the
 * old state has exited and the new one has finished overlapping. Update needs a state to be active
 * or requested before its first call.
 */
using UnityEngine;

public abstract class StateBase
{
    /// <summary>
    /// Phases in the order a state passes through them: each ...Start method sets the phase's
    /// ongoing status, each ...Finish method sets the next one, and each ...Update method returns
    /// true when its phase may end.
    /// </summary>
    public enum Status
    {
        PreStart,
        Overlaping,
        OverlapFinished,
        Entering,
        Iddle,
        Exiting,
        Exited,
    }
    
    protected Status status = Status.PreStart;

    public StateMachine stateMachine;

    public string name;

    public Status GetStatus()
    {
        return status;
    }

    public virtual void OverlapStart()
    {
        this.status = Status.Overlaping;
    }

    /// <summary>
    /// Returning false keeps the state in Overlaping, so the machine calls this again on later
    /// frames; EnterUpdate and ExitUpdate work the same way.
    /// </summary>
    public virtual bool OverlapUpdate()
    {
        return true;
    }

    public virtual void OverlapFinish()
    {
        this.status = Status.OverlapFinished;
    }

    public virtual void EnterStart()
    {
        this.status = Status.Entering;
    }

    public virtual bool EnterUpdate()
    {
        return true;
    }
    public virtual void EnterFinish()
    {
        this.status = Status.Iddle;
    }

    /// <summary>
    /// Called by the machine each frame only while the state is Iddle and no other state has been
    /// requested.
    /// </summary>
    public virtual void Update()
    {

    }

    public virtual void ExitStart()
    {
        this.status = Status.Exiting;

    }
    public virtual bool ExitUpdate()
    {
        return true;
    }
    public virtual void ExitFinish()
    {
        this.status = Status.Exited;
    }
} 

public class StateMachine : MonoBehaviour
{
    public enum Status
    {
        Iddle,
        StateSwitching,
    }

    private StateBase activeState = null;

    /// <summary>
    /// The single pending request, cleared when it becomes active.
    /// </summary>
    private StateBase gotoState = null;
    
    /// <summary>
    /// Set to StateSwitching whenever a request is pending, and to Iddle only while the active
    /// state idles with nothing pending.
    /// </summary>
    public Status status = Status.StateSwitching;

    public virtual StateBase GetCurrentState()
    {
        return activeState;
    }

    public virtual StateBase GetMostRecentState()
    {
        // Returns the pending state when there is one, so callers see where the machine is heading
        // before the switch completes.
        if(gotoState != null)
        {
            return gotoState;
        }
        return GetCurrentState();
    }

    public virtual void GoToState(StateBase state)
    {
        // The machine reference is assigned before the pending check, so a rejected state still
        // points at this machine. Only one request can be pending: a second call before the switch
        // completes is logged and ignored, even when it names the same state.
        state.stateMachine = this;
        if (this.gotoState != null)
        {
            if (this.gotoState == state)
            {
                Debug.LogError("Multiple state requests to go to : " + this.gotoState.name);
            }
            else
            {
                Debug.LogError("Multiple states to go to! old: " + this.gotoState.name + " and " + state.name);
            }
            return;
        }
        this.gotoState = state;
    }

    public virtual void Close()
    {
        // Forces the active state through its whole exit within one call; if ExitUpdate reports it
        // is not done, the error is logged and ExitFinish still runs.
        this.GetCurrentState().ExitStart();
        if (!this.GetCurrentState().ExitUpdate())
        {
            Debug.LogError("This state cannot exit immediately!");
        }
        this.GetCurrentState().ExitFinish();
    }

    public virtual void Update()
    {
        //gotos are requested I will need to switch
        if (this.gotoState != null)
        {
            this.status = Status.StateSwitching;
        }

        //if I don't have anything  use the requested state
        if (this.activeState == null)
        {
            // On the first frame the requested state becomes active directly, with no old state to
            // overlap.
            this.activeState = this.gotoState;
            this.gotoState = null;
        }

        //perform the state's overlap & update
        if (this.activeState.GetStatus() == StateBase.Status.PreStart)
        {
            // These are sequential ifs, not else-ifs, so a state whose updates all return true
            // goes from PreStart to Iddle and runs Update within one frame.
            this.activeState.OverlapStart();
        }
        if (this.activeState.GetStatus() == StateBase.Status.Overlaping)
        {
            //finish ovelap if return is true
            if(this.activeState.OverlapUpdate())
            {
                this.activeState.OverlapFinish();
            }
        }
        if (this.activeState.GetStatus() == StateBase.Status.OverlapFinished)
        {
            this.activeState.EnterStart();
        }
        if (this.activeState.GetStatus() == StateBase.Status.Entering)
        {
            //finish enter if return is true
            if (this.activeState.EnterUpdate())
            {
                this.activeState.EnterFinish();
            }           
        }

        if (this.gotoState == null && this.activeState.GetStatus() == StateBase.Status.Iddle)
        {
            this.status = Status.Iddle;
            this.activeState.Update();
        }

        // Exit begins only after the active state reaches Iddle, so a state that is still
        // overlapping or entering finishes that first.
        if (this.gotoState != null && this.activeState.GetStatus() == StateBase.Status.Iddle)
        {
            this.activeState.ExitStart();
        }

        if (this.activeState.GetStatus() == StateBase.Status.Exiting)
        {
            if(this.activeState.ExitUpdate())
            {
                this.activeState.ExitFinish();
            }                   
        }

        //if there is an incomming state...
        if (this.gotoState != null)
        {
            // The incoming state runs its overlap alongside the outgoing state's exit, then waits
            // at OverlapFinished until the swap below.
            if (this.gotoState.GetStatus() == StateBase.Status.PreStart)
            {
                this.gotoState.OverlapStart();
            }
            if (this.gotoState.GetStatus() == StateBase.Status.Overlaping)
            {
                if (this.gotoState.OverlapUpdate())
                {
                    this.gotoState.OverlapFinish();
                }
            }

            // The swap needs both the old state Exited and the new one OverlapFinished. The new
            // state starts entering in the same frame; if EnterUpdate returns false, it stays
            // Entering and the block above continues it on later frames.
            if (this.activeState.GetStatus() == StateBase.Status.Exited && this.gotoState.GetStatus() == StateBase.Status.OverlapFinished)
            {
                this.activeState = this.gotoState;
                this.gotoState = null;
                this.activeState.EnterStart();
                if(this.activeState.EnterUpdate())
                {
                    this.activeState.EnterFinish();
                }
            }
        }
    }
}
