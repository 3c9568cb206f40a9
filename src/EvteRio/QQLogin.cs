/*
 * Plain data holder for a third-party login result: return code, openid, tokens and expiry values.
 */
namespace EvteRio{    
	public class QQLogin    
	{
		public int ret;        
		public string openid;        
		public string access_token;        
		public string pay_token;        
		public int expires_in;        
		public long expires_time;    
	}
}
