using System.Windows.Forms;

namespace KonvUiToolbox
{
    /// <summary>
    /// A window that shows the progress of a long task.
    /// </summary>
    public class ProgressForm : Form
    {
    }
}
