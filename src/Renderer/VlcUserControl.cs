using System.Windows.Forms;

namespace VLanControl
{
    /// <summary>
    /// The player's user control. MainFrm creates it hidden: libVLC draws into panel7.
    /// </summary>
    public class VlcUserControl : UserControl
    {
    }
}
