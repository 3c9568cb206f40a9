/*
 * Builds a small machine of four states and drives it from two messages. InitState adds FsmState,
 * FsmState1, AppDetailState and AppFullScreenState, and only FsmState gets a transition (isKey to
 * FsmState1). RegisterEvent subscribes "Dis" and "dd". ProcessMsg turns "Dis" into the isKey
 * transition and "dd" into destroying the machine.
 */
using QFramework;

namespace QFramework
{
public class DiscoveryCtr : Entity
{
    public enum Transtion
    {
        isKey

    }
    public DiscoveryCtr() : base()
    {
    }

    public DiscoveryCtr(object m_Obj) : base(m_Obj)
    {
    }

    protected override void InitState()
    {
        FsmState state = new FsmState(this);
        state.AddTransition("isKey", "FsmState1");
        AddState(state);
        FsmState1 fsmState = new FsmState1(this);
        AddState(fsmState);
        AppDetailState appDetailState = new AppDetailState(this);
        AddState(appDetailState);

        AppFullScreenState appFullScreenState = new  AppFullScreenState(this);
        AddState(appFullScreenState);
    }

    protected override void RegisterEvent()
    {
        this.Subscribes<DiscoveryCtr>("Dis","dd");
    }

    public override void ProcessMsg(string key, params object[] obj)
    {
        switch (key)
        {
            case "Dis":
                this.SetState(Transtion.isKey);
                // obj must hold at least two strings: a non-string makes its cast throw, fewer
                // than two items throws on indexing, and a null string joins as empty.
                Log.I(((string)obj[0]+ (string)obj[1]));
                break;
            case "dd":
                Destroy();
                break;
        }
    }
    protected override void OnDestroy()
    {
       
    }
}
}
