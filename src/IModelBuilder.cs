/*
 * Declares one operation: inserting a GSOFeatures batch into dataset datasetName of ds.
 */
using GeoScene.Engine;
using GeoScene.Data;

namespace Zallavo
{
    public interface IModelBuilder
    {
        void batchInsert(GSODataSource ds, string datasetName, GSOFeatures features);
    }
}
