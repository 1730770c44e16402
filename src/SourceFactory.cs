using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    public delegate void ChangeCursor();

    public delegate void AddNodeToLayerManagerNode(GSOLayer layer);

    public delegate void ReloadUserDocumentGrid(int pageIndex);

    public delegate void ReloadSysUserInfoGrid(int pageIndex);

    public enum EnumTrackPolylineEndMode
    {
        /// <summary>
        /// Default_Analysis has value 0, so it is the default of an unset field of this type.
        /// </summary>
        Default_Analysis,
        HDM_Analysis,
        DLDM_Analysis,
        JXPM_Analysis
    }

    /// <summary>
    /// Members take values 0 to 9 in declared order, so inserting one shifts every later value.
    /// </summary>
    public enum EnumMarkLayer
    {
        Mark_Altitude, Mark_Diameter, Mark_Depth, Mark_Location, Mark_Slope, Mark_Property,
        Mark_Custom, Mark_Distance, Mark_Redline, Mark_Flag
    }
}
