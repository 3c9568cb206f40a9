/*
 * Reads the text of the first element with a given tag anywhere below an element, returning an
 * empty string when no such tag exists.
 */
using System.Xml;

namespace EvteRio {
    public class XmlUtil {
        public static string GetFromXml(XmlElement element, string name) {
            XmlNodeList nodeList = element.GetElementsByTagName(name);
            if (nodeList.Count > 0) {
                string data = nodeList[0].InnerText;
                if (data != null)
                    return data;
            }
            return string.Empty;
        }
    }
}
