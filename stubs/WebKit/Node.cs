// Stand-in for the browser engine that Mono's WebBrowser lacks on Debian: it fetches pages and
// reads elements by id, with no script and no drawing. A Node is either a fetched document
// (its url and HTML) or an element found in one by id (its inner HTML), whose InnerText is that
// HTML with tags stripped, entities decoded and ends trimmed. Every other member does nothing.
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    internal class Node : IDocument, IElement
    {
        private readonly string url;
        private readonly string html;

        public Node(string url, string html)
        {
            this.url = url;
            this.html = html;
        }

        public string Url => url;

        public string InnerText
        {
            get => WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", string.Empty)).Trim();
            // Setting the text is ignored in this stub; in a browser DOM it replaces the element's
            // contents.
            set { }
        }

        // The first start tag whose id attribute is exactly id, up to its matching end tag; an
        // element with no end tag (or a self-closing one) has no text.
        public IElement GetElementById(string id)
        {
            string value = Regex.Escape(id);
            Match start = Regex.Match(html, @"<([A-Za-z][\w:-]*)[^>]*?\s(?i:id)\s*=\s*(?:""" + value
                + @"""|'" + value + "'|" + value + @"(?=[\s/>]))[^>]*>");
            if (!start.Success)
                return null;
            int begin = start.Index + start.Length;
            int depth = start.Value.EndsWith("/>") ? 0 : 1;
            // Tags inside comments or script text also count toward the depth here, unlike a
            // browser's parser, which reads those as text.
            var tags = new Regex("</?" + Regex.Escape(start.Groups[1].Value) + @"\b[^>]*>", RegexOptions.IgnoreCase);
            for (Match tag = tags.Match(html, begin); depth > 0 && tag.Success; tag = tag.NextMatch())
            {
                depth += tag.Value[1] == '/' ? -1 : tag.Value.EndsWith("/>") ? 0 : 1;
                if (depth == 0)
                    return new Node(null, html.Substring(begin, tag.Index - begin));
            }
            return new Node(null, string.Empty);
        }

        public IAttributeCollection Attributes => null;
        public INodeList ChildNodes => null;
        public INode FirstChild => null;
        public INode LastChild => null;
        public string LocalName => null;
        public INode Next => null;
        public IDocument Owner => null;
        public INode Parent => null;
        public INode Previous => null;
        /// <summary>
        /// Every node reports type 0 here, which no DOM node has; the DOM standard gives 1 for an
        /// element and 9 for a document.
        /// </summary>
        public NodeType Type => 0;
        public string Value { get => null; set { } }
        public IntPtr AccessibleObject => IntPtr.Zero;
        public INode InsertBefore(INode child, INode reference) => null;
        public INode ReplaceChild(INode child, INode old) => null;
        public INode RemoveChild(INode child) => null;
        public INode AppendChild(INode child) => null;
        public void FireEvent(string name) { }
        public void AttachEventHandler(string name, EventHandler handler) { }
        public void DetachEventHandler(string name, EventHandler handler) { }
        public void AttachEventHandler(string name, Delegate handler) { }
        public void DetachEventHandler(string name, Delegate handler) { }

        public IElement Active => null;
        public string ActiveLinkColor { get => null; set { } }
        public IElementCollection Anchors => null;
        public IElementCollection Applets => null;
        public string Background { get => null; set { } }
        public string BackColor { get => null; set { } }
        public IElement Body => null;
        public string Charset { get => null; set { } }
        public string Cookie { get => null; set { } }
        public IElement DocumentElement => null;
        public IDocumentType DocType => null;
        public string Domain => null;
        public string ForeColor { get => null; set { } }
        public IElementCollection Forms => null;
        public IElementCollection Images => null;
        public IDOMImplementation Implementation => null;
        public string LinkColor { get => null; set { } }
        public IElementCollection Links => null;
        public IStylesheetList Stylesheets => null;
        public string Title { get => null; set { } }
        public string VisitedLinkColor { get => null; set { } }
        public IWindow Window => null;
        public IAttribute CreateAttribute(string name) => null;
        public IElement CreateElement(string tagName) => null;
        public IElement GetElement(int x, int y) => null;
        public IElementCollection GetElementsByTagName(string name) => null;
        public void Write(string text) { }
        public string InvokeScript(string script) => null;

        public IElementCollection All => null;
        public IElementCollection Children => null;
        public int ClientWidth => 0;
        public int ClientHeight => 0;
        public int ScrollHeight => 0;
        public int ScrollWidth => 0;
        public int ScrollLeft { get => 0; set { } }
        public int ScrollTop { get => 0; set { } }
        public int OffsetHeight => 0;
        public int OffsetWidth => 0;
        public int OffsetLeft => 0;
        public int OffsetTop => 0;
        public IElement OffsetParent => null;
        /// <summary>
        /// This gives null even though the node holds its HTML; a browser returns the element's
        /// markup.
        /// </summary>
        public string InnerHTML { get => null; set { } }
        public string OuterText { get => null; set { } }
        public string OuterHTML { get => null; set { } }
        public string Style { get => null; set { } }
        public int TabIndex { get => 0; set { } }
        public string TagName => null;
        public bool Disabled { get => false; set { } }
        public Stream ContentStream => null;
        public IElement AppendChild(IElement child) => null;
        public void Blur() { }
        public void Focus() { }
        public bool HasAttribute(string name) => false;
        public string GetAttribute(string name) => null;
        public void ScrollIntoView(bool alignWithTop) { }
        public void SetAttribute(string name, string value) { }

        public event EventHandler LoadStopped { add { } remove { } }
        public event NodeEventHandler Click { add { } remove { } }
        public event NodeEventHandler DoubleClick { add { } remove { } }
        public event NodeEventHandler KeyDown { add { } remove { } }
        public event NodeEventHandler KeyPress { add { } remove { } }
        public event NodeEventHandler KeyUp { add { } remove { } }
        public event NodeEventHandler MouseDown { add { } remove { } }
        public event NodeEventHandler MouseEnter { add { } remove { } }
        public event NodeEventHandler MouseLeave { add { } remove { } }
        public event NodeEventHandler MouseMove { add { } remove { } }
        public event NodeEventHandler MouseOver { add { } remove { } }
        public event NodeEventHandler MouseUp { add { } remove { } }
        public event NodeEventHandler OnFocus { add { } remove { } }
        public event NodeEventHandler OnBlur { add { } remove { } }
    }
}
