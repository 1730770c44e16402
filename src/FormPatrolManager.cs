/*
 * Declares ReloadPatrolerGrid, a callback type that takes a page index and returns nothing.
 */
using System.Windows.Forms;

namespace Zallavo
{
    public delegate void ReloadPatrolerGrid(int pageIndex);
}
