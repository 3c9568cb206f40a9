using System.Collections.Generic;
using QFramework;
using TalriRel.Proxy;
using TalriRel.Proxy.Common;
using Xunit;

namespace Tests
{
    [Collection("engine")]
    public class DetailsRuleTests
    {
        class Step : State
        {
            public Step(IEntity parent, string id, params string[] edges) : base(parent)
            {
                stateID = id;
                for (int i = 0; i < edges.Length; i += 2) AddTransition(edges[i], edges[i + 1]);
            }
            public override void EnterState()
            {
                var main = parent as IMainControl;
                Entered.Add(stateID + ":" + (main.AppInfo == null ? "-" : main.AppInfo.AppId) + ":" + main.CurrentItemIndex);
            }
            public override void ExitState() { }
            public override void update() { }
        }

        static List<string> Entered = new List<string>();

        class Control : MainControl
        {
            public Control(object owner) : base(owner) { }
            protected override void InitState()
            {
                AddState(new Step(this, "HomeState", "AppDetail", "AppDetailState"));
                AddState(new Step(this, "AppDetailState", "AppFullScreen", "AppFullScreenState", "AppMain", "HomeState"));
                AddState(new Step(this, "AppFullScreenState", "AppDetail", "AppDetailState"));
            }
        }

        [Fact]
        public void ChangesWaitForTheLookupCarryTheIndexAndAppMainClearsTheApp()
        {
            Entered.Clear();
            QSingleton<ModelProxyManager>.Instance.RegisterModelProxy(new CommonModel());
            var main = (Control)this.StateMachine<Control>().Begin(null, "Normal");
            this.StateMachineEvent(27000, MainControl.Transtion.AppDetail, "2", 0);
            Assert.Equal("HomeState", main.GetCurrentState());
            Engine.Pump(() => main.GetCurrentState() == "AppDetailState");
            this.StateMachineEvent(27000, MainControl.Transtion.AppFullScreen, "2", 3);
            this.StateMachineEvent(27000, MainControl.Transtion.AppDetail, "2", 2);
            this.StateMachineEvent(27000, MainControl.Transtion.AppMain);
            Assert.Equal(new[] { "HomeState:-:0", "AppDetailState:2:0", "AppFullScreenState:2:3", "AppDetailState:2:2", "HomeState:-:2" }, Entered);
            main.Destroy();
            QSingleton<ModelProxyManager>.Instance.RemovModelProxy(CommonModel.Name);
        }
    }
}
