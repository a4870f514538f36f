using System.Windows.Forms;

namespace ConfigParsing
{
    /// <summary>
    /// A node of the object tree that the program builds itself (roots, objects, interfaces).
    /// </summary>
    public class HigherPrecedenceNode : TreeNode
    {
        public HigherPrecedenceNode()
        {
        }

        public HigherPrecedenceNode(string text) : base(text)
        {
        }
    }
}
