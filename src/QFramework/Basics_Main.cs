/*
 * Runs the main menu of the basics demo, where controller c1 selects which page is shown and a
 * back button returns to page 0. InitUI hides the back button, then wires two handlers that share
 * it. Any change of c1 to a non-zero index shows the button, and clicking the button sets c1 to 0
 * and hides it again. Children come from lazily cached name lookups on m_Component, while the
 * controller is looked up afresh on each read. The message, event and show/hide hooks add nothing
 * to the base class.
 */
using FairyGUI;
using QFramework;
using UnityEngine;

/****************************************************
	文件：Basics_Main.cs
	日期：2020/4/15 18:11:34
	说明：
	此代码是由TalriRel UI页面代码自动化工具生成。
	请注意：
	1、继承命名空间 (QFramework)
	2、继承基类 (FGUIBehaviour)
	3、继承接口 (IUIData)
*****************************************************/
namespace QFramework
{
	/// <summary>
	/// Holds no state; InitUI keeps the cast result in mData, but nothing in the page reads it.
	/// </summary>
	public class Basics_MainData : IUIData
	{
		public Basics_MainData()
		{
		}
	}

	public class Basics_Main : FGUIBehaviour {
		private Basics_MainData mData = null;

		private FairyGUI.GObject 	data_n26;
		private FairyGUI.GObject 	data_container;
		private FairyGUI.GObject 	data_n21;
		private FairyGUI.GObject 	data_btn_Back;
		private FairyGUI.GObject 	data_btn_Button;
		private FairyGUI.GObject 	data_btn_Image;
		private FairyGUI.GObject 	data_btn_Graph;
		private FairyGUI.GObject 	data_btn_MovieClip;
		private FairyGUI.GObject 	data_btn_Depth;
		private FairyGUI.GObject 	data_btn_Loader;
		private FairyGUI.GObject 	data_btn_List;
		private FairyGUI.GObject 	data_btn_ProgressBar;
		private FairyGUI.GObject 	data_btn_Slider;
		private FairyGUI.GObject 	data_btn_ComboBox;
		private FairyGUI.GObject 	data_btn_Clip_Scroll;
		private FairyGUI.GObject 	data_btn_Controller;
		private FairyGUI.GObject 	data_btn_Relation;
		private FairyGUI.GObject 	data_btn_Label;
		private FairyGUI.GObject 	data_btn_Popup;
		private FairyGUI.GObject 	data_btn_Window;
		private FairyGUI.GObject 	data_btn_Drag_Drop;
		private FairyGUI.GObject 	data_btn_Component;
		private FairyGUI.GObject 	data_btn_Grid;
		private FairyGUI.GObject 	data_btn_Text;
		private FairyGUI.GObject 	data_btns;
		private FairyGUI.GObject 	data_n24;

		protected override void InitUI(IUIData uiData = null)
		{
			mData = uiData as Basics_MainData;
            // The button starts hidden whatever index c1 has at this point, because the onChanged
            // handler only runs on a later change. If c1 is already non-zero here, the button
            // stays hidden until c1 changes.
            btn_Back.visible = false;
			// Index 0 is set before the button is hidden, and the onChanged handler only shows the
			// button for a non-zero index, so that change cannot show it again. Apart from the
			// first line of InitUI, this click is the only place that hides the button.
			btn_Back.onClick.Add(() => { controller_c1.selectedIndex = 0; btn_Back.visible = false; });
			// This handler only ever shows the button, so any way of reaching index 0 other than
			// the back click leaves it visible. Example: selecting index 3 shows it, and a later
			// switch from 3 to 5 keeps it shown.
			controller_c1.onChanged.Add(() => { if (controller_c1.selectedIndex != 0) btn_Back.visible = true; });

        }

        protected override void ProcessMsg(int eventId, QMsg msg)
		{
		}

		protected override void RegisterUIEvent()
		{
		}

		protected override void OnShow()
		{
			base.OnShow();
		}

		protected override void OnHide()
		{
            base.OnHide();
		}

        /// <summary>
        /// Prefixes each message with the page name so this page's log lines can be told apart.
        /// </summary>
        void ShowLog(string content)
        {
            Debug.Log("[ Basics_Main:]" + content);
        }

        /// <summary>
        /// Not cached: every read calls GetController with c1 again, so the three uses in InitUI
        /// make three separate lookups.
        /// </summary>
        FairyGUI.Controller controller_c1
        {
            get
            {
                return m_Component.GetController("c1");
            }
        }
        /// <summary>
        /// Caches the first non-null lookup. If the lookup returns null, the field stays null and
        /// the search is repeated on every read. The getters below all follow this pattern.
        /// </summary>
        FairyGUI.GObject n26 {
			get {
				if(null == data_n26)
				{
					data_n26 = m_Component.GetChild("n26");
				}
				return data_n26;
			}
		}

		FairyGUI.GObject container {
			get {
				if(null == data_container)
				{
					data_container = m_Component.GetChild("container");
				}
				return data_container;
			}
		}

		FairyGUI.GObject n21 {
			get {
				if(null == data_n21)
				{
					data_n21 = m_Component.GetChild("n21");
				}
				return data_n21;
			}
		}

		FairyGUI.GObject btn_Back {
			get {
				if(null == data_btn_Back)
				{
					data_btn_Back = m_Component.GetChild("btn_Back");
				}
				return data_btn_Back;
			}
		}

		/// <summary>
		/// InitUI attaches handlers only to btn_Back; this and the other btn_ getters just expose
		/// the objects by name.
		/// </summary>
		FairyGUI.GObject btn_Button {
			get {
				if(null == data_btn_Button)
				{
					data_btn_Button = m_Component.GetChild("btn_Button");
				}
				return data_btn_Button;
			}
		}

		FairyGUI.GObject btn_Image {
			get {
				if(null == data_btn_Image)
				{
					data_btn_Image = m_Component.GetChild("btn_Image");
				}
				return data_btn_Image;
			}
		}

		FairyGUI.GObject btn_Graph {
			get {
				if(null == data_btn_Graph)
				{
					data_btn_Graph = m_Component.GetChild("btn_Graph");
				}
				return data_btn_Graph;
			}
		}

		FairyGUI.GObject btn_MovieClip {
			get {
				if(null == data_btn_MovieClip)
				{
					data_btn_MovieClip = m_Component.GetChild("btn_MovieClip");
				}
				return data_btn_MovieClip;
			}
		}

		FairyGUI.GObject btn_Depth {
			get {
				if(null == data_btn_Depth)
				{
					data_btn_Depth = m_Component.GetChild("btn_Depth");
				}
				return data_btn_Depth;
			}
		}

		FairyGUI.GObject btn_Loader {
			get {
				if(null == data_btn_Loader)
				{
					data_btn_Loader = m_Component.GetChild("btn_Loader");
				}
				return data_btn_Loader;
			}
		}

		FairyGUI.GObject btn_List {
			get {
				if(null == data_btn_List)
				{
					data_btn_List = m_Component.GetChild("btn_List");
				}
				return data_btn_List;
			}
		}

		FairyGUI.GObject btn_ProgressBar {
			get {
				if(null == data_btn_ProgressBar)
				{
					data_btn_ProgressBar = m_Component.GetChild("btn_ProgressBar");
				}
				return data_btn_ProgressBar;
			}
		}

		FairyGUI.GObject btn_Slider {
			get {
				if(null == data_btn_Slider)
				{
					data_btn_Slider = m_Component.GetChild("btn_Slider");
				}
				return data_btn_Slider;
			}
		}

		FairyGUI.GObject btn_ComboBox {
			get {
				if(null == data_btn_ComboBox)
				{
					data_btn_ComboBox = m_Component.GetChild("btn_ComboBox");
				}
				return data_btn_ComboBox;
			}
		}

		/// <summary>
		/// The package name contains an ampersand, which a C# identifier cannot hold, so the
		/// property uses an underscore while the lookup keeps the package's own name.
		/// </summary>
		FairyGUI.GObject btn_Clip_Scroll {
			get {
				if(null == data_btn_Clip_Scroll)
				{
					data_btn_Clip_Scroll = m_Component.GetChild("btn_Clip&Scroll");
				}
				return data_btn_Clip_Scroll;
			}
		}

		FairyGUI.GObject btn_Controller {
			get {
				if(null == data_btn_Controller)
				{
					data_btn_Controller = m_Component.GetChild("btn_Controller");
				}
				return data_btn_Controller;
			}
		}

		FairyGUI.GObject btn_Relation {
			get {
				if(null == data_btn_Relation)
				{
					data_btn_Relation = m_Component.GetChild("btn_Relation");
				}
				return data_btn_Relation;
			}
		}

		FairyGUI.GObject btn_Label {
			get {
				if(null == data_btn_Label)
				{
					data_btn_Label = m_Component.GetChild("btn_Label");
				}
				return data_btn_Label;
			}
		}

		FairyGUI.GObject btn_Popup {
			get {
				if(null == data_btn_Popup)
				{
					data_btn_Popup = m_Component.GetChild("btn_Popup");
				}
				return data_btn_Popup;
			}
		}

		FairyGUI.GObject btn_Window {
			get {
				if(null == data_btn_Window)
				{
					data_btn_Window = m_Component.GetChild("btn_Window");
				}
				return data_btn_Window;
			}
		}

		/// <summary>
		/// Same naming rule as btn_Clip_Scroll: the ampersand stays in the lookup string only.
		/// </summary>
		FairyGUI.GObject btn_Drag_Drop {
			get {
				if(null == data_btn_Drag_Drop)
				{
					data_btn_Drag_Drop = m_Component.GetChild("btn_Drag&Drop");
				}
				return data_btn_Drag_Drop;
			}
		}

		FairyGUI.GObject btn_Component {
			get {
				if(null == data_btn_Component)
				{
					data_btn_Component = m_Component.GetChild("btn_Component");
				}
				return data_btn_Component;
			}
		}

		FairyGUI.GObject btn_Grid {
			get {
				if(null == data_btn_Grid)
				{
					data_btn_Grid = m_Component.GetChild("btn_Grid");
				}
				return data_btn_Grid;
			}
		}

		FairyGUI.GObject btn_Text {
			get {
				if(null == data_btn_Text)
				{
					data_btn_Text = m_Component.GetChild("btn_Text");
				}
				return data_btn_Text;
			}
		}

		FairyGUI.GObject btns {
			get {
				if(null == data_btns)
				{
					data_btns = m_Component.GetChild("btns");
				}
				return data_btns;
			}
		}

		FairyGUI.GObject n24 {
			get {
				if(null == data_n24)
				{
					data_n24 = m_Component.GetChild("n24");
				}
				return data_n24;
			}
		}
	}
}
