/*
 * A modal dialog that edits MainFrm's fields in place through the reference it gets in its
 * constructor. The caller checks Advanced_flag afterwards to tell OK from Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renderer
{
    /// <summary>
    /// Asks for the slow-motion speed. OK sets MainFrm.speed and Advanced_flag to 1; the flag
    /// is 0 until then, so Cancel starts no re-encode.
    /// </summary>
    public class Advanced_Form : Form
    {
        MainFrm frm;
        /// <summary>
        /// Setting Value outside 1 to 100 throws ArgumentOutOfRangeException, so the constructor's
        /// copy of frm.speed must already lie in that range.
        /// </summary>
        NumericUpDown speed = new NumericUpDown { Minimum = 1, Maximum = 100, Location = new Point(100, 12), Width = 60 };

        public Advanced_Form(MainFrm frm)
        {
            this.frm = frm;
            Text = "Slow Motion";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(250, 80);
            speed.Value = frm.speed;
            frm.Advanced_flag = 0;
            Button ok = new Button { Text = "OK", Location = new Point(82, 45) };
            // Cancel closes the dialog through its DialogResult alone, leaving frm.speed and the
            // zeroed flag as they are.
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(163, 45) };
            ok.Click += new EventHandler(ok_Click);
            Controls.AddRange(new Control[] { new Label { Text = "Speed", Location = new Point(12, 15), AutoSize = true }, speed, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            frm.speed = (int)speed.Value;
            frm.Advanced_flag = 1;
            DialogResult = DialogResult.OK;
        }
    }
}
