/*
 * Tests the PDF viewer form with a two-page PDF that PdfPig builds in memory. The first test loads
 * it from a temporary file and checks the page count, the text of a page and the paging buttons.
 * The second test serves it from a local HTTP server that demands Basic authentication and checks
 * that the logon dialog leads to a download. The viewer control is looked up by name in the form's
 * control tree, and the page numbers it reports are 1-based.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TELSAVEL.Bibliophil.GUI;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace TELSAVEL.Bibliophil.Tests
{
    public class PdfViewerTests
    {
        /// <summary>
        /// Two A4 pages in Helvetica, each with one line of text at (50, 700), so the text of page
        /// 2 can be told apart from page 1.
        /// </summary>
        private static byte[] TwoPagePdf()
        {
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
            builder.AddPage(PageSize.A4).AddText("Seite eins", 12, new PdfPoint(50, 700), font);
            builder.AddPage(PageSize.A4).AddText("Seite zwei", 12, new PdfPoint(50, 700), font);
            return builder.Build();
        }

        private static ContrPDFVisAndText Viewer(FormPDFViewer form)
        {
            // Searches all nested controls. Cast throws if the control found has another type, and
            // Single requires exactly one match.
            return form.Controls.Find("vwr_1", true).Cast<ContrPDFVisAndText>().Single();
        }

        [Fact]
        public void ALocalPdfIsShownWithPagesAndTheTextOfThePage()
        {
            TestEnvironment.Log.Log("PDF viewer test");
            // A GUID in the name keeps separate runs from writing to the same file.
            string file = Path.Combine(Path.GetTempPath(), "bibliophil-" + Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllBytes(file, TwoPagePdf());
            using (FormPDFViewer form = new FormPDFViewer())
            {
                form.Show();
                form.ShowDocument(file);
                ContrPDFVisAndText viewer = Viewer(form);
                Assert.Equal(2, viewer.PageCount);
                Assert.Equal(1, viewer.Page);

                FormDriver.Item(form, "tsbtnShowText").PerformClick();
                FormDriver.Item(form, "tsbtnNextPage").PerformClick();
                Assert.Equal(2, viewer.Page);
                // The text panel was switched on before paging, so after the move to page 2 the
                // single TextBox in the viewer holds that page's text.
                Assert.Contains("Seite zwei", viewer.Controls.OfType<TextBox>().Single().Text);
                FormDriver.Item(form, "tsbtnNextPage").PerformClick();
                // Next on the last page stays on page 2.
                Assert.Equal(2, viewer.Page);
                FormDriver.Item(form, "tsbtnFirstPage").PerformClick();
                Assert.Equal(1, viewer.Page);
                FormDriver.Item(form, "tsbtnLastPage").PerformClick();
                // The last-page button is checked through the page text box, which must show 2.
                Assert.Equal("2", FormDriver.Item(form, "tstxtPage").Text);
            }
        }

        [Fact]
        public void AProtectedPdfIsDownloadedAfterTheLogOn()
        {
            TestEnvironment.Log.Log("PDF download test");
            byte[] pdf = TwoPagePdf();
            // Binding to port 0 lets the system pick a free port. The listener is stopped at once
            // so that HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The header a client sends for user leser with password geheim under HTTP Basic
            // authentication: the scheme name followed by Base64 of user:password.
            string expected = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("leser:geheim"));
            int requests = 0;

            using (HttpListener server = new HttpListener())
            {
                server.Prefixes.Add("http://127.0.0.1:" + port + "/");
                server.Start();
                Thread serverThread = new Thread(() =>
                {
                    try
                    {
                        while (server.IsListening)
                        {
                            HttpListenerContext context = server.GetContext();
                            // Uses Interlocked because the count is written on the server thread
                            // and read on the test thread.
                            Interlocked.Increment(ref requests);
                            // Any request without these exact credentials gets 401 and a Basic
                            // challenge; that reply is what should make the viewer ask for a
                            // logon.
                            if (context.Request.Headers["Authorization"] != expected)
                            {
                                context.Response.StatusCode = 401;
                                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"Bibliothek\"");
                            }
                            else
                            {
                                context.Response.ContentType = "application/pdf";
                                context.Response.OutputStream.Write(pdf, 0, pdf.Length);
                            }
                            context.Response.Close();
                        }
                    }
                    catch (HttpListenerException) { }
                    catch (ObjectDisposedException) { }
                });
                // A background thread does not keep the test process alive. server.Stop makes
                // GetContext throw, and the catch clauses end the loop quietly.
                serverThread.IsBackground = true;
                serverThread.Start();

                using (FormPDFViewer form = new FormPDFViewer())
                {
                    form.Show();
                    FormDriver.WhenOpened<FormLogonDownload>(logon =>
                    {
                        // OK must be disabled while user and password are still empty.
                        Assert.False(FormDriver.Find<Button>(logon, "btnOK").Enabled);
                        FormDriver.Find<TextBox>(logon, "txtUser").Text = "leser";
                        FormDriver.Find<TextBox>(logon, "txtPassword").Text = "geheim";
                        FormDriver.Find<Button>(logon, "btnOK").PerformClick();
                    });
                    form.ShowDocument("http://127.0.0.1:" + port + "/dokumente/brief.pdf");
                    ContrPDFVisAndText viewer = Viewer(form);
                    // The document is not there when ShowDocument returns, so the test waits until
                    // the viewer has one.
                    FormDriver.WaitFor(() => viewer.Document != null);
                    Assert.Equal(2, viewer.PageCount);
                    Assert.False(viewer.ShowLoadInfo);
                }
                server.Stop();
            }
            // At least two requests are needed: the one answered with 401 and the one that carried
            // the credentials.
            Assert.True(requests >= 2);
        }
    }
}
