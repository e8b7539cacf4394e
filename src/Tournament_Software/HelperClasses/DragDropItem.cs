/*
 * Bundles two untyped references, a package and its source, as one object.
 */
using System.Windows.Forms;

namespace DBZTS
{
    public class DragDropItem
    {
        public object Package;

        public object Source;
    }
}
