/*
 * Sends an Aspose.Word document to the browser as Word, HTML or PDF. SendToBrowser picks the
 * format by a case-insensitive name. Each helper then writes either through the page's Response or
 * by redirecting to a saved file.
 */
namespace WebStarCRM
{
    using System.Web.UI;
    using System.IO;
    using System.Xml;
    using Aspose.Word;
    using Aspose.Pdf;

    internal class DemoUtil
    {
        internal static void SendToBrowser(Document doc, string docName, string format, Page page)
        {
            // Any format other than pdf or html, including null, falls through to the .doc output.
            if (string.Compare(format, "pdf", true) == 0)
                DemoUtil.SendToBrowserAsPdf(doc, docName, page);
            else if (string.Compare(format, "html", true) == 0)
                DemoUtil.SendToBrowserAsHtml(doc, docName, page);
            else
                DemoUtil.SendToBrowserAsDoc(doc, docName, page);
        }

        internal static void SendToBrowserAsDoc(Document doc, string docName, Page page)
        {
            doc.Save(
                string.Format("{0}.doc", docName),
                Aspose.Word.SaveFormat.Doc,
                Aspose.Word.SaveType.OpenInBrowser,
                page.Response);
        }

        internal static void SendToBrowserAsHtml(Document doc, string docName, Page page)
        {
            // The HTML file is saved under a Temp folder resolved against the page, and the
            // browser is then redirected to it; saving throws if that folder does not exist.
            string path = string.Format(@"Temp\{0}.html", docName);
            doc.Save(page.MapPath(path), Aspose.Word.SaveFormat.Html);
            page.Response.Redirect(path);
        }

        internal static void SendToBrowserAsPdf(Document doc, string docName, Page page)
        {
            MemoryStream memoryStream = new MemoryStream();
            
            // Word first saves to an intermediate XML form in memory. The stream is rewound before
            // XmlDocument reads it, because reading from the end would find no content.
            doc.Save(memoryStream, Aspose.Word.SaveFormat.PdfWorks);
            
            memoryStream.Seek(0, SeekOrigin.Begin);
            
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(memoryStream);

            Aspose.Pdf.Pdf pdf = new Aspose.Pdf.Pdf();
            pdf.IsImagesInXmlDeleteNeeded = true;
            pdf.BindXML(xmlDocument, null);
            
            pdf.Save(
                string.Format("{0}.pdf", docName),
                Aspose.Pdf.SaveType.OpenInBrowser,
                page.Response);
        }
    }
}
