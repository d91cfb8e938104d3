/*
 * Builds a small fixed tool window, centred on the screen, that shows one status line as a centred
 * label filling the client area.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GeneTracker
{
    /// <summary>
    /// A small window that tells what the program is busy with.
    /// </summary>
    public class StatusMiniWindow : Form
    {
        public StatusMiniWindow(string status)
        {
            Label label = new Label();
            label.Text = status;
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(label);
            // A fixed tool-window border and no taskbar entry keep it a small, unmovable notice.
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(220, 50);
            Text = "Gene Tracker";
        }
    }
}
