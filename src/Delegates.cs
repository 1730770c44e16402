/*
 * Declares delegate signatures taking a page index, a GSOLayer, or nothing, plus an enum listing
 * ten mark-layer kinds.
 */
using GeoScene.Engine;
using System.Windows.Forms;
using GeoScene.Globe;
using GeoScene.Data;

namespace Zallavo
{
    public delegate void ReloadSysUserInfoGrid(int pageIndex);

    public delegate void ReloadUserDocumentGrid(int pageIndex);

    public delegate void AddNodeToLayerManagerNode(GSOLayer layer);

    public delegate void ChangeCursor();

    public enum EnumMarkLayer
    {
        Mark_Altitude, Mark_Diameter, Mark_Depth,
        Mark_Location, Mark_Slope, Mark_Property,
        Mark_Custom, Mark_Distance, Mark_Redline,
        Mark_Flag
    }
}
