/*
 * Declares a singleton component holding a tag list and a list of app descriptions, each with a
 * name, size, type, developer and icon path.
 */
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using QFramework;
using UnityEngine.UI;
using System;

namespace TalriRel.Test
{
    /// <summary>
    /// Marked serializable so Unity can store entries inside the m_Appinfo list.
    /// </summary>
    [Serializable]
    public class AppInfo
    {
        //AR、VR、AI、Vision、Audio
        public string AppName;
        public string AppSize;
        public string AppGameType;
        public string developer;
        public string IconPath;
    }

    public class TestData : QMonoSingleton<TestData>
    {
        public List<string> m_TagList;

        public List<AppInfo> m_Appinfo;
    }
}
