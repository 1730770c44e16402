using GeoScene.Engine;
using System.Windows.Forms;
using GeoScene.Globe;
using GeoScene.Data;

namespace Zallavo
{
    /// <summary>
    /// pageIndex selects the grid page to reload.
    /// </summary>
    public delegate void ReloadSysUserInfoGrid(int pageIndex);

    public delegate void ReloadUserDocumentGrid(int pageIndex);

    public delegate void AddNodeToLayerManagerNode(GSOLayer layer);

    public interface IModelBuilder
    {
        /// <summary>
        /// Writes the given features into the dataset named datasetName in ds.
        /// </summary>
        void batchInsert(GSODataSource ds, string datasetName, GSOFeatures features);
    }

    public delegate void ChangeCursor();

    public enum EnumMarkLayer
    {
        Mark_Altitude, Mark_Diameter, Mark_Depth,
        Mark_Location, Mark_Slope, Mark_Property,
        Mark_Custom, Mark_Distance, Mark_Redline,
        Mark_Flag
    }
}
