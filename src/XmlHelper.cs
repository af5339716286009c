/*
 * Static helpers append child elements and attributes to an XmlElement, test whether a string
 * holds anything other than spaces, and escape markup characters. The node helpers take the
 * document from the parent, so new nodes always belong to the parent's document. AddAttribute uses
 * HasData to skip blank values unless AllowEmpty is set.
 */
using System.Xml;
using System.Text;
using Microsoft.WindowsCE.Forms;
using System.Windows.Forms;

namespace TimeTrackMobile
{
	/// <summary>
	/// Helper functions to create and save XML Nodes
	/// </summary>
	internal class XmlHelper
	{
        internal static XmlElement AddElement(XmlElement Parent, string Name, string Value)
        {
            XmlElement Element;

            XmlDocument Doc = Parent.OwnerDocument;

            Element = Doc.CreateElement(Name);
            Parent.AppendChild(Element);
            
            // A null value leaves the element empty with no text node, while an empty string still
            // adds an empty text node.
            if (Value != null)
            {
                XmlText Text = Doc.CreateTextNode(Value);
                Element.AppendChild(Text);
            }
            return Element;
        }

        internal static XmlAttribute AddAttribute(XmlElement Parent, string Name, string Value, bool AllowEmpty)
        {
            // Only the space character counts as blank, so "  " is skipped unless AllowEmpty is
            // true, but a tab is kept as data.
            if (HasData(Value) || AllowEmpty)
            {
                XmlDocument Doc = Parent.OwnerDocument;

                XmlAttribute Attrib = Doc.CreateAttribute(Name);
                // With AllowEmpty set, a null value is written as an empty attribute value.
                Attrib.Value = (Value != null ? Value : string.Empty);
                Parent.Attributes.Append(Attrib);
            }
            return null;
        }

        internal static string GetAttributeValue(XmlAttribute xmlAttrib)
        {
            // A missing attribute reads as an empty string, so absent and empty values look the
            // same to callers.
            return (xmlAttrib != null ? xmlAttrib.Value : string.Empty);
        }

        internal static bool HasData(string text)
        {
            // Null and "" both return false, because the loop never runs on an empty string; " a"
            // returns true at its second character.
            bool validStr = (text != null);
            if (validStr)
            {
                validStr = false;
                int cnt = text.Length;
                for (int i = 0; i < cnt; i++)
                {
                    if (text[i] != ' ')
                    {
                        validStr = true;
                        break;
                    }
                }
            }
            return validStr;
        }

        internal static string HtmlEncode(string InStr, StringBuilder HtmlEncStr)
        {
            // The builder is cleared first so one instance can be reused across calls; its
            // previous contents are lost.
            HtmlEncStr.Length = 0;
            int Len = InStr.Length;
            
            for (int i = 0; i < Len; i++)
            {
                char c = InStr[i];

                switch (c)
                {
                    case '<':
                        HtmlEncStr.Append("&lt;");
                        break;
                    case '>':
                        HtmlEncStr.Append("&gt;");
                        break;
                    case '\'':
                        HtmlEncStr.Append("&apos;");
                        break;
                    // The ampersand is replaced per character, so already encoded text like "&lt;"
                    // becomes "&amp;lt;".
                    case '&':
                        HtmlEncStr.Append("&amp;");
                        break;
                    case '\"':
                        HtmlEncStr.Append("&quot;");
                        break;
                    // All other characters pass through unchanged, so "a<b" becomes "a&lt;b".
                    default:
                        HtmlEncStr.Append(c);
                        break;
                }
            }

            return HtmlEncStr.ToString();
        }
    }
}
