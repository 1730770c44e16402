/*
 * Declares ReloadEquipmentGrid, a callback type with no parameters and no return value.
 */
using System.Windows.Forms;

namespace Zallavo
{
    public delegate void ReloadEquipmentGrid();
}
