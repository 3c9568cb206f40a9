/*
 * Checks FUIMgr's panel handling in process: which package and component a panel class loads,
 * layer order, closing versus destroying, merged async opens, package release and list items taken
 * back from the pool. The constructor runs before every test, so ResMgr and the Common and
 * Discovery packages are ready in each.
 */
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using QFramework;
using Xunit;

namespace Tests
{
    [Collection("engine")]
    public class PanelTests
    {
        public PanelTests()
        {
            ResMgr.Init();
            FUIMgr.LoadPack<Common_AppCard>();
            FUIMgr.LoadPack<Discovery_Main>();
        }

        [Fact]
        public void APanelComesFromThePackageAndComponentOfItsClassNameAndLevelsOrderIt()
        {
            // HomePage_Top_info maps to package HomePage and component Top_info, the class name
            // split at its first underscore. It opens first yet must sit above the Panel-layer
            // shell, so the POP layer, not the order of opening, decides child order.
            var top = FUIMgr.OpenPanel<HomePage_Top_info>(FGUILayer.POP);
            var shell = FUIMgr.OpenPanel<HomePage_Main_Home>((int)QPanelLayerType.Panel);
            Assert.Equal("HomePage", top.m_Component.packageItem.owner.name);
            Assert.Equal("Top_info", top.m_Component.gameObjectName);
            Assert.True(GRoot.inst.GetChildIndex(shell.m_Component) < GRoot.inst.GetChildIndex(top.m_Component));
            FUIMgr.DestroyPanle<HomePage_Top_info>();
            FUIMgr.DestroyPanle<HomePage_Main_Home>();
        }

        [Fact]
        public void AHiddenPanelReopensAsItWasAndADestroyedOneIsMadeAgain()
        {
            var panel = FUIMgr.OpenPanel<Common_uninstall>();
            var view = panel.m_Component;
            // Closing only hides the view: the next OpenPanel returns the same panel object and
            // shows it again. After DestroyPanle, the next open builds a new component.
            FUIMgr.ClosePanle<Common_uninstall>();
            Assert.False(view.displayObject.gameObject.activeSelf);
            Assert.Same(panel, FUIMgr.OpenPanel<Common_uninstall>());
            Assert.True(view.displayObject.gameObject.activeSelf);
            FUIMgr.DestroyPanle<Common_uninstall>();
            var again = FUIMgr.OpenPanel<Common_uninstall>();
            Assert.NotSame(view, again.m_Component);
            // The old view's destroy at the frame's end leaves the panel made again in its frame.
            UnityEngine.PlayerLoop.Frame();
            Assert.NotNull(again.m_Component);
            FUIMgr.DestroyPanle<Common_uninstall>();
        }

        [Fact]
        public void AsyncOpensOfOnePanelAllGetThatPanel()
        {
            var got = new List<IFUIBehaviour>();
            // Both async opens start before the panel exists, and each callback must get the one
            // panel. A third open, made after loading, is answered within one frame.
            FUIMgr.OpenPanelAsyn<Common_uninstall>(0, null, got.Add);
            FUIMgr.OpenPanelAsyn<Common_uninstall>(0, null, got.Add);
            Engine.Pump(() => got.Count == 2);
            FUIMgr.OpenPanelAsyn<Common_uninstall>(0, null, got.Add);
            UnityEngine.PlayerLoop.Frame();
            Assert.Equal(3, got.Count);
            Assert.All(got, panel => Assert.Same(got[0], panel));
            // Only one child of GRoot is named uninstall, so the three opens built a single view.
            Assert.Equal(1, Enumerable.Range(0, GRoot.inst.numChildren).Count(i => GRoot.inst.GetChildAt(i).gameObjectName == "uninstall"));
            FUIMgr.DestroyPanle<Common_uninstall>();
        }

        [Fact]
        public void ReleasingAPackageThroughOnePanelLetsItsOthersLoadItAgain()
        {
            // Common_uninstall and Common_AppCard share the Common package. After it is released
            // through one, loading it through the other must make Common's components creatable
            // again.
            FUIMgr.OpenPanel<Common_uninstall>();
            FUIMgr.ReleasePack<Common_uninstall>();
            FUIMgr.LoadPack<Common_AppCard>();
            Assert.NotNull(UIPackage.CreateObject("Common", "AppCard"));
        }

        [Fact]
        public void AGameRowShowsItsPlayCaption()
        {
            FUIMgr.LoadPack<MyPage_Main>();
            var row = FGUIBehaviour.Allocate<MyPage_Item_App>(UIPackage.CreateObject("MyPage", "Item_App").asCom);
            row.Init(null);
            row.RefreshView(new MyPage_AppItemData { AppName = "A" });
            // Only AppName is set, so the play caption must equal BtnGetCaption for an empty
            // string and 0.
            Assert.Equal(TalriRel.Uitl.Uitl.BtnGetCaption("", 0), row.m_Component.GetChild("BtnPlay").asCom.GetChild("n6").text);
        }

        [Fact]
        public void AListItemBackFromThePoolKeepsItsBehaviour()
        {
            var list = UIPackage.CreateObject("Discovery", "Main").asCom.GetChild("list_AppItem").asList;
            var card = list.AddItembyUrl<Common_AppCard>();
            var item = card.m_Component;
            // After the item goes back to the pool, adding by URL again must hand back the same
            // behaviour, still bound to the same component.
            list.RemoveChildrenToPool();
            Assert.Equal(0, list.numChildren);
            Assert.Same(card, list.AddItembyUrl<Common_AppCard>());
            Assert.Same(item, card.m_Component);
        }
    }
}
