// Stands in for TinyBinaryXml, the reader of the game's config tables (TbXml, TbXmlNode, ...).
// The tables ship as XML text, so Load reads XML text: a row is an element, its values are the
// element's attributes. Written from the callers in src/: TbXml.Load, docNode, tbXml.nodeTemplates,
// GetNodes("a/b"), GetKeyList and the Get*Value getters (a missing or unreadable value gives the
// default). The files name the loaded document TbXml, TbXmlDoc or TbXmlDocument and its document
// node TbXmlNode or TbXmlDocNode; each of those names is a type here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace TinyBinaryXml
{
    /// <summary>An element name met in the document, in order of first appearance.</summary>
    public class TbXmlNodeTemplate
    {
        public string name;
    }

    /// <summary>A loaded document. Load returns it under the most derived of its names.</summary>
    public class TbXml
    {
        public List<TbXmlNodeTemplate> nodeTemplates = new List<TbXmlNodeTemplate>();
        TbXmlDocNode mDocNode;

        public TbXmlDocNode docNode
        {
            get { return mDocNode; }
        }

        public static TbXmlDocument Load(byte[] bytes)
        {
            XmlDocument xml = new XmlDocument();
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                xml.Load(stream);
            }
            TbXmlDocument doc = new TbXmlDocument();
            doc.mDocNode = new TbXmlDocNode(doc, xml);
            HashSet<string> seen = new HashSet<string>();
            doc.AddTemplates(xml.DocumentElement, seen);
            return doc;
        }

        void AddTemplates(XmlElement element, HashSet<string> seen)
        {
            if (element == null)
            {
                return;
            }
            if (seen.Add(element.Name))
            {
                nodeTemplates.Add(new TbXmlNodeTemplate { name = element.Name });
            }
            foreach (XmlNode child in element.ChildNodes)
            {
                AddTemplates(child as XmlElement, seen);
            }
        }

        /// <summary>Files that take the document as a node get its document node.</summary>
        public static implicit operator TbXmlNode(TbXml doc)
        {
            return doc == null ? null : doc.docNode;
        }
    }

    public class TbXmlDoc : TbXml
    {
    }

    public class TbXmlDocument : TbXmlDoc
    {
    }

    /// <summary>An element (or the document itself) with its attributes as values.</summary>
    public class TbXmlNode
    {
        readonly XmlNode mNode;
        readonly TbXml mDoc;

        internal TbXmlNode(TbXml doc, XmlNode node)
        {
            mDoc = doc;
            mNode = node;
        }

        public TbXml tbXml
        {
            get { return mDoc; }
        }

        public TbXmlDocNode docNode
        {
            get { return mDoc.docNode; }
        }

        /// <summary>The elements at a path of element names below this node ("table/row").</summary>
        public List<TbXmlNode> GetNodes(string path)
        {
            List<XmlNode> level = new List<XmlNode> { mNode };
            foreach (string name in path.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                List<XmlNode> next = new List<XmlNode>();
                foreach (XmlNode parent in level)
                {
                    foreach (XmlNode child in parent.ChildNodes)
                    {
                        if (child.NodeType == XmlNodeType.Element && child.Name == name)
                        {
                            next.Add(child);
                        }
                    }
                }
                level = next;
            }
            List<TbXmlNode> result = new List<TbXmlNode>(level.Count);
            foreach (XmlNode node in level)
            {
                result.Add(new TbXmlNode(mDoc, node));
            }
            return result;
        }

        /// <summary>The names of this node's values, in document order.</summary>
        public List<string> GetKeyList()
        {
            List<string> keys = new List<string>();
            if (mNode.Attributes != null)
            {
                foreach (XmlAttribute attribute in mNode.Attributes)
                {
                    keys.Add(attribute.Name);
                }
            }
            return keys;
        }

        string Raw(string name)
        {
            if (mNode.Attributes == null)
            {
                return null;
            }
            XmlAttribute attribute = mNode.Attributes[name];
            return attribute == null ? null : attribute.Value;
        }

        public string GetStringValue(string name)
        {
            return GetStringValue(name, string.Empty);
        }

        public string GetStringValue(string name, string defaultValue)
        {
            string raw = Raw(name);
            return raw ?? defaultValue;
        }

        public int GetIntValue(string name)
        {
            return GetIntValue(name, 0);
        }

        public int GetIntValue(string name, int defaultValue)
        {
            int value;
            return int.TryParse(Raw(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public long GetLongValue(string name)
        {
            return GetLongValue(name, 0L);
        }

        public long GetLongValue(string name, long defaultValue)
        {
            long value;
            return long.TryParse(Raw(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public short GetShortValue(string name)
        {
            return GetShortValue(name, 0);
        }

        public short GetShortValue(string name, short defaultValue)
        {
            short value;
            return short.TryParse(Raw(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public ushort GetUShortValue(string name)
        {
            return GetUShortValue(name, 0);
        }

        public ushort GetUShortValue(string name, ushort defaultValue)
        {
            ushort value;
            return ushort.TryParse(Raw(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public byte GetByteValue(string name)
        {
            return GetByteValue(name, 0);
        }

        public byte GetByteValue(string name, byte defaultValue)
        {
            byte value;
            return byte.TryParse(Raw(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public float GetFloatValue(string name)
        {
            return GetFloatValue(name, 0f);
        }

        public float GetFloatValue(string name, float defaultValue)
        {
            float value;
            return float.TryParse(Raw(name), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public double GetDoubleValue(string name)
        {
            return GetDoubleValue(name, 0.0);
        }

        public double GetDoubleValue(string name, double defaultValue)
        {
            double value;
            return double.TryParse(Raw(name), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        /// <summary>"1" or "true" (any case) is true, "0" or "false" is false.</summary>
        public bool GetBooleanValue(string name)
        {
            return GetBooleanValue(name, false);
        }

        public bool GetBooleanValue(string name, bool defaultValue)
        {
            string raw = Raw(name);
            if (raw == null)
            {
                return defaultValue;
            }
            raw = raw.Trim();
            if (raw == "1" || string.Equals(raw, "true", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            if (raw == "0" || string.Equals(raw, "false", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            return defaultValue;
        }
    }

    /// <summary>The document's own node: its children are the root element.</summary>
    public class TbXmlDocNode : TbXmlNode
    {
        internal TbXmlDocNode(TbXml doc, XmlNode node) : base(doc, node)
        {
        }
    }
}
