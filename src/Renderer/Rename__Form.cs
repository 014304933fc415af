using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renderer
{
    /// <summary>
    /// Asks for a new output name when the queue finds one already taken. The box starts with
    /// QExecuter.rename_file; OK writes the box back into it, Cancel leaves it as it was.
    /// </summary>
    public class Rename__Form : Form
    {
        MainFrm frm;
        TextBox textBox1 = new TextBox { Location = new Point(12, 30), Width = 300 };

        public Rename__Form(MainFrm frm)
        {
            this.frm = frm;
            Text = "Rename";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(324, 95);
            textBox1.Text = frm.QExecuter.rename_file;
            Button ok = new Button { Text = "OK", Location = new Point(156, 60) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(237, 60) };
            ok.Click += new EventHandler(ok_Click);
            Controls.AddRange(new Control[] { new Label { Text = "The output file exists. New name:", Location = new Point(12, 9), AutoSize = true }, textBox1, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            frm.QExecuter.rename_file = textBox1.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
