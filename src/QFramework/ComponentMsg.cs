using UnityEngine;

namespace QFramework {
    /// <summary>
    /// For each derived message, you can choose whether to put it into the object pool management
    /// </summary>
    public class ComponentMsg: QMsg {

        private FGUIBehaviour component;

        private string name;
        public FGUIBehaviour Component
        {
            get => component;
            set => component = value;
        }

        public string Name
        {
            get => name;
            set => name = value;
        }
        /// <summary>
        /// Returns this instance to the ComponentMsg pool; Component and Name are not cleared here,
        /// so set both after each allocation.
        /// </summary>
        public override void Recycle2Cache()
        {
            SafeObjectPool<ComponentMsg>.Instance.Recycle(this);
        }

        public static void A(int t)
        {
        }
    }
}
