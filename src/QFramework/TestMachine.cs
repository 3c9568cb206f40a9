/*
 * Test driver that starts a DiscoveryCtr state machine in its Normal state, then runs two
 * repeating chains that watch for the A and S keys and raise state machine events, one of them
 * with two extra arguments.
 */
using FairyGUI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace QFramework
{
    public class TestMachine : MonoBehaviour
    {
        // Start is called before the first frame update
        void Start()
        {
            this.StateMachine<DiscoveryCtr>().Begin(null, "Normal");

            this.Repeat()
                .Until(() => Input.GetKeyDown(KeyCode.A))
                .Event(() =>
                {
                    this.StateMachineEvent("Dis", "AAA", "NNN");
                }).Begin();
            this.Repeat()
                .Until(() => Input.GetKeyDown(KeyCode.S))
                .Event(() =>
                {
                    this.StateMachineEvent("dd");
                }).Begin();
        }
    }
}
