using System.Windows.Forms;

namespace ConfigParsing
{
    /// <summary>
    /// The object tree of the main window. IsActive is cleared when the window closes.
    /// </summary>
    public class InterfaceTreeView : TreeView
    {
        public bool IsActive = true;
    }
}
