using System.Drawing;
using System.Windows.Forms;

namespace BRAROVO
{
    /// <summary>
    /// The splash window shown while the main window is built.
    /// </summary>
    public static class Splasher
    {
        private static Form splash;
        private static Label statusLabel;

        public static void Show()
        {
            splash = new Form();
            splash.FormBorderStyle = FormBorderStyle.None;
            splash.StartPosition = FormStartPosition.CenterScreen;
            splash.Size = new Size(400, 120);
            splash.ShowInTaskbar = false;
            statusLabel = new Label();
            statusLabel.Dock = DockStyle.Fill;
            statusLabel.TextAlign = ContentAlignment.MiddleCenter;
            splash.Controls.Add(statusLabel);
            splash.Show();
            // Pumps pending messages so the window paints now, before the caller goes on working
            // on this thread.
            Application.DoEvents();
        }

        public static string Status
        {
            set
            {
                if (statusLabel != null)
                {
                    statusLabel.Text = value;
                    // Repaints at once, so the new text shows without waiting for the message
                    // loop.
                    Application.DoEvents();
                }
            }
        }

        public static void Close()
        {
            if (splash != null)
            {
                splash.Close();
                // With both fields cleared, a repeated Close or a Status set does nothing until
                // Show runs again.
                splash = null;
                statusLabel = null;
            }
        }
    }
}
