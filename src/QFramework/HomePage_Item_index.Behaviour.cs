/*
 * Wraps one index marker whose look is switched through controller c1. SetIndexShow selects page 1
 * to show the marker and page 0 to hide it. InitUI only keeps the passed data.
 */
using QFramework;
using UnityEngine;
using FairyGUI;

namespace QFramework {
    public partial class HomePage_Item_index : FGUIBehaviour {
        private HomePage_Item_indexData m_Data;    

        //FairyGUI.Controller对象引用
        Controller controller_c1 {
            // Not cached: every read calls GetController on the current m_Component.
            get {
                return m_Component.GetController("c1");
            }
        }

        #region LifeCycle

        protected override void InitUI (IUIData uiData = null) {
            m_Data = uiData as HomePage_Item_indexData;
        }

        //设定Index是否显示
        public void SetIndexShow(bool isShow = false) {
            // Called with no argument it selects page 0, the hidden state.
            controller_c1.selectedIndex = isShow == true ? 1 : 0;
        }

        protected override void ProcessMsg (int eventId, QMsg msg) {

        }
        protected override void RegisterUIEvent () {
        }
        protected override void OnShow () {
            base.OnShow ();
        }

        protected override void OnHide () {
            base.OnHide ();
        }

        #endregion

        #region Log
        private void ShowLog (string content) {
            Debug.Log ("[HomePage_Item_index:]" + content);
        }

        #endregion
    }
}
