/*
 * Shows the outcome of one lodgement request, held in reqFile, in a rich text box when the form
 * loads, and gives access to the first business document the response returned. Load fills
 * rtbMessage in order: any ELS errors, then either exception details (which end the method) or a
 * summary with one block per message item, and finally a label describing the first document. The
 * View and Save buttons both work on that same first document. View writes it to a temporary XML
 * file and opens it. Save maps it to ELS text through MappingHelper and writes it to a file the
 * user chooses.
 */
using SBRLibrary;
using static SBRLibrary.ResponseModel;
using SBRLodge_Service;
using SBRMapping;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SBRClient
{
    public partial class ResponseForm : Form
    {
        /// <summary>
        /// Set by the caller before the form is shown. If it or its Response is null, Load writes
        /// nothing and the document label stays blank.
        /// </summary>
        public RequestFile reqFile;


        public ResponseForm()
        {
            InitializeComponent();
          
        }

        /// <summary>
        /// Formatting works by setting the Selection* properties at the caret before each append.
        /// Each colour, font or indent therefore applies to the text added after it, until it is
        /// changed again.
        /// </summary>
        private void ResponseForm_Load(object sender, EventArgs e)
        {
            if (reqFile != null && reqFile.Response != null)
            {
                // ELS errors do not stop the method, so either the exception block or the summary
                // is still written below them.
                if (!string.IsNullOrEmpty(reqFile.Response.ElsErrors))
                {
                    rtbMessage.SelectionIndent = 10;
                    rtbMessage.SelectionColor = System.Drawing.Color.Red;
                    rtbMessage.SelectionFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold);
                    rtbMessage.AppendText("ELS Error: ");
                    rtbMessage.SelectionFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular);
                    rtbMessage.AppendText(reqFile.Response.ElsErrors);
                    rtbMessage.AppendText("\r\n\r\n"); 
                }


                // This branch returns early, so the document label is never set while an exception
                // message is present. The inner exception and user advice headings are written
                // with no text after them.
                if (!string.IsNullOrEmpty(reqFile.Response.ExceptionMessage))
                {
                    rtbMessage.SelectionIndent = 10;
                    rtbMessage.SelectionColor = System.Drawing.Color.Red;
                    rtbMessage.SelectionFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold);
                    rtbMessage.AppendText("Exception Details:");
                    rtbMessage.AppendText("\r\n");
                    rtbMessage.SelectionIndent = 15;
                    rtbMessage.SelectionColor = System.Drawing.Color.Red;
                    rtbMessage.SelectionFont = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold);
                    rtbMessage.AppendText("Message: ");
                    rtbMessage.SelectionFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular);
                    rtbMessage.AppendText(reqFile.Response.ExceptionMessage);
                    rtbMessage.AppendText("\r\n"); 

                    rtbMessage.SelectionColor = System.Drawing.Color.Red;
                    rtbMessage.SelectionFont = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold);
                    rtbMessage.AppendText("Inner Exception Message: ");
                    rtbMessage.AppendText("\r\n");

                    rtbMessage.SelectionColor = System.Drawing.Color.Red;
                    rtbMessage.SelectionFont = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold);
                    rtbMessage.AppendText("User Advice: ");
                    rtbMessage.AppendText("\r\n");
                    rtbMessage.AppendText("\r\n\r\n");
                    return;
                }
                else
                {
                    /*** Display Processing Result ***/

                    rtbMessage.SelectionIndent = 10;
                    rtbMessage.SelectionColor = System.Drawing.Color.Black;
                    rtbMessage.SelectionFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold);
                    // With the caret at the end, assigning SelectedText inserts the label in the
                    // bold font that was just set. It works like AppendText here.
                    rtbMessage.SelectedText = "Form: ";
                    rtbMessage.SelectionFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular);
                    rtbMessage.AppendText(reqFile.FormType + " " + reqFile.Year);
                    rtbMessage.AppendText("\r\n");

                    // The client name is the text before the first dot, so "Smith.Co.xml" gives
                    // "Smith".
                    string clientname = reqFile.FileName.Split('.')[0];
                    rtbMessage.SelectionColor = System.Drawing.Color.Black;
                    rtbMessage.SelectionFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold);
                    rtbMessage.SelectedText = "Client: ";
                    rtbMessage.SelectionFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular);
                    rtbMessage.AppendText(clientname);
                    rtbMessage.AppendText("\r\n");

                    // No colour is set here, so "Status: " keeps the black set for the Client
                    // line.
                    rtbMessage.SelectionFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold);
                    rtbMessage.SelectedText = "Status: ";

                    // Only the exact string "Error" counts as a rejection. Any other value,
                    // including null or "Warning", shows "Accepted" in green.
                    if (reqFile.Response.MaximumSeverityCode != "Error")
                    {
                        rtbMessage.SelectionColor = System.Drawing.Color.Green;
                        rtbMessage.SelectionFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular);
                        rtbMessage.AppendText("Accepted");
                        rtbMessage.AppendText("\r\n");
                    }
                    else
                    {
                        rtbMessage.SelectionColor = System.Drawing.Color.Red;
                        rtbMessage.SelectionFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular);
                        rtbMessage.AppendText("Rejected");
                        rtbMessage.AppendText("\r\n");
                    }

                    rtbMessage.SelectionColor = System.Drawing.Color.Black;
                    rtbMessage.SelectionFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold);
                    rtbMessage.SelectedText = "Reference: ";
                    rtbMessage.SelectionFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular);
                    // Appending an empty string leaves the Reference label with no value after it.
                    rtbMessage.AppendText("");
                    rtbMessage.AppendText("\r\n");

                    rtbMessage.SelectionColor = System.Drawing.Color.Black;
                    rtbMessage.SelectionFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold);
                    rtbMessage.SelectedText = "Date/Time: ";
                    rtbMessage.SelectionFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular);
                    // A null receipt date shows as an empty value instead of throwing.
                    rtbMessage.AppendText(reqFile.Response.ReceiptDate ?? "");
                    rtbMessage.AppendText("\r\n\r\n");


                    // Each item gets a bold "severity: short description" line, then its detailed
                    // description in regular text if there is one, then a blank line.
                    if (reqFile.Response.MessageList != null && reqFile.Response.MessageList.Count > 0)
                    {
                        foreach (MessageItem mItem in reqFile.Response.MessageList)
                        {
                            rtbMessage.SelectionIndent = 10;
                            rtbMessage.SelectionColor = System.Drawing.Color.Black;
                            rtbMessage.SelectionFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold);

                            rtbMessage.AppendText(mItem.MessageEventItemSeverityCode + ": " + mItem.MessageEventItemShortDescription);
                            rtbMessage.AppendText("\r\n");
                            if (!string.IsNullOrEmpty(mItem.MessageEventItemDetailedDescription))
                            {
                                // Only these exact lowercase tags are removed; other tags and
                                // other letter cases stay in the text. The final Replace is a
                                // single pass, so three line breaks in a row become two, and four
                                // become two.
                                string txtMsg = mItem.MessageEventItemDetailedDescription.Replace("<html>", "");
                                txtMsg = txtMsg.Replace("</html>", "");
                                txtMsg = txtMsg.Replace("<body>", "");
                                txtMsg = txtMsg.Replace("</body>", "");
                                txtMsg = txtMsg.Replace("<p>", "");
                                txtMsg = txtMsg.Replace("</p>", "");
                                txtMsg = txtMsg.Replace("\r\n\r\n", "\r\n"); 

                                rtbMessage.SelectionColor = System.Drawing.Color.Black;
                                rtbMessage.SelectionFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular);
                                rtbMessage.AppendText(txtMsg);
                                rtbMessage.AppendText("\r\n");
                            }
                            rtbMessage.AppendText("\r\n");
                        }
                    }


                    // Image.FromFile throws if error.png is missing from the application base
                    // directory. Drawing through CreateGraphics is not kept, so the next repaint
                    // of the box covers the image.
                    System.Drawing.Image errorImage = System.Drawing.Image.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.png"));
                    System.Drawing.Graphics g = rtbMessage.CreateGraphics();
                    g.DrawImage(errorImage, 0, 0);
                    g.ResetTransform();
                }




                // Only the first document is described, with its sequence number, display name,
                // government identifier and creation time joined by single spaces.
                if (reqFile.Response.Documents != null && reqFile.Response.Documents.Count > 0)
                {
                    DocumentItem doc = reqFile.Response.Documents.FirstOrDefault();
                    lblDoc.Text = doc.SequenceNumber + " " + doc.DisplayName + " " + doc.GovernmentGeneratedIdentifier + " " + doc.CreationDateTime;
                }
            }

        }

        /// <summary>
        /// The Response and Documents checks do not cover reqFile itself, so this handler depends
        /// on reqFile having been set.
        /// </summary>
        private void btnViewDoc_Click(object sender, EventArgs e)
        {
            if (reqFile.Response.Documents != null && reqFile.Response.Documents.Count > 0)
            {
                DocumentItem doc = reqFile.Response.Documents.FirstOrDefault();

                if (doc != null && doc.Document != null)
                {
                    // The temp path ends with a directory separator, so plain concatenation gives
                    // a valid path. A new GUID makes each click write a new file rather than
                    // overwrite the last one.
                    string filepath = Path.GetTempPath() + Guid.NewGuid().ToString() + ".xml";
                    
                    doc.Document.Save(filepath);
                    // Opening the file path starts whatever program the system associates with
                    // .xml files.
                    System.Diagnostics.Process.Start(filepath);
                }
            }
        }

        /// <summary>
        /// Converts the first document to ELS text and offers to save it. Nothing is shown or
        /// written if there is no document or the mapping returns null or empty.
        /// </summary>
        private void btnSaveDoc_Click(object sender, EventArgs e)
        {
            if (reqFile.Response.Documents != null && reqFile.Response.Documents.Count > 0)
            {
                DocumentItem doc = reqFile.Response.Documents.FirstOrDefault();
                MappingHelper mapping = new MappingHelper();
                if (doc != null && doc.Document != null)
                {
                    // The "OB" key is used twice: once to choose the mapping template from the
                    // resource file, and again as the form type for GenerateElsFile.
                    string elsFromat = mapping.GenerateElsFile(doc.Document, mapping.MappingHelperService.GetMappingTemplateFromResourceFile("OB", ""), "OB");
                    if (!string.IsNullOrEmpty(elsFromat))
                    {
                        // The dialog has no filter or default name, so the text is written to
                        // exactly the path the user enters. Any existing file at that path is
                        // replaced.
                        SaveFileDialog dlg = new SaveFileDialog();
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            // The using block flushes and closes the writer even if Write throws.
                            using (StreamWriter sw = new StreamWriter(dlg.FileName))
                            {
                                sw.Write(elsFromat);
                            }
                        }
                    }
                }
            }
        }


    }
}
