// Stand-in for Aspose.Words (namespace Aspose.Word) and Aspose.Pdf, which can't be had here. Only the members that
// WebStarCRM.DemoUtil calls, and DemoUtil has no caller in the program: these exist so that it compiles. Nothing is
// converted; every call says so.
using System;
using System.IO;
using System.Web;
using System.Xml;

namespace Aspose.Word
{
	public enum SaveFormat { Doc, Html, PdfWorks }
	public enum SaveType { OpenInBrowser }

	public class Document
	{
		public void Save(string fileName, SaveFormat format, SaveType type, HttpResponse response) { throw Missing(); }
		public void Save(string fileName, SaveFormat format) { throw Missing(); }
		public void Save(Stream stream, SaveFormat format) { throw Missing(); }
		internal static Exception Missing() { return new NotSupportedException("Aspose is not available here"); }
	}
}

namespace Aspose.Pdf
{
	public enum SaveType { OpenInBrowser }

	public class Pdf
	{
		public bool IsImagesInXmlDeleteNeeded { get; set; }
		public void BindXML(XmlDocument xml, object xsl) { throw new NotSupportedException("Aspose is not available here"); }
		public void Save(string fileName, SaveType type, HttpResponse response) { throw new NotSupportedException("Aspose is not available here"); }
	}
}
