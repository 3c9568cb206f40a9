using UnityEngine;

namespace QFramework
{
	// Generate Id:b59d1e66-4a49-4ec2-b3b8-efb7b756b3a3
	public class Common_AppCard : FGUIBehaviour
	{
		
		FairyGUI.GObject data_n7;
		FairyGUI.GObject data_icon;
		FairyGUI.GObject data_text_AppName;
		FairyGUI.GObject data_text_gameType;
		FairyGUI.GObject data_text_Size;
		FairyGUI.GObject data_text_developer;
		FairyGUI.GObject data_Background;
		FairyGUI.GObject data_BtnPlay;
		FairyGUI.GObject data_btn_uninstall;

		public static string Url
		{
			get
			{
				return url;
			}
		}

		private Common_GetItem m_BtnPlay;
		private Common_AppCardData m_Data;
		private static string url = "ui://ko29ehaqi7ug0";

		
		FairyGUI.Controller controller_locality { get { return m_Component.GetController("locality"); } }
		
		FairyGUI.GObject n7{
			get { 
				if(data_n7 == null){
					data_n7 = m_Component.GetChild("n7");
				}
				return data_n7;
			}
		}
		
		FairyGUI.GObject icon{
			get { 
				if(data_icon == null){
					data_icon = m_Component.GetChild("icon");
				}
				return data_icon;
			}
		}
		
		FairyGUI.GObject text_AppName{
			get { 
				if(data_text_AppName == null){
					data_text_AppName = m_Component.GetChild("text_AppName");
				}
				return data_text_AppName;
			}
		}
		
		FairyGUI.GObject text_gameType{
			get { 
				if(data_text_gameType == null){
					data_text_gameType = m_Component.GetChild("text_gameType");
				}
				return data_text_gameType;
			}
		}
		
		FairyGUI.GObject text_Size{
			get { 
				if(data_text_Size == null){
					data_text_Size = m_Component.GetChild("text_Size");
				}
				return data_text_Size;
			}
		}
		
		FairyGUI.GObject text_developer{
			get { 
				if(data_text_developer == null){
					data_text_developer = m_Component.GetChild("text_developer");
				}
				return data_text_developer;
			}
		}
		
		FairyGUI.GObject Background{
			get { 
				if(data_Background == null){
					data_Background = m_Component.GetChild("Background");
				}
				return data_Background;
			}
		}
		
		FairyGUI.GObject BtnPlay{
			get { 
				if(data_BtnPlay == null){
					data_BtnPlay = m_Component.GetChild("BtnPlay");
				}
				return data_BtnPlay;
			}
		}
		
		FairyGUI.GObject btn_uninstall{
			get { 
				if(data_btn_uninstall == null){
					data_btn_uninstall = m_Component.GetChild("btn_uninstall");
				}
				return data_btn_uninstall;
			}
		}
		
		public void RefreshView(Common_AppCardData data)
		{
			m_Data = data;
			if (m_Data == null)
			{
				return;
			}
			text_AppName.text = data.AppName;
			text_gameType.text = data.Description;
			float sizeInGB = data.AppSize*1.0f/1024;
			float sizeInMB = data.AppSize %1024;
			if (data.AppSize>=1024)
			{
				text_Size.text = $"{sizeInGB:0.0}GB";
			}
			else
			{
				text_Size.text = $"{sizeInMB}MB";
			}
			text_developer.text = data.Developer;
			m_BtnPlay.Caption = TalriRel.Uitl.Uitl.BtnGetCaption(data.PackageName, data.AppPrice);
			controller_locality.selectedIndex = 0;
			if(!string.IsNullOrEmpty(data.IconUrl))
			{

				TalriRel.PictureLoad.LoadPictures.Instance.SetPictures(data.IconUrl, icon.asCom.GetChild("icon") , () => {
					Show();
				});
			}
			else
			{
				Show();
			}
			
			Background.onClick.Set(() => {
				   this.StateMachineEvent(QMgrID.ChangeState, MainControl.Transtion.AppDetail, m_Data.AppId, 0);
			});
		}
		
		protected override void InitUI(IUIData uiData = null)
		{
			m_Data = uiData as Common_AppCardData;
			BtnPlay.onClick.Add(()=>{
				FUIMgr.OpenPanel<Discovery_AppGet>(2).Init(new Discovery_AppGetData
				{
					AppName = m_Data.AppName,
					DownUrl = m_Data.DownUrl,
					IconPath = m_Data.IconUrl ,
				});
			});
            m_BtnPlay = GComponentExtension.AddCom<Common_GetItem>(BtnPlay, new Common_GetItemData() { });
			btn_uninstall.onClick.Add(()=>{
				
				FUIMgr.OpenPanel<Common_AppUninstall>(0).Init(new Common_AppUninstallData
				{
					AppName = m_Data.AppName,
					AppPackage =m_Data.PackageName
				});
	   
			});
			RefreshView(m_Data);
		}
	}
}
