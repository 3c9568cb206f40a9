/*
 * Switches between the home, discovery and my tabs. InitState links each page state to the other
 * two through transition names equal to the message keys. ProcessMsg hands each key straight to
 * SetState, so a "My" message while on HomePage follows HomePage's My transition to MyPage.
 */
using QFramework;
using System.Resources;

namespace QFramework
{
public class HomeUICtr : Entity
{
    public enum Transtion
    {
        isKey,
        Discovery,
        Home,
        My
    }
    public HomeUICtr() : base()
    {
    }
    public HomeUICtr(object m_Obj) : base(m_Obj)
    {
    }
    protected override void InitState()
    {
        HomePage homePage = new HomePage(this);
        homePage.AddTransition("Discovery", "DiscoveryPage");
        homePage.AddTransition("My", "MyPage");
        AddState(homePage);
        DiscoveryPage discoveryPage = new DiscoveryPage(this);
        discoveryPage.AddTransition("Home", "HomePage");
        discoveryPage.AddTransition("My", "MyPage");
        AddState(discoveryPage);
        MyPage myPage = new MyPage(this);
        myPage.AddTransition("Discovery", "DiscoveryPage");
        myPage.AddTransition("Home", "HomePage");
        AddState(myPage);
    }

    protected override void RegisterEvent()
    {
        this.Subscribes<HomeUICtr>("Discovery", "Home", "My");
    }

    public override void ProcessMsg(string key, params object[] obj)
    {
        // No filtering happens here: every key subscribed in RegisterEvent is used as a transition
        // name exactly as received.
        this.SetState(key);
    }
    protected override void OnDestroy()
    {

    }
}
}
