/*
 * Singleton manager that loads FairyGUI packages from asset bundles, creates panels from them and
 * keeps each open panel keyed by its full type name. GetABInfo splits a full name into package and
 * component names; hasUI registers the package once and reuses an open panel, and otherwise
 * OpenPanel creates the object synchronously while OpenPanelAsyn queues a request that
 * UICreateCallBack resolves. CreateUI attaches the new view to GRoot, allocates its pooled
 * behaviour and reorders all tracked views by level. DestroyPanel, ReleasePack and ReleaseAllPack
 * undo this in widening scope, and FUIMgr exposes the same operations keyed by typeof(T).
 */
using System;
using UnityEngine;
using FairyGUI;
using System.Collections.Generic;

namespace QFramework
{
    public class FGUIManager : QMgrBehaviour, ISingleton
    {
        //字典<模块名字,gcomponent>  弹出顺序的池
        List<MgrGcomponent> m_LayerCtrList = new List<MgrGcomponent>();

        //已经原生加载了的UIpackage
        Dictionary<string, UIPackage> m_HasAddPack = new Dictionary<string, UIPackage>();

        //已经打开的窗口Gcomponent,以全名为Key
        Dictionary<string, IFUIBehaviour> m_OpenGcList = new Dictionary<string, IFUIBehaviour>();

        /// <summary>
        /// Loader that owns every bundle loaded through GetAb; ReleasePack and ReleaseAllPack
        /// release bundles through it.
        /// </summary>
        ResLoader m_Loader = ResLoader.Allocate();



        /// <summary>
        /// Pending asynchronous open request, also returned to the caller; it holds the callback,
        /// full name, level and data until UICreateCallBack consumes it.
        /// </summary>
        public class AsynData
        {
            public Action<IFUIBehaviour> _CreateCallBack;
            public string _FullName;
            public IUIData _Data;
            public int _level;
        }
        //全名字和包名的字曲
        Dictionary<string, AbName> m_FullName4comandpack = new Dictionary<string, AbName>();
        /// <summary>
        /// Pending async requests. AbName has no equality override, so each request gets its own
        /// key and two requests for the same component can coexist.
        /// </summary>
        Dictionary<AbName , AsynData> m_CallbackList = new Dictionary<AbName, AsynData>();
        public void OnSingletonInit()
        {
            isQuit = false;
            // Model replies sent through QMsgCenter reach the views only once the UI manager is added there.
            QMsgCenter.Instance.AddMsgMgr(QMgrID.UI, this);
        }

        protected override void SetupMgrId()
        {
            mMgrId = QMgrID.UI;
        }

        protected override void OnBeforeDestroy()
        {
            ReleaseAllPack();

        }

        
        #region 单例
        private const int Design_Width = 1080;
        private const int Design_Height = 1920;
        private static FGUIManager mInstance;

        public static FGUIManager Instance
        {
            get
            {
                // After OnApplicationQuit sets isQuit, no lookup or creation happens, so calls
                // during teardown get the existing instance or null instead of spawning a new
                // manager.
                if (null == mInstance && !isQuit)
                {
                    mInstance = FindObjectOfType<FGUIManager>();
                }

                if (null == mInstance && !isQuit)
                {
                    // Instantiates the FGUIManager prefab from Resources; the instance is then
                    // taken from QMonoSingletonProperty, kept across scene loads, and the root
                    // content scale is set once for a 1080 by 1920 design.
                    Instantiate(Resources.Load<GameObject>("FGUIManager"));
                    mInstance = QMonoSingletonProperty<FGUIManager>.Instance;
                    mInstance.name = "FGUIManager";
                    DontDestroyOnLoad(mInstance);
                    GRoot.inst.SetContentScaleFactor(Design_Width, Design_Height, UIContentScaler.ScreenMatchMode.MatchWidthOrHeight);
                }

                return mInstance;
            }
        }

        #endregion

        private static bool isQuit = false;

        void OnApplicationQuit()
        {
            isQuit = true;
            ReleaseAllPack();
        }

        public AssetBundle[] GetAb(string assetName)
        {

            string[] names = GetAbName(assetName);
            AssetBundle[] abs = new AssetBundle[2];
            abs[0] = m_Loader.LoadSync<AssetBundle>(names[0]);
            abs[1] = m_Loader.LoadSync<AssetBundle>(names[1]);
            return abs;
        }

        string[] GetAbName(string assetName)
        {
            string[] names = new string[2];
            AssetData data = AssetDataTable.Instance.GetAssetData(assetName);
            if (data != null)
            {
                names[0] = data.OwnerBundleName;
            }
            assetName += "@sprites";
             data = AssetDataTable.Instance.GetAssetData(assetName);
            names[1] = data.OwnerBundleName;
            return names;
        }

        /// <summary>
        /// 打开
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="FullName"></param>
        /// <param name="m_level"></param>
        /// <param name="m_data"></param>
        /// <param name="m_ui"></param>
        public AsynData OpenPanelAsyn<T>(string FullName,int m_level=0, IUIData m_data = null, Action<IFUIBehaviour> m_ui = null) where T : FGUIBehaviour,new()
        {
           
            string packName = GetABInfo(FullName).PackName;
            string comName = GetABInfo(FullName).ComName;
            // hasUI also registers the package on first use and, for an open panel, re-runs Init
            // and Show with the new data.
            IFUIBehaviour ui = hasUI(FullName, packName, m_data);
            var ab = new AsynData() { _CreateCallBack = m_ui, _FullName = FullName, _level = m_level, _Data = m_data };
            // An already open panel is handed to the callback at once and nothing is queued.
            if (ui != null)
            {
                m_ui?.InvokeGracefully(ui);
                return ab;
            }
            // The request is stored under a fresh AbName so that UICreateCallBack can match the
            // created object back to it.
            UIPackage.CreateObjectAsync(packName, comName, UICreateCallBack<T>);
            m_CallbackList.Add(new AbName(packName, comName), ab);
            return ab;
        }
        void UICreateCallBack<T>(GObject UI) where T : FGUIBehaviour, new()
        {
            AbName abName=null;
            foreach (var item in m_CallbackList)
            {
                // Matched on component name and owning package name; each object serves the first
                // matching request, and one already open is handed on in place of a second object.
                if (item.Key.ComName == UI.gameObjectName && item.Key.PackName== UI.packageItem.owner.name)
                {
                    abName = item.Key;
                    if (m_OpenGcList.ContainsKey(item.Value._FullName))
                    {
                        UI.Dispose();
                        item.Value._CreateCallBack.InvokeGracefully(m_OpenGcList[item.Value._FullName]);
                    }
                    else
                        item.Value._CreateCallBack.InvokeGracefully(CreateUI<T>(UI.asCom, item.Value._FullName, item.Value._level, item.Value._Data));
                    break;
                }
            }
            // Removed after the loop because changing a dictionary while enumerating it throws.
            if (abName != null)
            {
                m_CallbackList.Remove(abName);
            }

        }


        IFUIBehaviour hasUI(string FullName,string packName, IUIData uIData)
        {
            if (m_HasAddPack == null)
            {
                m_HasAddPack = new Dictionary<string, UIPackage>();
            }
            // Records the package per full name, so each distinct full name triggers its own GetAb
            // and AddPackage call.
            if (!m_HasAddPack.ContainsKey(FullName))
            {
                var abs = GetAb(packName);
                if (abs != null)
                {
                    m_HasAddPack.Add(FullName, UIPackage.AddPackage(abs[0], abs[1]));
                }
            }
            //已经加载过了的窗口
            if (m_OpenGcList.ContainsKey(FullName))
            {
                // Init runs InitUI, OnShow and RegisterUIEvent again with the new data, then Show
                // runs OnShow once more.
                m_OpenGcList[FullName].Init(uIData);
                m_OpenGcList[FullName].Show();

                return m_OpenGcList[FullName];
            }
            return null;
        }
        /// <summary>
        /// 加载FGUI包
        /// </summary>
        /// <param name="fullName"></param>
        public void LoadPack(string fullName)
        {
            if (!m_HasAddPack.ContainsKey(fullName))
            {
                string packName = GetABInfo(fullName).PackName;
                var abs = GetAb(packName);
                if (abs != null)
                {
                    m_HasAddPack.Add(fullName, UIPackage.AddPackage(abs[0], abs[1]));
                }
            }

        }
        /// <summary>
        /// 打开
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="FullName"></param>
        /// <param name="m_level"></param>
        /// <param name="uIData"></param>
        public IFUIBehaviour  OpenPanel<T>(string FullName, int m_level = 0, IUIData uIData = null) where T : FGUIBehaviour, new()
        {
            string packName = GetABInfo(FullName).PackName;
            string comName = GetABInfo(FullName).ComName;
            IFUIBehaviour ui = hasUI(FullName, packName, uIData);
            if (ui != null)
            {
                return ui;
            }
            // Synchronous path: the component is created now and registered through CreateUI.
            var view = UIPackage.CreateObject(packName, comName).asCom;
            return CreateUI<T>(view, FullName, m_level, uIData);

        }



        /// <summary>
        /// 打开一个新的UI界面
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="view"></param>
        /// <param name="FullName"></param>
        /// <param name="m_level"></param>
        /// <param name="uIData"></param>
        /// <returns></returns>
        IFUIBehaviour CreateUI<T>(GComponent view, string FullName,int m_level,IUIData uIData) where T : FGUIBehaviour, new()
        {
            // Adds the view to GRoot, then shifts it by half the root size and pins x to the
            // centre: with a 1080 by 1920 root, a view at (0, 0) ends at (540, 960).
            GRoot.inst.AddChild(view);
            view.position += new Vector3(GRoot.inst.width / 2, GRoot.inst.height / 2, 0);
            view.x = GRoot.inst.width / 2;
            T behaviour = FGUIBehaviour.Allocate<T>(view);
            behaviour.Init(uIData);
            // 加入记录
            m_LayerCtrList.Add(new MgrGcomponent { _FullName = FullName, _CurrentLevel = m_level, _view = view });
            // Only reached when no panel with this full name is open, so Add does not meet a
            // duplicate key.
            m_OpenGcList.Add(FullName, behaviour);
            if (m_LayerCtrList.Count > 1)
            {
                // Sorted ascending by level, and each view gets its list position as child index,
                // so higher levels sit above lower ones: levels 2, 0, 1 end as indices 0, 1, 2 for
                // levels 0, 1, 2.
                m_LayerCtrList.Sort(Compare);
            }
            for (int i = 0; i < m_LayerCtrList.Count; i++)
            {
                GRoot.inst.SetChildIndex(m_LayerCtrList[i]._view, i);
            }

           
            return behaviour;
        }

        #region 资源相关
        /// <summary>
        /// 这是获取FGUI包路径
        /// </summary>
        /// <param name="FullName">类的全名</param>
        /// <returns></returns>
        AbName GetABInfo(string FullName)
        {

            if (m_FullName4comandpack.ContainsKey(FullName))
            { return m_FullName4comandpack[FullName]; }
            else
            {
                //类名格式：包名_组件名
                string[] segments = FullName.Split(new char[] { '.' });
                // Uses the last dot-separated segment and splits it at the first underscore:
                // "Game.UI.Login_Main_Panel" gives package "Login" and component "Main_Panel";
                // without an underscore IndexOf returns -1 and Substring throws.
                string className = segments[segments.Length - 1];
                int index = className.IndexOf("_");
                string packName = className.Substring(0, index);
                string comName = className.Substring(index + 1, className.Length - index - 1);
                //增加查找
                m_FullName4comandpack.Add(FullName, new AbName { ComName = comName, PackName = packName });
                return m_FullName4comandpack[FullName];
            }



        }
        #endregion
        #region 比较排序

        int Sort(MgrGcomponent m1, MgrGcomponent m2)
        {
            return m1._CurrentLevel.CompareTo(m2._CurrentLevel);
        }
        /// <summary>
        /// Ascending by level: returns 1, 0 or -1 as left's level is above, equal to or below
        /// right's.
        /// </summary>
        int Compare(MgrGcomponent left, MgrGcomponent right)
        {
            if (left._CurrentLevel > right._CurrentLevel) return 1;
            if (left._CurrentLevel == right._CurrentLevel) return 0;
            return -1;
        }

        #endregion

        /// <summary>
        /// 关闭界面
        /// </summary>
        public void HidePanel(string FullName)
        {
            // Only hides; the panel stays in the open list and layer records, so the next open
            // re-inits and shows it.
            if (m_OpenGcList.ContainsKey(FullName))
            {
                m_OpenGcList[FullName].Hide();

            }

        }
        /// <summary>
        /// 销毁一个FGUI界面
        /// </summary>
        public void DestroyPanel(string FullName)
        {
            if (m_OpenGcList.ContainsKey(FullName))
            {

                // The layer record is found by view reference, since records added through
                // CreateUI hold the same GComponent.
                var record = m_LayerCtrList.Find(x => x._view == m_OpenGcList[FullName].m_Component);
                if (record != null)
                {
                    m_LayerCtrList.Remove(record);
                }
                // Dispose disposes the component and fires the closed callbacks, which return the
                // behaviour to its pool.
                m_OpenGcList[FullName].Dispose();
                m_OpenGcList.Remove(FullName);


            }
        }

        /// <summary>
        /// 卸载一个界面集
        /// </summary>
        public void ReleasePack(string FullName)
        {

            if (m_HasAddPack.ContainsKey(FullName))
            {
                AbName name;
                // The AbName exists only if GetABInfo ran for this full name, which every open and
                // LoadPack does.
                m_FullName4comandpack.TryGetValue(FullName, out name);

                if (name != null)
                {

                    // 1. 找出同一个包里的界面
                    // 2. 销毁这些界面
                    foreach (var kv in m_FullName4comandpack) {
                        if (kv.Value.PackName == name.PackName)
                        {
                            DestroyPanel(kv.Key);
                            if (kv.Key != FullName) m_HasAddPack.Remove(kv.Key);
                        }
                    }
                    // 3. 释放相关资源
                    string[] bundleNames = GetAbName(name.PackName);
                    foreach (string item in bundleNames)
                    {
                        m_Loader.ReleaseRes(item);
                        Log.I("卸载资源" + item);
                    }

                }
                else
                {
                    Log.I("没找到" + FullName);
                }

                UIPackage.RemovePackage(m_HasAddPack[FullName].name);
                m_HasAddPack.Remove(FullName);

            }
            else
            {
                Log.I("不存在UI" + FullName);

            }

        }
        /// <summary>
        /// 从层级记录中移除一个界面
        /// </summary>
        /// <param name="FullName"></param>
        public void RemoveUIinLayer(string FullName)
        {

            MgrGcomponent _data = null;
            // Keeps scanning, so the last matching record is the one removed; only one record
            // goes.
            foreach (var item in m_LayerCtrList)
            {
                if (item._FullName == FullName)
                {
                    _data = item;
                }
            }
            if (_data != null)
            {
                m_LayerCtrList.Remove(_data);
            }
        }
        /// <summary>
        /// 释放所有包
        /// </summary>
        public void ReleaseAllPack()
        {

            // Disposes every open panel before clearing the tables, then releases all bundles and
            // removes all FairyGUI packages.
            foreach (var item in m_OpenGcList)
            {
                item.Value.Dispose();
            }
            m_HasAddPack.Clear();
            m_OpenGcList.Clear();
            m_LayerCtrList.Clear();
             m_Loader.ReleaseAllRes();
            m_FullName4comandpack.Clear();
            UIPackage.RemoveAllPackages();

        }

         
        public void DestroyAllPanel()
        {
              // Disposes and forgets every open panel but keeps packages, bundles and cached names
              // loaded.
              m_OpenGcList.ForEach((x,y)=>
              {
                  y.Dispose();
              });
              m_OpenGcList.Clear();
              m_LayerCtrList.Clear();
        }
        /// <summary>
        /// Overrides the design size set when Instance created the manager; the default match mode
        /// here is MatchHeight.
        /// </summary>
        public void SetResolution(int width, int height, UIContentScaler.ScreenMatchMode m_Model = UIContentScaler.ScreenMatchMode.MatchHeight)
        {
            GRoot.inst.SetContentScaleFactor(width, height, m_Model);
        }

    }
    /// <summary>
    /// Static facade keyed by typeof(T).ToString(), the namespace-qualified type name, whose last
    /// segment GetABInfo splits into package and component names.
    /// </summary>
    public static class FUIMgr
    {
        public static void LoadPack<T>() where T : FGUIBehaviour
        {
            string FullName = typeof(T).ToString();

            FGUIManager.Instance.LoadPack(FullName);
        }
        public static T OpenPanel<T>(int m_level = 0, IUIData uIData = null) where T : FGUIBehaviour, new ()
        {
            string FullName = typeof(T).ToString();
            // as T yields null if the panel stored under this name has another behaviour type.
            return FGUIManager.Instance.OpenPanel<T>(FullName, m_level, uIData) as T;
        }
        public static FGUIManager.AsynData OpenPanelAsyn<T>(int m_level = 0, IUIData m_data = null, Action<IFUIBehaviour> m_Event = null) where T : FGUIBehaviour, new()
        {
            string FullName = typeof(T).ToString();
            return  FGUIManager.Instance.OpenPanelAsyn<T>(FullName, m_level, m_data, m_Event);
        }
        public static void ClosePanle<T>()
        {
            string FullName = typeof(T).ToString();
            FGUIManager.Instance.HidePanel(FullName);
        }
        public static void ReleasePack<T>()
        {
            string FullName = typeof(T).ToString();
            FGUIManager.Instance.ReleasePack(FullName);
        }
        public static void ReleaseAllPack()
        {
            FGUIManager.Instance.ReleaseAllPack();
        }
        public static void DestroyPanle<T>()
        {
            string FullName = typeof(T).ToString();
            FGUIManager.Instance.DestroyPanel(FullName);
        }

        public static void ClosePanle(string c)
        {
            FGUIManager.Instance.HidePanel(c);
        }
        public static void DestroyPanle(string c)
        {
            FGUIManager.Instance.DestroyPanel(c);
        }
        public static void DestroyAllPanle()
        {
            FGUIManager.Instance.DestroyAllPanel(); 
         }
        public static void SetResolution(int width, int height, UIContentScaler.ScreenMatchMode m_Model = UIContentScaler.ScreenMatchMode.MatchHeight)
        {
            FGUIManager.Instance.SetResolution(width, height, m_Model);
        }
    }

    [Serializable]
    public class MgrGcomponent
    {
        public string _FullName;
        public int _CurrentLevel;
        public GComponent _view;

    }
    /// <summary>
    /// Package and component name pair; without an equality override, dictionary keys compare by
    /// reference.
    /// </summary>
    public class AbName
    {
        public string PackName;
        public string ComName;
        public AbName()
        {

        }


        public AbName(string PackName, string ComName)
        {
            this.PackName = PackName;
            this.ComName = ComName;
        }
    }
}
