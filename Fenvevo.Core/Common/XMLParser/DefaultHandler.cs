using System.Xml;

namespace Fenvevo.Core.Common.XMLParser
{
    /// <summary>
    /// Callbacks of a forward-only XML read: the model tables' handlers override the ones they need.
    /// </summary>
    public class DefaultHandler
    {
        public virtual void StartElement(XmlTextReader reader) { }
        public virtual void EndElement(XmlTextReader reader) { }
        public virtual void Characters(string s) { }
    }
}
