/*
 * Plain data holder pairing a found feature with a distance and two 3D points, with no logic.
 */
using GeoScene.Data;

namespace Zallavo
{
    public class FeatureAnalysisInfo
    {
        public GSOFeature feature;  //查询到的符合要求的要素
        public double distance;    //查询要素到另一要素的距离
        public GSOPoint3d point1;   //指定的一个要素上的点的坐标
        public GSOPoint3d point2;   //指定要素上离查询要素最近的一个点的坐标
    }
}
