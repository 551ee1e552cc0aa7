/*
 * Walks an XML file with a forward-only reader and turns its nodes into handler callbacks in
 * document order: element starts, element ends and text. Paths written with backslashes are
 * converted to the platform separator. Relative paths are resolved against the application's base
 * folder, not the current directory.
 */
using System;
using System.IO;
using System.Xml;

namespace Fenvevo.Core.Common.XMLParser
{
    /// <summary>
    /// Reads an XML file from start to end and hands each element start, element end and text to
    /// a DefaultHandler. Backslash paths and paths relative to the program's folder are accepted.
    /// </summary>
    public class CreateParser
    {
        private readonly DefaultHandler handler;

        public CreateParser(DefaultHandler handler)
        {
            this.handler = handler;
        }

        public void Parse(string fileName)
        {
            string path = fileName.Replace('\\', Path.DirectorySeparatorChar);
            if (!Path.IsPathRooted(path))
            {
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            }
            using (XmlTextReader reader = new XmlTextReader(path))
            {
                // With no resolver and DTDs ignored, external entities and DTD files are not
                // fetched while reading.
                reader.XmlResolver = null;
                reader.DtdProcessing = DtdProcessing.Ignore;
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // IsEmptyElement is read before the handler gets the reader, so the
                            // value belongs to this element whatever the handler does with the
                            // reader. A self-closing element produces no EndElement node, so its
                            // end is raised here to keep starts and ends paired.
                            bool empty = reader.IsEmptyElement;
                            handler.StartElement(reader);
                            if (empty)
                            {
                                handler.EndElement(reader);
                            }
                            break;
                        case XmlNodeType.EndElement:
                            handler.EndElement(reader);
                            break;
                        // CDATA sections reach the handler the same way as text. Whitespace nodes
                        // have their own node types and are not passed on.
                        case XmlNodeType.Text:
                        case XmlNodeType.CDATA:
                            handler.Characters(reader.Value);
                            break;
                    }
                }
            }
        }
    }
}
