/*
 * The dialog builds its controls in code and has no event handlers, so the OK button is the only
 * way to close it from inside.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Renderer
{
    /// <summary>
    /// About dialog: the program's name and its version, read from the assembly.
    /// </summary>
    public class about : Form
    {
        public about()
        {
            Text = "About " + Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(260, 110);
            Controls.Add(new Label { Text = Application.ProductName + "\nVersion " + Application.ProductVersion, Location = new Point(12, 12), Size = new Size(236, 50) });
            // A button's DialogResult closes a modal form when clicked, and AcceptButton makes
            // Enter do the same.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(173, 75) };
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
