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
            FUIMgr.ClosePanle<Common_uninstall>();
            Assert.False(view.displayObject.gameObject.activeSelf);
            Assert.Same(panel, FUIMgr.OpenPanel<Common_uninstall>());
            Assert.True(view.displayObject.gameObject.activeSelf);
            FUIMgr.DestroyPanle<Common_uninstall>();
            Assert.NotSame(view, FUIMgr.OpenPanel<Common_uninstall>().m_Component);
            FUIMgr.DestroyPanle<Common_uninstall>();
        }

        [Fact]
        public void AListItemBackFromThePoolKeepsItsBehaviour()
        {
            var list = UIPackage.CreateObject("Discovery", "Main").asCom.GetChild("list_AppItem").asList;
            var card = list.AddItembyUrl<Common_AppCard>();
            var item = card.m_Component;
            list.RemoveChildrenToPool();
            Assert.Equal(0, list.numChildren);
            Assert.Same(card, list.AddItembyUrl<Common_AppCard>());
            Assert.Same(item, card.m_Component);
        }
    }
}
