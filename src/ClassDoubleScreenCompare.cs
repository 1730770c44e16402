/*
 * Matches a pipeline feature on one globe with its counterpart on the other globe and measures
 * distances between two lines. Layer captions on globeControl2 carry a 施工 prefix over those on
 * globeControl1, except that 供电管线 pairs with 施工电力管线. getSameFeatureFromOtherGlobe picks the
 * opposite layer and collects its features inside resPolygon. It keeps those that pass
 * isSimilarFeature, whose buffer test runs in both directions through isSameFeature.
 * getMostSimilarFeatureFromFeatures then returns and highlights the candidate closest in length.
 * CalculateDistance stands apart: it computes vertical and horizontal distances and labels them on
 * both globes.
 */
using System;
using System.Data.OleDb;
using System.Windows;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    class ClassDoubleScreenCompare
    {
        //获取与当前管线相似的管线
        public static GSOFeature getSameFeatureFromOtherGlobe(GSOFeature feature, GSOGlobeControl globeControl1, GSOGlobeControl globeControl2, double bufferWidth, GSOGeoPolygon3D resPolygon)
        {
            GSOLayer layer;
            GSOFeatures features = new GSOFeatures();
            // A caption without the 施工 prefix marks a globeControl1 feature, so candidates come
            // from globeControl2; the else branch does the reverse. Both branches pass the
            // globeControl1 feature to isSimilarFeature first, because it looks up its first
            // argument's layer on globeControl1 and its second on globeControl2.
            if (!feature.Dataset.Caption.StartsWith("施工"))
            {
                //依次获取施工地图上的控制设施
                if (feature.Dataset.Caption.Equals("供电管线"))
                {
                    // This is the one caption pair that does not follow the plain prefix rule.
                    layer = globeControl2.Globe.Layers.GetLayerByCaption("施工电力管线");
                }
                else
                {
                    layer = globeControl2.Globe.Layers.GetLayerByCaption("施工" + feature.Dataset.Caption);
                }
                // Only features inside resPolygon become candidates, which limits how many buffer
                // tests run.
                GSOFeatures fs = layer.FindFeaturesInPolygon(resPolygon, false);
                for (int i = 0; i < fs.Length; i++)
                {
                    if (isSimilarFeature(feature, fs[i], globeControl1, globeControl2, bufferWidth))
                        features.Add(fs[i]);
                }
            }
            else
            {
                //依次获取当前电力地图上的控制设施
                if (feature.Dataset.Caption.Equals("施工电力管线"))
                {
                    layer = globeControl1.Globe.Layers.GetLayerByCaption("供电管线");
                }
                else
                {
                    // A caption 施工X maps back to X on globeControl1.
                    layer = globeControl1.Globe.Layers.GetLayerByCaption(feature.Dataset.Caption.Replace("施工", ""));
                }
                GSOFeatures fs = layer.FindFeaturesInPolygon(resPolygon, false);
                for (int i = 0; i < fs.Length; i++)
                {
                    if (isSimilarFeature(fs[i], feature, globeControl1, globeControl2, bufferWidth))
                        features.Add(fs[i]);
                }
            }
            // The result is null when no candidate passed the buffer test.
            return getMostSimilarFeatureFromFeatures(feature, features);
        }

        //获取长度最接近的管线
        private static GSOFeature getMostSimilarFeatureFromFeatures(GSOFeature feature, GSOFeatures features)
        {
            double similarScore = 0.0;
            GSOFeature resultFeature = new GSOFeature();//存放的结果相似度的控制设施
            GSOGeoPolyline3D resultPolyline = feature.Geometry as GSOGeoPolyline3D;
            // With no candidates the result is null, and nothing is highlighted.
            if (features.Length == 0)
                return null;
            // A single candidate is returned and highlighted without any length comparison.
            if (features.Length == 1)
            {
                resultFeature = features[0];
                resultFeature.HighLight = true;
            }
            else
            {
                for (int i = 0; i < features.Length; i++)
                {
                    GSOGeoPolyline3D polyline = features[i].Geometry as GSOGeoPolyline3D;
                    double disMeter = polyline.GetSpaceLength(false, 6378137);
                    // The score is the absolute length difference, so lower is closer. With a 120
                    // m reference and candidates of 100 m and 130 m, the scores are 20 and 10, and
                    // the second candidate wins. This path needs the reference and every candidate
                    // to have polyline geometry.
                    double score = Math.Abs(disMeter - resultPolyline.GetSpaceLength(false, 6378137));
                    if (i == 0)
                    {
                        resultFeature = features[0];
                        resultFeature.HighLight = true;
                        similarScore = score;
                    }
                    else
                    {
                        // The strict comparison means a tie keeps the earlier candidate.
                        // Un-highlighting the previous best leaves only the winner highlighted.
                        if (score < similarScore)
                        {
                            resultFeature.HighLight = false;
                            resultFeature = features[i];
                            resultFeature.HighLight = true;
                            similarScore = score;
                        }
                    }
                }
            }
            return resultFeature;
        }

        //判断图形是否相交
        private static bool isSameFeature(GSOFeature feature1, GSOFeature feature2, GSOLayer layer, double bufferWidth)
        {
            GSOGeoPolyline3D polyline = feature1.Geometry as GSOGeoPolyline3D;
            if (polyline == null)
                return false;
            // Feature1's line is buffered at twice bufferWidth. Any result other than a polygon
            // counts as no match.
            GSOGeoPolygon3D buffer = polyline.CreateBuffer(bufferWidth * 2, true, 5, true, false);
            if (buffer == null)
                return false;
            GSOFeatures feasResult = layer.FindFeaturesInPolygon(buffer, true);
            if (feasResult == null || feasResult.Length <= 0)
                return false;
            for (int i = 0; i < feasResult.Length; i++)
            {
                // Hits are matched to feature2 by Name alone, so any feature in the buffer that
                // shares that name counts as a match.
                if (feasResult[i].Name == feature2.Name)
                {
                    return true;
                }
            }
            return false;
        }

        //比较两条线之间的缓冲区是否相交
        private static bool isSimilarFeature(GSOFeature srcFeature, GSOFeature dscFeature, GSOGlobeControl globeControl1, GSOGlobeControl globeControl2, double bufferWidth)
        {
            GSOLayer layer2 = globeControl2.Globe.Layers.GetLayerByCaption(dscFeature.Dataset.Caption);
            GSOLayer layer1 = globeControl1.Globe.Layers.GetLayerByCaption(srcFeature.Dataset.Caption);
            // The pair counts as similar if either line's buffer reaches the other, so one
            // direction is enough.
            if (!isSameFeature(srcFeature, dscFeature, layer2, bufferWidth) && !isSameFeature(dscFeature, srcFeature, layer1, bufferWidth))
            {
                return false;
            }
            return true;
        }

        //计算两条线的距离
        public static void CalculateDistance(GSOGeoPolyline3D line1, GSOGeoPolyline3D line2, out double horizonDistance, out double verticalDistance, GSOGlobeControl globeControl1, GSOGlobeControl globeControl2)
        {
            GSOPoint3d firstPoint, lastPoint, sidePoint1, sidePoint2;
            // The side points are out values that the horizontal computation overwrites. Each
            // label is therefore drawn straight after its own computation.
            verticalDistance = globeControl1.Globe.Analysis3D.ComputeVerticalDistance(line1, line2, out firstPoint, out lastPoint, out sidePoint1, out sidePoint2, false);
            ClassAddMakerToGlobel.LabelDistance(sidePoint1, sidePoint2, verticalDistance, true, "垂直", globeControl1, globeControl2);
            // Both distances come from globeControl1's analysis, but LabelDistance receives both
            // globe controls.
            horizonDistance = globeControl1.Globe.Analysis3D.ComputeHorizonDistance(line1, line2, out firstPoint, out lastPoint, out sidePoint1, out sidePoint2, false);
            ClassAddMakerToGlobel.LabelDistance(sidePoint1, sidePoint2, horizonDistance, true, "水平", globeControl1, globeControl2);
        }
    }
}
