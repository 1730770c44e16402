using System.Collections.Generic;

using GeoScene.Data;

namespace Zallavo
{
    // 存储红线结果
    class RedlineResult
    {
        /// <summary>
        /// Values are stored as display strings. Each constructor fills only its own subset of
        /// fields, and the rest keep their defaults.
        /// </summary>
        public string layertype;

        public string featurename;

        public string distance;

        public string state;

        public GSOPoint3d marker;

        public string maxdis;

        public string mindis;

        public GSOPoint3d maxpt;

        public GSOPoint3d maxcpt;

        public GSOPoint3d minpt;

        public GSOPoint3d mincpt;

        public GSOPoint3d cpt;

        public List<GSOPoint3d> inpts;

        public GSOGeoPolygon3D poly;

        public string area;

        public RedlineResult(string _layertype, string _featurename, string _distance, string _state, GSOPoint3d _marker)
        {
            layertype = _layertype;
            featurename = _featurename;
            distance = _distance;
            state = _state;
            marker = _marker;
        }

        /// <summary>
        /// Leaves featurename and state null.
        /// </summary>
        public RedlineResult(string _layertype, string _distance, GSOPoint3d _marker)
        {
            layertype = _layertype;
            distance = _distance;
            marker = _marker;
        }

        public RedlineResult(string _layertype, string _maxdis, string _mindis, GSOPoint3d _maxpt, GSOPoint3d _maxcpt, GSOPoint3d _minpt, GSOPoint3d _mincpt, string _dist, string _area)
        {
            layertype = _layertype;
            maxdis = _maxdis;
            mindis = _mindis;
            maxpt = _maxpt;
            maxcpt = _maxcpt;
            minpt = _minpt;
            mincpt = _mincpt;
            distance = _dist;
            area = _area;
        }

        /// <summary>
        /// This overload leaves layertype unset, so it stays null.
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
