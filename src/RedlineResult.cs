/*
 * Carries one red-line analysis result as plain public fields, mostly strings ready for display.
 * Each of the four constructors fills a different subset of them. Fields a constructor does not
 * set keep their default values, so readers need to know which constructor built the object.
 */
using GeoScene.Data;
using System.Collections.Generic;

namespace Zallavo
{
    class RedlineResult
    {
        public string layertype;
        public string featurename;
        public string distance;
        public string state;
        public GSOPoint3d marker;
        
        //分析用到
        public string maxdis;
        public string mindis;
        public GSOPoint3d maxpt;
        public GSOPoint3d maxcpt;

        public GSOPoint3d minpt;
        public GSOPoint3d mincpt;

        public GSOPoint3d cpt;//连线中间点
        public List<GSOPoint3d> inpts;//插值点数组
        public GSOGeoPolygon3D poly;

        public string area;

        public RedlineResult(string _layertype, string _featurename, string _distance, string _state, GSOPoint3d _marker)
        {
            this.layertype = _layertype;
            this.featurename = _featurename;
            this.distance = _distance;
            this.state = _state;
            this.marker = _marker;
        }

        /// <summary>
        /// Leaves featurename and state unset.
        /// </summary>
        public RedlineResult(string _layertype, string _distance, GSOPoint3d _marker)
        {
            this.layertype = _layertype;
            this.distance = _distance;
            this.marker = _marker;
        }

        /// <summary>
        /// Fills the max/min distance pairs and their points plus distance and area; marker is not
        /// set.
        /// </summary>
        public RedlineResult(string _layertype, string _maxdis,string _mindis, GSOPoint3d _maxpt,GSOPoint3d _maxcpt, GSOPoint3d _minpt, GSOPoint3d _mincpt, string _dist,string _area)
        {
            this.layertype = _layertype;
            this.maxdis = _maxdis;
            this.mindis = _mindis;
            this.maxpt = _maxpt;
            this.maxcpt = _maxcpt;
            this.minpt = _minpt;
            this.mincpt = _mincpt;
            this.distance = _dist;
            this.area = _area;
             
        }

        /// <summary>
        /// The only constructor that leaves layertype unset; it fills the polygon, its
        /// connecting-line centre point, the interpolated points and the area.
        /// </summary>
        public RedlineResult(GSOGeoPolygon3D _poly, GSOPoint3d _cpt, List<GSOPoint3d> _inpts, string _pdArea)
        {
            poly = _poly;
            cpt = _cpt;
            inpts = _inpts;
            area = _pdArea;
        }
    }
}
