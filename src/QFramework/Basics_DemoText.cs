/*
 * Drives the text demo page of a FairyGUI UI. On init it makes links in the rich text field n12
 * rewrite that field, and makes a click on n25 copy the text of n22 into n24. Every child is
 * reached through a property that looks the object up by name in m_Component on first use and
 * caches it. No child may therefore be read before the base class has set m_Component. The
 * message, event-registration, show and hide hooks add nothing beyond the base class.
 */
using FairyGUI;
using QFramework;
using UnityEngine;

/****************************************************
	文件：Basics_DemoText.cs
	日期：2020/4/15 18:11:34
	说明：
	此代码是由TalriRel UI页面代码自动化工具生成。
	请注意：
	1、继承命名空间 (QFramework)
	2、继承基类 (FGUIBehaviour)
	3、继承接口 (IUIData)
*****************************************************/
namespace QFramework {
	/// <summary>
	/// Has no fields or state, and the page reads nothing from it.
	/// </summary>
	public class Basics_Demo_TextData : IUIData
	{
		public Basics_Demo_TextData()
		{
		}
	}

	public class Basics_Demo_Text : FGUIBehaviour {
		private Basics_Demo_TextData mData = null;

		/// <summary>
		/// Each data_ field caches the property of the same name near the end of the class, and it
		/// stays null until that property is first read.
		/// </summary>
		private FairyGUI.GObject 	data_n16;
		private FairyGUI.GObject 	data_n15;
		private FairyGUI.GObject 	data_n2;
		private FairyGUI.GObject 	data_n14;
		private FairyGUI.GObject 	data_n0;
		private FairyGUI.GObject 	data_n3;
		private FairyGUI.GObject 	data_n4;
		private FairyGUI.GObject 	data_n5;
		private FairyGUI.GObject 	data_n7;
		private FairyGUI.GObject 	data_n8;
		private FairyGUI.GObject 	data_n10;
		private FairyGUI.GObject 	data_n11;
		private FairyGUI.GObject 	data_n12;
		private FairyGUI.GObject 	data_n17;
		private FairyGUI.GObject 	data_n18;
		private FairyGUI.GObject 	data_n19;
		private FairyGUI.GObject 	data_n20;
		private FairyGUI.GObject 	data_n21;
		private FairyGUI.GObject 	data_n22;
		private FairyGUI.GObject 	data_n23;
		private FairyGUI.GObject 	data_n24;
		private FairyGUI.GObject 	data_n25;
		private FairyGUI.GObject 	data_n26;
		private FairyGUI.GObject 	data_n27;
		private FairyGUI.GObject 	data_n28;

		static FairyGUI.EventCallback1 uw;

		protected override void InitUI(IUIData uiData = null)
		{
			// The as cast gives null when uiData is null or of another IUIData type; nothing below
			// reads mData, so a null result changes nothing here.
			mData = uiData as Basics_Demo_TextData;
            // The handler reads the sender back as a GRichTextField, so it relies on n12 being a
            // rich text field. It replaces the whole text, and the new text carries no link markup
            // of its own, only the clicked link's data as plain text.
            n12.asRichTextField.onClickLink.Add((context) =>
            {
                GRichTextField tf = context.sender as GRichTextField;
                // Example: clicking a link whose data is abc shows the pet image, the red words
                // You click the link, and then ：abc.
                tf.text = $"[img]ui://Basics/pet[/img][color=#FF0000]You click the link[/color]：{ context.data}";
            });
            //随意打入文字，input的text提取
            n25.onClick.Add(() =>
            {
                // The copy happens only at the moment of the click, so later edits to n22 reach
                // n24 only on the next click.
                n24.text = n22.text;
            });       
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
            Debug.Log("[ Basics_Demo_Text:]" + content);
        }

        /// <summary>
        /// Caches the first non-null lookup. If the lookup returns null, the field stays null and
        /// the search is repeated on every read. Every getter below follows this same pattern with
        /// its own child name.
        /// </summary>
        FairyGUI.GObject n16 {
			get {
				if(null == data_n16)
				{
					data_n16 = m_Component.GetChild("n16");
				}
				return data_n16;
			}
		}

		FairyGUI.GObject n15 {
			get {
				if(null == data_n15)
				{
					data_n15 = m_Component.GetChild("n15");
				}
				return data_n15;
			}
		}

		FairyGUI.GObject n2 {
			get {
				if(null == data_n2)
				{
					data_n2 = m_Component.GetChild("n2");
				}
				return data_n2;
			}
		}

		FairyGUI.GObject n14 {
			get {
				if(null == data_n14)
				{
					data_n14 = m_Component.GetChild("n14");
				}
				return data_n14;
			}
		}

		FairyGUI.GObject n0 {
			get {
				if(null == data_n0)
				{
					data_n0 = m_Component.GetChild("n0");
				}
				return data_n0;
			}
		}

		FairyGUI.GObject n3 {
			get {
				if(null == data_n3)
				{
					data_n3 = m_Component.GetChild("n3");
				}
				return data_n3;
			}
		}

		FairyGUI.GObject n4 {
			get {
				if(null == data_n4)
				{
					data_n4 = m_Component.GetChild("n4");
				}
				return data_n4;
			}
		}

		FairyGUI.GObject n5 {
			get {
				if(null == data_n5)
				{
					data_n5 = m_Component.GetChild("n5");
				}
				return data_n5;
			}
		}

		FairyGUI.GObject n7 {
			get {
				if(null == data_n7)
				{
					data_n7 = m_Component.GetChild("n7");
				}
				return data_n7;
			}
		}

		FairyGUI.GObject n8 {
			get {
				if(null == data_n8)
				{
					data_n8 = m_Component.GetChild("n8");
				}
				return data_n8;
			}
		}

		FairyGUI.GObject n10 {
			get {
				if(null == data_n10)
				{
					data_n10 = m_Component.GetChild("n10");
				}
				return data_n10;
			}
		}

		FairyGUI.GObject n11 {
			get {
				if(null == data_n11)
				{
					data_n11 = m_Component.GetChild("n11");
				}
				return data_n11;
			}
		}

		FairyGUI.GObject n12 {
			get {
				if(null == data_n12)
				{
					data_n12 = m_Component.GetChild("n12");
				}
				return data_n12;
			}
		}

		FairyGUI.GObject n17 {
			get {
				if(null == data_n17)
				{
					data_n17 = m_Component.GetChild("n17");
				}
				return data_n17;
			}
		}

		FairyGUI.GObject n18 {
			get {
				if(null == data_n18)
				{
					data_n18 = m_Component.GetChild("n18");
				}
				return data_n18;
			}
		}

		FairyGUI.GObject n19 {
			get {
				if(null == data_n19)
				{
					data_n19 = m_Component.GetChild("n19");
				}
				return data_n19;
			}
		}

		FairyGUI.GObject n20 {
			get {
				if(null == data_n20)
				{
					data_n20 = m_Component.GetChild("n20");
				}
				return data_n20;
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

		FairyGUI.GObject n22 {
			get {
				if(null == data_n22)
				{
					data_n22 = m_Component.GetChild("n22");
				}
				return data_n22;
			}
		}

		FairyGUI.GObject n23 {
			get {
				if(null == data_n23)
				{
					data_n23 = m_Component.GetChild("n23");
				}
				return data_n23;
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

		FairyGUI.GObject n25 {
			get {
				if(null == data_n25)
				{
					data_n25 = m_Component.GetChild("n25");
				}
				return data_n25;
			}
		}

		FairyGUI.GObject n26 {
			get {
				if(null == data_n26)
				{
					data_n26 = m_Component.GetChild("n26");
				}
				return data_n26;
			}
		}

		FairyGUI.GObject n27 {
			get {
				if(null == data_n27)
				{
					data_n27 = m_Component.GetChild("n27");
				}
				return data_n27;
			}
		}

		FairyGUI.GObject n28 {
			get {
				if(null == data_n28)
				{
					data_n28 = m_Component.GetChild("n28");
				}
				return data_n28;
			}
		}
	}
}
