/*
 * Keeps a list of entry elements in an XML file, each entry holding one to three text-bearing
 * child elements whose names come from ResourceStrings.DecodeString. Every method loads the whole
 * file into a fresh XmlDocument, works on it in memory and, when it changes anything, saves the
 * whole document back to the same path, so calls share no state between them. The add methods
 * build an entry node and append it under the document element. The remove and update methods find
 * entries by XPath and match selected nodes against a given string. The two read methods catch
 * every exception and report a negative result.
 */
using System;
using System.Linq;
using System.Xml;
using System.IO;

public sealed class XmlHelper
{
    ///This class contains function used for reading and writing xml files.

    // Function to write data in xml file.
    public static void AddEntry(string xmlFilePath, string value)
    {
        XmlDocument doc = new XmlDocument();
        if (!File.Exists(xmlFilePath))
        {
            File.Create(xmlFilePath).Close();
        }
        doc.Load(xmlFilePath);

        XmlElement newElement = doc.CreateElement(ResourceStrings.DecodeString(-985640524));
        XmlText innerTxt = doc.CreateTextNode(value);

        // CreateNode parses the first decoded string as the node type and uses the second as the
        // node's name, with an empty namespace.
        XmlNode node = doc.CreateNode(ResourceStrings.DecodeString(-985640538), ResourceStrings.DecodeString(-985640624), String.Empty);
        node.AppendChild(newElement);
        // LastChild is the element appended just above, so the text lands inside it; swapping
        // these two calls would put the text in the wrong place.
        node.LastChild.AppendChild(innerTxt);

        XmlElement oRoot = doc.DocumentElement;

        // The entry becomes the last child of the root; a document without a root element leaves
        // oRoot null and this call throws.
        oRoot.AppendChild(node);
        doc.Save(xmlFilePath);
    }

    //Function writes data in XML file.
    public static void AddEntryWithValue(string xmlFilePath, string value, string parentValue)
    {
        XmlDocument doc = new XmlDocument();
        // Unlike AddEntry, the file must already exist here; a missing file makes Load throw.
        doc.Load(xmlFilePath);

        XmlElement newParentElement = doc.CreateElement(ResourceStrings.DecodeString(-985640611));
        XmlText parentTxt = doc.CreateTextNode(value);

        XmlElement newChildElement = doc.CreateElement(ResourceStrings.DecodeString(-985640524));
        XmlText innerTxt = doc.CreateTextNode(parentValue);

        // The child order is fixed: value goes into the first element and parentValue into the
        // second, whatever the parameter names suggest.
        XmlNode node = doc.CreateNode(ResourceStrings.DecodeString(-985640538), ResourceStrings.DecodeString(-985640624), String.Empty);
        node.AppendChild(newParentElement);
        node.LastChild.AppendChild(parentTxt);
        node.AppendChild(newChildElement);
        node.LastChild.AppendChild(innerTxt);

        XmlElement oRoot = doc.DocumentElement;

        oRoot.AppendChild(node);
        doc.Save(xmlFilePath);
    }

    // Function write data in XML file.
    public void AddEntryWithTwoValues(string xmlFilePath, string value, string grandParentValue, string parentValue)
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(xmlFilePath);

        XmlElement newGrandParentElement = doc.CreateElement(ResourceStrings.DecodeString(-985640626));
        XmlText grandParentTxt = doc.CreateTextNode(value);

        XmlElement newParentElement = doc.CreateElement(ResourceStrings.DecodeString(-985640611));
        XmlText parentTxt = doc.CreateTextNode(grandParentValue);

        XmlElement newChildElement = doc.CreateElement(ResourceStrings.DecodeString(-985640524));
        XmlText innerTxt = doc.CreateTextNode(parentValue);

        // Children are appended in order (value, then grandParentValue, then parentValue), and
        // each text is placed through LastChild right after its element.
        XmlNode node = doc.CreateNode(ResourceStrings.DecodeString(-985640538), ResourceStrings.DecodeString(-985640624), String.Empty);
        node.AppendChild(newGrandParentElement);
        node.LastChild.AppendChild(grandParentTxt);
        node.AppendChild(newParentElement);
        node.LastChild.AppendChild(parentTxt);
        node.AppendChild(newChildElement);
        node.LastChild.AppendChild(innerTxt);

        XmlElement oRoot = doc.DocumentElement;

        oRoot.AppendChild(node);
        doc.Save(xmlFilePath);
    }

    // Function to delete Element..
    public void RemoveEntries(string xmlFilePath, string deleteElementVal)
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(xmlFilePath);
        XmlNodeList nodeList = doc.SelectNodes(ResourceStrings.DecodeString(-985640577));
        if (nodeList != null)
        {
            // The matches are copied first, so removing one does not skip the next.
            foreach (XmlNode node in nodeList.Cast<XmlNode>().ToList())
            {
                // InnerXml is compared rather than InnerText, so a stored value containing &
                // appears escaped as &amp; and must be passed in that form to match.
                if (node.InnerXml == deleteElementVal)
                {
                    // The whole entry, which is the matched node's parent, is removed from its own
                    // parent, and every match is removed, not just the first.
                    node.ParentNode.ParentNode.RemoveChild(node.ParentNode);
                }
            }
        }

        // The file is saved even when nothing matched.
        doc.Save(xmlFilePath);
    }

    ///Function to read user data from xml file...
    public static int GetEntryFlag(string xmlFilePath)
    {
        int returnValue = 0;
        try
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlFilePath);

            XmlNodeList nodeList = doc.SelectNodes(ResourceStrings.DecodeString(-985640594));

            // Only the first selected node is checked. An empty list makes nodeList[0] null, and
            // that exception, like a missing file or child, ends in the catch and returns 0.
            if (nodeList != null && String.Empty != nodeList[0].SelectSingleNode(ResourceStrings.DecodeString(-985640524)).InnerText)
            {
                returnValue = 1;
            }
        }
        catch (Exception)
        {
            returnValue = 0;
            return returnValue;
        }


        return returnValue;
    }

    ///Function to read node present or not...
    public static bool ContainsEntry(string xmlFilePath, string elementVal)
    {
        bool isExist = false;
        try
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlFilePath);

            XmlNodeList nodeList = doc.SelectNodes(ResourceStrings.DecodeString(-985640594));

            // Any stops at the first match; a node visited before it that lacks the child throws,
            // and the catch turns that into false.
            if (nodeList != null && nodeList.Cast<XmlNode>().Any(node => elementVal == node.SelectSingleNode(ResourceStrings.DecodeString(-985640524)).InnerText))
            {
                isExist = true;
            }
        }
        catch (Exception)
        {
            isExist = false;
            return isExist;
        }

        return isExist;
    }

    // Function to update xml data file.
    public void UpdateEntry(string xmlFilePath, string attribName, string value)
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(xmlFilePath);

        XmlNodeList nodeList = doc.SelectNodes(ResourceStrings.DecodeString(-985640594));
        if (nodeList != null)
        {
            foreach (XmlNode node in nodeList)
            {
                // Every entry whose child text equals attribName is updated, and an exception from
                // a missing child is not caught here.
                if (node.SelectSingleNode(ResourceStrings.DecodeString(-985640626)).InnerText == attribName)
                {
                    node.SelectSingleNode(ResourceStrings.DecodeString(-985640524)).InnerText = value;
                }
            }
        }

        doc.Save(xmlFilePath);
    }
}
