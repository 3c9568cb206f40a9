/*
 * Plain account record that MirageLoginResponse fills by mapping a JSON body with LitJson.
 */
namespace EvteRio {
    public class AccountInfo {
        public string userId;
        public string nickName;
        public string imgUrl;
        public string deviceId;
        public string createTime;
    }
}
