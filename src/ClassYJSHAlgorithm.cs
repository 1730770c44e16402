/*
 * For a selected polyline feature, finds lines in other pipeline layers that lie within a
 * clearance distance, which ClassYJSHModel.CalculateDistance gives for each pair of layer
 * captions. A buffer polygon of that width around the selected line selects candidate features in
 * each layer. For each candidate, GetDataTableResult is called twice, first for vertical and then
 * for horizontal distance. Each call measures the distance with the globe's 3D analysis,
 * highlights the feature and labels the distance on the globe. It returns a result row only when
 * the measured value falls inside the allowed range, and the rows are collected separately into
 * shV and shH.
 */
using System;
using System.Collections.Generic;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    class ClassYJSHAlgorithm
    {
        /// <summary>
        /// 邻近距离分析
        /// </summary>
        /// <param name="selectedFeature">选中地物</param>
        /// <param name="_pipelineLayerNames">管线图层名称</param>
        /// <param name="globeControl"></param>
        public static void distanceAnalysis(GSOFeature selectedFeature, List<string> _pipelineLayerNames, GSOGlobeControl globeControl, out List<ClassDataTableParam> shV, out List<ClassDataTableParam> shH)
        {
            // Both outputs start empty, so callers get empty lists rather than null when no layer
            // yields a match.
            shV = new List<ClassDataTableParam>();
            shH = new List<ClassDataTableParam>();
            ClassDataTableParam classDataTableParamH, classDataTableParamV;
            GSOGeoPolyline3D selectedGSOGeoPolyline3D = selectedFeature.Geometry as GSOGeoPolyline3D;
            string selectedFeatureDatasetCaption = selectedFeature.Dataset.Caption;
            for (int i = 0; i < _pipelineLayerNames.Count; i++)
            {
                GSOLayer layer = globeControl.Globe.Layers.GetLayerByCaption(_pipelineLayerNames[i]);
                // Skips the selected feature's own layer and any caption that matches no layer on
                // the globe.
                if (selectedFeatureDatasetCaption == _pipelineLayerNames[i] || layer == null) continue;

                double distance = ClassYJSHModel.CalculateDistance(selectedFeature.Dataset.Caption, _pipelineLayerNames[i]);
                // The buffer width equals the clearance distance, so only features close enough to
                // possibly violate it are measured.
                GSOGeoPolygon3D targetPolygon = selectedGSOGeoPolyline3D.CreateBuffer(distance, true, 5, true, false);
                GSOFeatures targetFeatures = layer.FindFeaturesInPolygon(targetPolygon, false);
                if (targetFeatures.Length == 0)
                {
                    continue;
                }
                else
                {
                    for (int j = 0; j < targetFeatures.Length; j++)
                    {
                        GSOGeoPolyline3D targetLine = targetFeatures[j].Geometry as GSOGeoPolyline3D;
                        // The vertical and horizontal checks are independent, so one target can
                        // add a row to shV, shH, both or neither.
                        classDataTableParamV = GetDataTableResult(globeControl, distance, selectedGSOGeoPolyline3D, targetLine, targetFeatures[j], selectedFeatureDatasetCaption, true);
                        if (classDataTableParamV != null) shV.Add(classDataTableParamV);
                        classDataTableParamH = GetDataTableResult(globeControl, distance, selectedGSOGeoPolyline3D, targetLine, targetFeatures[j], selectedFeatureDatasetCaption, false);
                        if (classDataTableParamH != null) shH.Add(classDataTableParamH);
                    }
                }
            }
        }

        private static ClassDataTableParam GetDataTableResult(GSOGlobeControl globeControl, double distance, GSOGeoPolyline3D selectFeatureLine, GSOGeoPolyline3D targetLine, GSOFeature feature, string selectedFeatureCaption, bool isVer)
        {
            ClassDataTableParam cdtp = new ClassDataTableParam();
            GSOPoint3d startPosit = new GSOPoint3d();
            GSOPoint3d stopPosit = new GSOPoint3d();
            GSOPoint3d topPt = new GSOPoint3d();
            GSOPoint3d bottomPt = new GSOPoint3d();
            double curDis = isVer ? globeControl.Globe.Analysis3D.ComputeVerticalDistance(selectFeatureLine, targetLine, out startPosit, out stopPosit, out topPt, out bottomPt, false) :
                 globeControl.Globe.Analysis3D.ComputeHorizonDistance(selectFeatureLine, targetLine, out startPosit, out stopPosit, out topPt, out bottomPt, false);
            // Every candidate inside the buffer is highlighted, even when no row is returned for
            // it.
            feature.HighLight = true;

            string disType = isVer ? "垂直" : "水平";
            // A distance of exactly zero gets no label, while any nonzero value, negative ones
            // included, is labeled between topPt and bottomPt.
            if (Math.Abs(curDis) > 0)
                ClassAddMakerToGlobel.LabelDistance(topPt, bottomPt, curDis, true, globeControl, disType);

            // Worked example: with distance 1.5 and curDis 0.8, the row gets resultDis "0.80" and
            // dis "1.50". With curDis 1.5 the strict comparison gives null, and any curDis of -1
            // or below is also rejected.
            if (curDis > -1 && curDis < distance)
            {
                cdtp.selectedFeatureCaption = selectedFeatureCaption;
                cdtp.selectedFeatureName = selectFeatureLine.Name;
                cdtp.targetFeatureCaption = feature.Dataset.Caption;
                cdtp.targetFeatureName = targetLine.Name;
                cdtp.resultDis = curDis.ToString("0.00");
                cdtp.dis = distance.ToString("0.00");
                return cdtp;
            }
            // Null tells distanceAnalysis not to add a row.
            return null;
        }

    }
}
