/*
 * A ListView with double buffering turned on to reduce redraw flicker.
 */
using System.Windows.Forms;

namespace WallParse
{
    class DBListView : ListView
    {
        public DBListView()
        {
            DoubleBuffered = true;
        }
    }
}
