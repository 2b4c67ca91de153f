// Stands in for the small community XMLParser script (XMLParser, XMLNode, XMLNodeList) that
// AuctionData reads item descriptions with. Parse gives a node above the document element; a
// node keeps its attributes under "@name", its text under "_text" and its child elements in lists
// by element name.
using System.Collections;
using System.Xml;

public class XMLNodeList : ArrayList
{
}

public class XMLNode : Hashtable
{
    /// <summary>The elements named name directly under this node, or null when there is none.</summary>
    public XMLNodeList GetNodeList(string name)
    {
        return this[name] as XMLNodeList;
    }

    /// <summary>"@attr" gives an attribute, "_text" the text; null when absent.</summary>
    public string GetValue(string name)
    {
        return this[name] as string;
    }
}

public class XMLParser
{
    /// <summary>The parsed text, or null when it is not well-formed XML.</summary>
    public XMLNode Parse(string content)
    {
        XmlDocument doc = new XmlDocument();
        try
        {
            doc.LoadXml(content);
        }
        catch (XmlException)
        {
            return null;
        }
        XMLNode root = new XMLNode();
        Add(root, doc.DocumentElement);
        return root;
    }

    static void Add(XMLNode parent, XmlElement element)
    {
        XMLNode node = new XMLNode();
        node["_name"] = element.Name;
        foreach (XmlAttribute attribute in element.Attributes)
        {
            node["@" + attribute.Name] = attribute.Value;
        }
        foreach (XmlNode child in element.ChildNodes)
        {
            XmlElement childElement = child as XmlElement;
            if (childElement != null)
            {
                Add(node, childElement);
            }
            else if (child.NodeType == XmlNodeType.Text || child.NodeType == XmlNodeType.CDATA)
            {
                node["_text"] = (node.GetValue("_text") ?? string.Empty) + child.Value;
            }
        }
        XMLNodeList list = parent.GetNodeList(element.Name);
        if (list == null)
        {
            list = new XMLNodeList();
            parent[element.Name] = list;
        }
        list.Add(node);
    }
}
