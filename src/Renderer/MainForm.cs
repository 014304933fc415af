using System.Windows.Forms;

namespace Renderer
{
    public class MainForm : Form
    {
        public MainForm(string folder)
        {
        }
    }
}
