/*
 * Panel data for a banner picture: its URL, a size, an owner and an action to run.
 */
using QFramework;
using TalriRel.DataDefine;
using System;

namespace QFramework {
	public class Common_BannerPictrueData : IUIData
	{
		public string BannerUrl;
		public int Size;
		public Owner DataOwner;
		public Action ItemAction;
	}
}
