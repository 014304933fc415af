using System.Drawing;
using System.Windows.Forms;

namespace Img_App
{
    /// <summary>
    /// Splash screen. It shows itself when created, because MainFrm's constructor holds it on
    /// screen for about three seconds and then disposes it.
    /// </summary>
    public class FrmSplash : Form
    {
        public FrmSplash()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 200);
            BackColor = Color.FromArgb(70, 70, 70);
            Controls.Add(new Label { Text = Application.ProductName, Font = new Font("Arial", 28), ForeColor = Color.White, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            Show();
            Application.DoEvents();
            Refresh();
        }
    }
}
