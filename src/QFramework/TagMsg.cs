/*
 * Pooled message carrying a current tag, banner URL and app ID; Recycle2Cache returns it to its
 * SafeObjectPool for reuse.
 */
using UnityEngine;
namespace QFramework { 
public class TagMsg: QMsg {

        private string currenttag;

        public  string CurrentBannerUrl;
        public  string CurrentAppId;

		public string CurrentTag
        {
            get => currenttag;
            set => currenttag = value;
        }
        public override void Recycle2Cache()
        {
            SafeObjectPool<TagMsg>.Instance.Recycle(this);
        }
	}
}
