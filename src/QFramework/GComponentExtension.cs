/*
 * Extension helpers that attach pooled behaviours to existing FairyGUI components: AddCom
 * allocates and initialises a behaviour for a component, Setfooter and SetHeader just call it,
 * AddChild parents a behaviour's component under another, and the ScrollPane locks reserve header
 * or footer space from a behaviour's component height.
 */
using FairyGUI;
using UniRx;
using UnityEngine;

namespace QFramework
{
    public static class GComponentExtension
    {
        public static void AddChild<T>(this GComponent self, T thisBehaviour, string FullName = "") where T : FGUIBehaviour
        {
            // A behaviour without a component is ignored, with nothing added or removed.
            if (null == thisBehaviour.m_Component) return;
            self.AddChild(thisBehaviour.m_Component);
            TransformExtension.LocalPositionIdentity(thisBehaviour.m_Component.displayObject.gameObject.transform);
            // Drops the layer record, so the manager's reordering no longer moves this view. The
            // type name is used when no FullName is given.
            FGUIManager.Instance.RemoveUIinLayer(string.IsNullOrEmpty(FullName) ? typeof(T).ToString() : FullName);
        }

        public static T Setfooter<T>(this GComponent self,IUIData uIData=null) where T : FGUIBehaviour, new()
        {
            return self.AddCom<T>(uIData);
        }
        public  static T SetHeader<T>(this GComponent self, IUIData uIData = null) where T : FGUIBehaviour, new()
        {
            return self.AddCom<T>(uIData);
        }
        public static void LockFooter(this ScrollPane self, FGUIBehaviour behaviour, int difference = 0)
        {
            if (behaviour != null)
            {
                // Locks the component's source height plus difference: height 120 and difference
                // -20 lock 100; a null behaviour locks 0.
                self.LockFooter(behaviour.m_Component.sourceHeight + difference);
            }
            else
            {
                self.LockFooter(0); 
            }
        }

        public static void LockHeader(this ScrollPane self, FGUIBehaviour behaviour, int difference = 0)
        {
            if (behaviour != null)
            {
                self.LockHeader(behaviour.m_Component.sourceHeight + difference);
            }
            else
            {
                self.LockHeader(0);
            }
        }

        public static T  AddCom<T>(this GObject self,IUIData uIData) where T:FGUIBehaviour, new()
        {
            // Allocate also hooks disposal to the component's GameObject destruction, so no extra
            // cleanup is set up here.
            var behaviour= FGUIBehaviour.Allocate<T>(self.asCom);
            behaviour.Init(uIData);
            return behaviour;
        }
    }
}
