/*
 * The folder path is fixed when the form is built, the file names fill the list on Load, and
 * picking one reads that whole file into the read-only text box.
 */
using JalriMex.CcTool.Utility;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// The log files of the local label service (its cache\Logs), newest first, and the chosen one's text.
    /// </summary>
    public class FrmSvcLogs : FrmBase
    {
        private readonly ListBox lstFiles = new ListBox { Location = new Point(10, 50), Size = new Size(200, 440) };

        private readonly RichTextBox txtLog = new RichTextBox { Location = new Point(220, 50), Size = new Size(670, 440), ReadOnly = true, BackColor = Color.White };

        public FrmSvcLogs()
        {
            Text = "服务日志";
            ClientSize = new Size(900, 500);
            Controls.Add(lstFiles);
            Controls.Add(txtLog);
            Controls.Add(new TitleEx { BackColor = Color.FromArgb(230, 238, 253) });
            string dir = Path.Combine(DirUtil.SvcCacheDir, "Logs");
            // A missing folder gives an empty list; the names sort descending as plain strings, so
            // the order follows the file names, not the file times.
            Load += (_o, _e) => lstFiles.Items.AddRange(Directory.Exists(dir) ? Directory.GetFiles(dir).Select(Path.GetFileName).OrderByDescending(t => t).ToArray() : new string[0]);
            // Each change of selection reads the file from disk again.
            lstFiles.SelectedIndexChanged += (_o, _e) => txtLog.Text = File.ReadAllText(Path.Combine(dir, $"{lstFiles.SelectedItem}"));
        }
    }
}
