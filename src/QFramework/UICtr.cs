/*
 * An entity whose InitState adds FsmState with a transition named "isKey" to "FsmState1", then
 * adds FsmState1 itself, which gets no transitions here.
 */
using QFramework;
using UnityEngine;

namespace QFramework
{
    public class UICtr:Entity
    {
 

        /// <summary>
        /// isKey matches the transition name used in InitState.
        /// </summary>
        public enum Transtion
        {
            isKey
        }
        public UICtr()
        {
        }
        public UICtr(object m_Obj):base(m_Obj)
        {
        }

        protected override void InitState()
        {
            FsmState state1 = new FsmState(this);
            state1.AddTransition("isKey", "FsmState1");
            AddState(state1);

            FsmState1 state2 = new FsmState1(this);
            AddState(state2);
        }
        protected override void OnDestroy()
        {
        }
    }
}
