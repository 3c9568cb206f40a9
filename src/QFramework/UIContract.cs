using FairyGUI;

namespace QFramework
{
    public interface IUIData
    {
    }

    public interface IFUIBehaviour
    {
        GComponent m_Component { get; }
        void Init(IUIData uiData);
        void Show();
        void Hide();
        void Dispose();
    }

    public interface IMainControl
    {
        AppInfo AppInfo { get; }
        int CurrentItemIndex { get; }
    }

    public static class FGUIExtension
    {
        /// <summary>
        /// Sizes the panel to the root less the top and bottom offsets; a page sits in its parent
        /// below the top offset.
        /// </summary>
        public static void SetFullScreen(this FGUIBehaviour self, bool isPage = false, int top = 0, int bottom = 0)
        {
            self.m_Component.SetSize(GRoot.inst.width, GRoot.inst.height - top - bottom);
            if (isPage)
            {
                self.m_Component.SetPosition(0, top, 0);
            }
        }
    }

    /// <summary>
    /// Panel levels: a higher level is drawn above a lower one.
    /// </summary>
    public enum QPanelLayerType
    {
        Panel = 1,
        Panle6 = 6,
    }

    public class UIMessageCenter
    {
        public enum QPanelLayerType
        {
            Panel = 1,
        }
    }

    public class FGUILayer
    {
        public const int POP = 10;
        public const int BOX = 20;
    }

    public enum GlobalStateMachine
    {
        StateAppInMainMenu = QMgrID.ChangeState,
    }

    public enum ForewardType
    {
        FIRE,
    }

    /// <summary>
    /// A card's detail event is a state change of MainControl.
    /// </summary>
    public class HomePage_Main_HomeCtrl
    {
        public enum Event
        {
            CardDetail = QMgrID.ChangeState,
        }
    }
}
