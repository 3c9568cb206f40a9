/*
 * Defines a state identified as "SceneOne" whose enter, exit and update overrides are empty.
 */
using TalriRel.Proxy;
using UnityEngine;
using QFramework;
namespace Telvetra.Mirage.Home
{
    public class HomeScene : State
    {
        /// <summary>
        /// Both constructors set the same ID, with or without a parent entity.
        /// </summary>
        public HomeScene(IEntity parentEntity) : base(parentEntity)
        {
            stateID = "SceneOne";
        }
        public HomeScene()
        {
            stateID = "SceneOne";
        }
        public override void EnterState()
        {
        }

        public override void ExitState()
        {
        }

        public override void update()
        {
        }
    }
}
