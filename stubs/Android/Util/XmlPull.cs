// Stand-in for Mono.Android's Org.XmlPull.V1.IXmlSerializer (Android's KXmlSerializer), writing
// real XML through System.Xml.XmlWriter.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Org.XmlPull.V1
{
    public interface IXmlSerializer : Android.Runtime.IJavaObject
    {
        void SetOutput(Stream os, string encoding);
        void StartDocument(string encoding, Java.Lang.Boolean standalone);
        void SetFeature(string name, bool state);
        IXmlSerializer StartTag(string @namespace, string name);
        IXmlSerializer Text(string text);
        IXmlSerializer EndTag(string @namespace, string name);
        void EndDocument();
        void Flush();
    }

    /// <summary>As KXmlSerializer: with indent-output on, each start tag goes on a new line indented
    /// two spaces a level, and so does an end tag unless its element holds text.</summary>
    sealed class XmlSerializer : Java.Lang.Object, IXmlSerializer
    {
        const string IndentFeature = "http://xmlpull.org/v1/doc/features.html#indent-output";
        XmlWriter writer;
        // indent flag of the document level, then one per open element (false once it holds text)
        bool indent;
        readonly Stack<bool> open = new Stack<bool>();

        XmlWriter Writer => writer ?? throw new Java.Lang.IllegalStateException("setOutput() must be called first");

        bool Flag
        {
            get => open.Count > 0 ? open.Peek() : indent;
            set { if (open.Count > 0) { open.Pop(); open.Push(value); } else indent = value; }
        }

        public void SetOutput(Stream os, string encoding)
        {
            var enc = encoding == null || encoding.ToUpperInvariant() == "UTF-8"
                ? new UTF8Encoding(false) : Encoding.GetEncoding(encoding);
            writer = XmlWriter.Create(os, new XmlWriterSettings
            {
                Encoding = enc, Indent = false, CloseOutput = false, NewLineHandling = NewLineHandling.None,
            });
        }

        public void StartDocument(string encoding, Java.Lang.Boolean standalone)
        {
            // The encoding argument is ignored: XmlWriter names the encoding chosen in SetOutput,
            // whereas KXmlSerializer writes this argument into the declaration.
            if (standalone == null) Writer.WriteStartDocument();
            else Writer.WriteStartDocument(standalone.BooleanValue());
        }

        public void SetFeature(string name, bool state)
        {
            if (name != IndentFeature) throw new System.NotImplementedException(name);
            Flag = state;
        }

        void NewLine(bool flag)
        {
            if (flag) Writer.WriteWhitespace("\r\n" + new string(' ', 2 * open.Count));
        }

        public IXmlSerializer StartTag(string @namespace, string name)
        {
            bool flag = Flag;
            NewLine(flag);
            Writer.WriteStartElement(null, name, @namespace ?? "");
            open.Push(flag);
            return this;
        }

        public IXmlSerializer Text(string text)
        {
            Writer.WriteString(text);
            Flag = false;
            return this;
        }

        public IXmlSerializer EndTag(string @namespace, string name)
        {
            // The arguments are not checked against the open element; KXmlSerializer throws
            // IllegalArgumentException when they do not match it.
            NewLine(open.Pop());
            Writer.WriteEndElement();
            return this;
        }

        public void EndDocument()
        {
            while (open.Count > 0) EndTag(null, null);
            Writer.WriteEndDocument();
            Writer.Flush();
        }

        public void Flush() => Writer.Flush();
    }
}
