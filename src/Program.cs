using System;
using System.Linq;
using System.Xml;

namespace XsdCleaner
{
    class Program
    {
        static void Main(string[] args)
        {
            try
			{
				// Fewer than two arguments throws here and is reported as a fatal error.
				string infile = args[0];
				string outfile = args[1];
				XmlDocument xDoc = new XmlDocument();
				xDoc.XmlResolver = null;
				xDoc.Load(infile);
				XmlNamespaceManager nsmgr = new XmlNamespaceManager(xDoc.NameTable);
				// The prefix "x" is arbitrary, but SelectNodes cannot match the dataset source
				// namespace without a registered prefix, so an unprefixed XPath would find
				// nothing.
				nsmgr.AddNamespace("x", "urn:schemas-microsoft-com:xml-msdatasource");
				foreach (XmlNode node in xDoc.DocumentElement.SelectNodes("//x:Connection", nsmgr).Cast<XmlNode>().ToList())
				{
					// SelectNodes reads its matches lazily, so they are copied first: removing nodes
					// while iterating could skip matches.
					node.ParentNode.RemoveChild(node);
				}
				xDoc.Save(outfile);
				return;
			}
			catch (Exception ex)
			{
				Console.WriteLine("Fatal error: {0}", ex.Message);
				Environment.Exit(-1);
			}
        }
    }
}
