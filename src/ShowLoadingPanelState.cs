/*
 * Loading-panel state: entering it clears UILoadPanel's IsProcessEnd flag, and each update checks
 * the panel's IsShowComplete flag and, when it is set, calls UpdateControllerEx.ToFirstTimeGame.
 */
using StateMachine.GameStatePredependency;
using StateMachine;
public class ShowLoadingPanelState : IGameStateListner
{
    public string StateName
    {
        get { return "ShowLoadingPanel"; }
    }

    public ShowLoadingPanelState()
    {

    }

    public override void OnStateEnter(StateMachineState pCurState)
    {
        QLog.Log("Enter State: {0}", StateName);
        UILoadPanel.Instance.IsProcessEnd = false;
    }

    public override void OnStateQuit(StateMachineState pCurState)
    {
        QLog.Log("Quit State: {0}", StateName);

    }

    public override void OnStateUpdate(StateMachineState pCurState, float elapseTime)
    {
        if (UILoadPanel.Instance.IsShowComplete)
        {
            // Runs on every update in which IsShowComplete is true, not only on the first one.
            Singleton<UpdateControllerEx>.Instance.ToFirstTimeGame();
        }
    }

    public override void Free()
    {

    }
};
