/*
 * Plain data holder for the ticket fields EvritraLoginResponse reads from an XML reply; each field
 * is empty when its tag is missing.
 */
namespace EvteRio {
    public class TicketInfo {
        public string Realm;
        public string Name;
        public string Value;
        public string TTL;
        public string Userid;
        public string PrimaryName;
        public string Username;
        public string Location;
    }
}
