using UnityEngine;

namespace QFramework {
    /// <summary>
    /// For each derived message, you can choose whether to put it into the object pool management
    /// </summary>
    public class DataMsg: QMsg {

        private object[] objlist;
        /// <summary>
        /// The private setter discards its value; only SetData replaces the stored array.
        /// </summary>
        public object[] GetData
        {
            get => objlist;
            private set { }
        }
        /// <summary>
        /// Keeps the params array itself.
        /// </summary>
        public void SetData(params object[] obj)
        {
            objlist = obj;
        }
        public override void Recycle2Cache()
        {
            SafeObjectPool<DataMsg>.Instance.Recycle(this);
        }
    }
}
