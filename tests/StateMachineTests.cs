/*
 * Two xunit tests drive a two-state machine and record what it does in a shared log. The first
 * test checks that only a declared transition key changes the state. It also checks the order of
 * enter and exit calls and the value-change callback. The second test checks that events reach
 * subscribers only until they are relieved or the machine is destroyed.
 */
using System.Collections.Generic;
using QFramework;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests in one xunit collection run one at a time, so the static Log never mixes entries from
    /// both tests.
    /// </summary>
    [Collection("engine")]
    public class StateMachineTests
    {
        public static List<string> Log = new List<string>();

        class Step : State
        {
            public Step(IEntity parent, string id) : base(parent) { stateID = id; }
            public override void EnterState() { Log.Add("enter " + stateID); }
            public override void ExitState() { Log.Add("exit " + stateID); }
            public override void update() { }
        }

        class Machine : Entity
        {
            public Machine(object owner) : base(owner) { }
            protected override void InitState()
            {
                var a = new Step(this, "A");
                // The only edge is "go" from A to B, and B has no edges, so any other key leaves
                // the state unchanged.
                a.AddTransition("go", "B");
                AddState(a);
                AddState(new Step(this, "B"));
            }
            /// <summary>
            /// The machine's hash code followed by "msg" matches the key the second test builds and
            /// raises.
            /// </summary>
            protected override void RegisterEvent() { this.Subscribes(this.GetHashCode() + "msg"); }
            /// <summary>
            /// This reads obj[0], so every event sent to this key needs at least one argument.
            /// </summary>
            public override void ProcessMsg(string key, params object[] obj) { Log.Add(key + ":" + obj[0]); }
        }

        [Fact]
        public void BeginEntersTheFirstStateAndOnlyEdgesMove()
        {
            Log.Clear();
            var changes = new List<string>();
            var m = (Machine)this.StateMachine<Machine>().OnValueChange((x, y) => changes.Add(x + ">" + y)).Begin(null, "Normal");
            Assert.Equal("A", m.GetCurrentState());
            // A has no "back" edge, so the state stays A and nothing is added to the log.
            m.SetState("back");
            Assert.Equal("A", m.GetCurrentState());
            m.SetState("go");
            Assert.Equal("B", m.GetCurrentState());
            Assert.Equal(new[] { "enter A", "exit A", "enter B" }, Log);
            Assert.Equal(new[] { "A>B" }, changes);
            m.Destroy();
        }

        [Fact]
        public void EventsReachSubscribersUntilRelievedOrDestroyed()
        {
            Log.Clear();
            var m = (Machine)this.StateMachine<Machine>().Begin(null, "Normal");
            string key = m.GetHashCode() + "msg", own = m.GetHashCode() + "own";
            int calls = 0;
            System.Action<IEntity, object[]> handler = (e, args) => calls++;
            m.Subscribe(own, handler);
            this.StateMachineEvent(own);
            m.Relieve(own, handler);
            // The handler was relieved, so calls stays at 1.
            this.StateMachineEvent(own);
            Assert.Equal(1, calls);
            this.StateMachineEvent(key, "x");
            m.Destroy();
            // After Destroy, "y" never reaches ProcessMsg, and the log ends with the "exit A"
            // written by Destroy.
            this.StateMachineEvent(key, "y");
            Assert.Equal(new[] { "enter A", key + ":x", "exit A" }, Log);
        }
    }
}
