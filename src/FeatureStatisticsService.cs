/*
 * Counts and measures the features of a GeoScene feature layer, either across the whole layer or
 * only those inside a given polygon. Each method first gathers candidate features (all features,
 * or FindFeaturesInPolygon when a polygon is given), then filters them on an attribute: a numeric
 * range, the 管径_毫米 diameter, the 材质 material or the 附属物名称 name. It packs the resulting count, and
 * for polylines the summed space length, into FeaturesClassfyResult objects.
 * getPipesInfoByValueSection relies on getPipesByValueSection for its filtering. No state is kept
 * between calls, and each method that takes a layer returns null when that layer is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeoScene.Data;
using WHC.Pager.Entity;
using GeoScene.Geometry;
using GeoScene.Globe;
using GeoScene.Display;

namespace Zallavo
{
    /// <summary>
    /// 用于进行要素归类、要素统计的一系列方法
    /// </summary>
    class FeatureStatisticsService
    {
        /// <summary>
        /// 找出点位图层中的某一类型附属物设施
        /// </summary>
        private GSOFeatures Intersect_PointLayerByType(GSOGeoPolygon3D polygon, GSOLayer layer, string type)
        {
            if (layer == null) return null;
            GSOFeatureLayer _layer = layer as GSOFeatureLayer;
            // Without a polygon the layer is queried through GetFeatureByFieldValue; with a
            // polygon the loop below keeps names ending in type, so type "X" also keeps "AX".
            if (polygon == null) return _layer.GetFeatureByFieldValue("附属物名称", type, true);
            GSOFeatures feats = _layer.FindFeaturesInPolygon(polygon, false);
            GSOFeatures _feats = new GSOFeatures();
            for (int i = 0; i < feats.Length; i++)
            {
                if (feats[i].GetFieldAsString("附属物名称").EndsWith(type))
                {
                    _feats.Add(feats[i]);
                }
            }
            return _feats;
        }
        /// <summary>
        /// 根据传入的要素集合统计数量
        /// </summary>
        public Dictionary<string, int> getFeatureCountByFeatures(GSOFeatures feats)
        {
            // An empty or null collection yields null rather than an empty dictionary.
            if (feats == null || feats.Length == 0) return null;
            // The single entry is keyed by the first feature's 附属物名称, so the collection is
            // expected to hold one kind only; three features starting with kind A give {A: 3}.
            return new Dictionary<string, int>() { { feats[0].GetFieldAsString("附属物名称"), feats.Length } };
        }
        /// <summary>
        /// 根据设定的数值区间，对其管线统计长度、条数
        /// </summary>
        /// <param name="polygon">统计区域</param>
        /// <param name="min">min为null时，则统计比max小的数据</param>
        /// <param name="max">max为null则统计比min大的数据，全部为null则统计全部</param>
        /// <param name="fieldName">数值字段名</param>
        public FeaturesClassfyResult getPipesInfoByValueSection(GSOGeoPolygon3D polygon, GSOLayer layer, double? min, double? max, string fieldName)
        {
            if (layer == null) return null;
            FeaturesClassfyResult _retRlt = new FeaturesClassfyResult();
            double _sumLength = 0;
            int _n = 0;
            // Filtering is delegated to getPipesByValueSection, so its inclusive bounds and null
            // handling apply here too.
            GSOFeatures feats = getPipesByValueSection(polygon, layer, min, max, fieldName);
            for (int i = 0; i < feats.Length; i++)
            {
                GSOGeoPolyline3D _tPolyline = feats[i].Geometry as GSOGeoPolyline3D;
                double _tLength = _tPolyline.GetSpaceLength(true, 6378137);
                _sumLength += _tLength;
                _n++;
            }
            // The label marks an open side with 不限, for example min 100 and max 200 give
            // "100-200", min null and max 200 give "不限200", and min 100 and max null give
            // "100-不限".
            string rangeValue = (min == null ? "不限" : (min + "-")) + (max == null ? "不限" : max + "");
            _retRlt.layerName = layer.Caption;
            _retRlt.groupFieldValue = rangeValue;
            _retRlt.ncount = _n;
            // The total length is rounded to two decimals before it is stored.
            _retRlt.sum = Math.Round(_sumLength, 2);
            return _retRlt;

        }
        /// <summary>
        /// 根据数值区间筛选管线
        /// </summary>
        public GSOFeatures getPipesByValueSection(GSOGeoPolygon3D polygon, GSOLayer layer, double? min, double? max, string fieldName)
        {
            if (layer == null) return null;
            GSOFeatures feats_ret = new GSOFeatures();
            GSOFeatureLayer _layer = layer as GSOFeatureLayer;
            GSOFeatures feats = polygon == null ? _layer.GetAllFeatures() : _layer.FindFeaturesInPolygon(polygon, false);
            // A null bound becomes the extreme double value, which leaves that side of the range
            // open; both null keeps every feature.
            double _min = min ?? double.MinValue;
            double _max = max ?? double.MaxValue;
            for (int i = 0; i < feats.Length; i++)
            {
                double _tField = feats[i].GetFieldAsDouble(fieldName);
                // Both bounds are inclusive, so a value of exactly 100 passes when min is 100.
                if (_tField >= _min && _tField <= _max)
                {
                    feats_ret.Add(feats[i]);
                }
            }
            return feats_ret;
        }
        /// <summary>
        ///对管线进行按管径归类，即统计各管径管线的总长度、条数
        /// </summary>
        public List<FeaturesClassfyResult> groupPipeByDiameter(GSOGeoPolygon3D polygon, GSOLayer layer)
        {
            if (layer == null) return null;
            List<FeaturesClassfyResult> _retRlt = new List<FeaturesClassfyResult>();
            GSOFeatureLayer _layer = layer as GSOFeatureLayer;
            GSOFeatures feats = polygon == null ? _layer.GetAllFeatures() : _layer.FindFeaturesInPolygon(polygon, false);
            // The first pass collects each distinct diameter once, comparing the float values
            // exactly.
            List<float> _diameters = new List<float>();
            for (int i = 0; i < feats.Length; i++)
            {
                if (!_diameters.Contains(feats[i].GetFieldAsFloat("管径_毫米")))
                {
                    _diameters.Add(feats[i].GetFieldAsFloat("管径_毫米"));
                }
            }
            // Sorting ascending makes the returned groups run from smallest to largest diameter.
            _diameters.Sort();
            if (_diameters.Count > 0)
            {
                for (int j = 0; j < _diameters.Count; j++)
                {
                    double _lengthSum = 0;
                    int _n = 0;
                    // Each diameter rescans every feature, so the cost grows with distinct
                    // diameters times features.
                    for (int i = 0; i < feats.Length; i++)
                    {
                        if (feats[i].GetFieldAsFloat("管径_毫米") == _diameters[j])
                        {
                            GSOGeoPolyline3D _tPolyline = feats[i].Geometry as GSOGeoPolyline3D;
                            double _tLength = _tPolyline.GetSpaceLength(true, 6378137);
                            _lengthSum += _tLength;
                            _n++;
                        }
                    }
                    FeaturesClassfyResult _rlt = new FeaturesClassfyResult();
                    _rlt.layerName = layer.Caption;
                    // The group is labelled by the diameter's ToString, for example "300".
                    _rlt.groupFieldValue = _diameters[j].ToString();
                    _rlt.ncount = _n;
                    _rlt.sum = Math.Round(_lengthSum, 2);
                    _retRlt.Add(_rlt);
                }
            }
            return _retRlt;
        }
        /// <summary>
        /// 统计该图幅内各类附属物设施情况
        /// </summary>
        /// <param name="polygon">统计范围，若为null，则对整个图层进行统计</param>
        public List<FeaturesClassfyResult> groupAccessories(GSOGeoPolygon3D polygon, GSOLayer layer)
        {
            if (layer == null) return null;
            List<FeaturesClassfyResult> _retRlt = new List<FeaturesClassfyResult>();
            GSOFeatureLayer _layer = layer as GSOFeatureLayer;
            // The list of accessory names to count depends on the layer's Name, not its Caption.
            string[] accStrs = Utility.getAccStrsByLayer(layer.Name);
            for (int i = 0; i < accStrs.Length; i++)
            {
                GSOFeatures feats_tag = null;
                int _n = 0;
                if (polygon == null)
                {
                    feats_tag = _layer.GetFeatureByFieldValue("附属物名称", accStrs[i], true);
                    _n = feats_tag.Length;
                }
                else
                {
                    // The polygon search runs again for each accessory name, and matching here
                    // uses Contains on 附属物名称, not the lookup used in the whole-layer case.
                    GSOFeatures feats = _layer.FindFeaturesInPolygon(polygon, false);
                    GSOFeatures _tempFeats = new GSOFeatures();
                    for (int j = 0; j < feats.Length; j++)
                    {
                        if (feats[j].GetFieldAsString("附属物名称").Contains(accStrs[i]))
                            _tempFeats.Add(feats[j]);
                    }
                    _n = _tempFeats.Length;
                }
                FeaturesClassfyResult _rlt = new FeaturesClassfyResult();
                // Here layerName carries the accessory name, groupFieldValue stays unset and sum
                // stays 0.
                _rlt.layerName = accStrs[i];
                _rlt.ncount = _n;
                _retRlt.Add(_rlt);
                
            }
            return _retRlt;
        }
        /// <summary>
        /// 对管线按材质进行统计
        /// </summary>
        public FeaturesClassfyResult groupPipeByMaterial(GSOGeoPolygon3D polygon, GSOLayer layer, string material)
        {
            if (layer == null) return null;
            FeaturesClassfyResult _retRlt = new FeaturesClassfyResult();
            GSOFeatureLayer _layer = layer as GSOFeatureLayer;
            GSOFeatures feats = polygon == null ? _layer.GetAllFeatures() : _layer.FindFeaturesInPolygon(polygon, false);
            // Choosing 无 counts features whose 材质 is an empty string; the returned groupFieldValue
            // still reads 无.
            string _material = material == "无" ? "" : material;
            double _lengthSum = 0;
            int _n = 0;
            for (int i = 0; i < feats.Length; i++)
            {
                if (feats[i].GetFieldAsString("材质").Equals(_material))
                {
                    GSOGeoPolyline3D _tPolyline = feats[i].Geometry as GSOGeoPolyline3D;
                    // Features whose geometry is not a polyline are skipped and neither counted
                    // nor measured.
                    if (_tPolyline != null)
                    {
                        double _length = _tPolyline.GetSpaceLength(true, 6378137);
                        _lengthSum += _length;
                        _n++;
                    }
                }
            }
            _retRlt.layerName = layer.Caption;
            _retRlt.groupFieldValue = material;
            _retRlt.ncount = _n;
            // The sum is stored as the full, unrounded total length.
            _retRlt.sum = _lengthSum;
            return _retRlt;

        }
    }
}
