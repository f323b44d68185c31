/*
 * Turns a chosen .lay file into a .mem file and can then post that file to a local HTTP endpoint.
 * Clicking Convert copies the two path boxes and the checkbox into fields and starts a new thread
 * running HandleMemFile. That method disables the Convert button through BeginInvoke and calls
 * Convert, which loads, checks for warnings and errors, and exports. If that succeeds and upload
 * was requested, it calls UploadMemToSC2, reports the outcome in a message box and re-enables the
 * button. Choosing a source file also fills the destination box.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Priletor.Max.MenuCard;

namespace MaxMenuCardGui
{
    public partial class frmMain : Form
    {
        // The worker thread reads these copies of the boxes, taken on the UI thread when Convert
        // is clicked.
        private string m_layFile;
        private string m_destFile;
        private bool m_upload;

        public frmMain()
        {
            InitializeComponent();
        }

        private void BrowseSourceFile()
        {
            var fd = new OpenFileDialog();
            fd.Filter = "lay files (*.lay)|*.lay|All files|*.*";
            fd.CheckFileExists = true;
            fd.Multiselect = false;

            if (fd.ShowDialog() != DialogResult.OK)
                return;

            // If the file has vanished since the dialog closed, both boxes keep their previous
            // values.
            if (!File.Exists(fd.FileName))
                return;

            var layfile = fd.FileName;
            txtLayFile.Text = layfile;

            var fi = new FileInfo(fd.FileName);
            // The destination keeps the source folder and base name. For example, "menu.lay" has a
            // Name length of 8 and an Extension length of 4, so it yields "menu" and then
            // "<folder>\menu.mem". Only the last extension is stripped, so "a.b.lay" gives
            // "a.b.mem".
            var filePos = fi.Name.Length - fi.Extension.Length;
            var fileName = fi.Name.Substring(0, filePos);
            txtDestFile.Text = fi.Directory.ToString() + @"\" + fileName + ".mem";
        }

        private bool Convert()
        {
            // File.Exists is false for an empty path, so an empty source box also ends up here.
            if (!File.Exists(m_layFile))
            {
                MessageBox.Show("Please select a .lay file first", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            var converter = new Converter();

            try
            {
                converter.Load(m_layFile);

                // Warnings are checked before errors, and either one being non-empty stops the
                // run, so ExportToMem is reached only when both are empty.
                if (!string.IsNullOrEmpty(converter.Warnings))
                {
                    MessageBox.Show($"Warnings: {converter.Warnings}", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (!string.IsNullOrEmpty(converter.Errors))
                {
                    MessageBox.Show($"Errors: {converter.Errors}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                converter.ExportToMem(m_destFile);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Exception: {ex.StackTrace}", "Exception occured", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Any exception from Load or ExportToMem becomes a false return, so HandleMemFile
                // still re-enables the button.
                return false;
            }
        }

        private void HandleMemFile()
        {
            // Disable the convert button while the background thread is working
            cmdConvert.BeginInvoke((MethodInvoker)(() =>
            {
                cmdConvert.Enabled = false;
            }));

            // Convert runs on this worker thread. A false result re-enables the button and skips
            // both the upload and the success message.
            if (!Convert())
            {
                cmdConvert.BeginInvoke((MethodInvoker)(() =>
                {
                    cmdConvert.Enabled = true;
                }));
                return;
            }

            // A failed upload only changes the message; the .mem file written by Convert stays on
            // disk.
            if (m_upload)
            {
                if (UploadMemToSC2())
                {
                    MessageBox.Show($"Successfully created and uploaded {m_destFile}", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show($"Successfully created {m_destFile} but upload fails, please use the upload functionality of System Center 2", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            } 
            else
            {
                MessageBox.Show($"Successfully created {m_destFile}", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            cmdConvert.BeginInvoke((MethodInvoker)(() =>
            {
                cmdConvert.Enabled = true;
            }));
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            BrowseSourceFile();
        }

        private void cmdBrowseDest_Click(object sender, EventArgs e)
        {
            var fd = new SaveFileDialog();
            fd.Filter = "mem files (*.mem)|*.mem|All files|*.*";

            // The dialog starts from the current destination, opening in its folder with its file
            // name filled in.
            if (!string.IsNullOrWhiteSpace(txtDestFile.Text))
            {
                var fi = new FileInfo(txtDestFile.Text);
                fd.FileName = fi.Name;
                fd.InitialDirectory = fi.Directory.ToString();
            }
            fd.CheckFileExists = false;

            if (fd.ShowDialog() == DialogResult.OK)
            {
                txtDestFile.Text = fd.FileName;
            }
        }

        private void txtLayFile_MouseUp(object sender, MouseEventArgs e)
        {
            // Clicking the read-only box opens the file dialog only while it is empty; after that,
            // Browse must be used.
            if (string.IsNullOrEmpty(txtLayFile.Text))
                BrowseSourceFile();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdConvert_Click(object sender, EventArgs e)
        {
            m_layFile = txtLayFile.Text;
            m_destFile = txtDestFile.Text;
            m_upload = chkUpload.Checked;
            // Each click starts its own thread. Threads are not background threads by default, so
            // the process keeps running until the conversion ends.
            var convertThread = new System.Threading.Thread(HandleMemFile);
            convertThread.Start();
        }

        private bool UploadMemToSC2()
        {
            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(@"http://localhost:7004/api/v2/maxmenucards");
                httpWebRequest.Method = "POST";
                // The 1000 ms timeout applies to both GetRequestStream and GetResponse.
                httpWebRequest.Timeout = 1000;

                // The boundary is 27 dashes followed by the current tick count in hex.
                string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
                httpWebRequest.ContentType = "multipart/form-data; boundary=" + boundary;
                using (Stream requestStream = httpWebRequest.GetRequestStream())
                {
                    // Every part delimiter is CRLF, "--", boundary, CRLF, and this request has a
                    // single part.
                    byte[] boundarybytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
                    requestStream.Write(boundarybytes, 0, boundarybytes.Length);

                    string header = "Content-Disposition: form-data; name=\"{0}\"; fileName=\"{1}\"\r\nContent-Type: application/octet-stream\r\n\r\n";
                    var fi = new FileInfo(m_destFile);
                    // The form field name and the file name are both the .mem file's name, for
                    // example "menu.mem".
                    string fileheader = string.Format(header, fi.Name, fi.Name);
                    byte[] fileheaderbytes = System.Text.Encoding.UTF8.GetBytes(fileheader);
                    requestStream.Write(fileheaderbytes, 0, fileheaderbytes.Length);

                    // The whole file is read into memory and written as the part body.
                    byte[] buffer = File.ReadAllBytes(m_destFile);
                    requestStream.Write(buffer, 0, buffer.Length);

                    // The closing delimiter adds "--" after the boundary to end the multipart
                    // body.
                    byte[] trailer = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
                    requestStream.Write(trailer, 0, trailer.Length);
                    requestStream.Close();
                }

                using (var response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    // Only status 200 counts as success. Error statuses make GetResponse throw,
                    // which ends in the catch below.
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch
            {
                // Every failure, including a timeout or no listener, returns false, and
                // HandleMemFile then shows the created-but-not-uploaded message.
                return false;
            }
        }
    }
}
