/*
 * On HTTP 200 parses the XML body into a TicketInfo, reading each field from the first element
 * with that tag anywhere in the document, so absent tags become empty strings. Any other status
 * leaves ticketInfo null, so callers must check isSuccess before reading it. Malformed XML throws
 * XmlException out of the constructor.
 */
using BestHTTP;
using System.Xml;

namespace EvteRio {
    public class EvritraLoginResponse : USSResponse {
        public TicketInfo ticketInfo;

        public EvritraLoginResponse(HTTPResponse httpResponse) : base(httpResponse) {
            if (httpCode == 200) {
                ticketInfo = new TicketInfo();

                XmlDocument doc = new XmlDocument();
                // Turns off resolving external resources such as DTDs while the body loads.
                doc.XmlResolver = null;
                doc.LoadXml(httpResponse.DataAsText);
                XmlElement root = doc.DocumentElement;

                ticketInfo.Realm = XmlUtil.GetFromXml(root, "Realm");
                ticketInfo.Name = XmlUtil.GetFromXml(root, "Name");
                ticketInfo.Value = XmlUtil.GetFromXml(root, "Value");
                ticketInfo.TTL = XmlUtil.GetFromXml(root, "TTL");
                ticketInfo.Userid = XmlUtil.GetFromXml(root, "Userid");
                ticketInfo.PrimaryName = XmlUtil.GetFromXml(root, "PrimaryName");
                ticketInfo.Username = XmlUtil.GetFromXml(root, "Username");
                ticketInfo.Location = XmlUtil.GetFromXml(root, "Location");
            }
        }
    }
}
