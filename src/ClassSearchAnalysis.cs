/*
 * Builds attribute queries against pipeline layers and highlights or marks the matching features
 * on a GeoScene globe. The two ResultDataTable overloads build a SQL text from the layer's field
 * list and run it through OledbHelper. ResultRelationAnalysis merges point-layer names and hands
 * off to LineRelation or PointRelation. Those two buffer a feature's endpoints or centre and
 * highlight nearby features in the other layer group. AddMakerToLineFeature flies to a feature and
 * labels it via createLabel, while convertGSOFeatures2DataTable and getFields turn features and
 * dataset schemas into tabular form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GeoScene.Globe;
using GeoScene.Data;
using GeoScene.Engine;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace Zallavo
{
    class ClassSearchAnalysis
    {
        /// <summary>
        /// 符合条件要素集合
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="m_globeControl"></param>
        /// <param name="layerName"></param>
        /// <param name="filedObject"></param>
        /// <param name="filedValue"></param>
        /// <returns></returns>
        public static DataTable ResultDataTable(out DataTable dt, GSOGlobeControl m_globeControl, string layerName, string filedObject, string filedValue)
        {
            // The column list always comes from GetpipeLineFields.GetFields, so both branches
            // select the same columns and differ only in the where clause.
            string selectSql = "";

            // An empty field name means no filter, so every row of the layer is returned.
            if (filedObject == "")
            {
                selectSql = "select " + GetpipeLineFields.GetFields(layerName, m_globeControl) + " from " + layerName;
            }
            else
            {
                // Doubling each single quote keeps the value inside the quoted LIKE pattern. For
                // example, O'Neil becomes O''Neil and matches rows containing that text anywhere,
                // because of the surrounding % wildcards.
                string safeValue = filedValue == null ? null : filedValue.Replace("'", "''");
                selectSql = "select " + GetpipeLineFields.GetFields(layerName, m_globeControl) + " from " + layerName + " where " + filedObject + " like '%" + safeValue + "%'";
            }

            // The same table is stored in the out parameter and returned, so callers can use
            // either.
            dt = OledbHelper.QueryTable(selectSql);

            return dt;

        }
        /// <summary>
        /// 符合条件的要素集合
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="m_globeControl"></param>
        /// <param name="layerName"></param>
        /// <param name="filedObject"></param>
        /// <param name="mathT"></param>
        /// <param name="leftFiledValue"></param>
        /// <param name="rightFiledValue"></param>
        /// <returns></returns>
        public static DataTable ResultDataTable(out DataTable dt, GSOGlobeControl m_globeControl, string layerName, string filedObject, string mathT,
            string leftFiledValue, string rightFiledValue)
        {
            string selectSql = "";

            // With the 区间 option, both bounds are strict. Field Diameter with 100 and 300 gives
            // "Diameter>100 and Diameter<300", so rows equal to either bound are excluded.
            if (mathT == "区间")
            { selectSql = "select " + GetpipeLineFields.GetFields(layerName, m_globeControl) + " from " + layerName + " where " + filedObject + ">" + ToSqlLiteral(leftFiledValue) + " and " + filedObject + "<" + ToSqlLiteral(rightFiledValue); }
            else
            { selectSql = "select " + GetpipeLineFields.GetFields(layerName, m_globeControl) + " from " + layerName + " where " + filedObject + mathT + ToSqlLiteral(rightFiledValue); }
            dt = OledbHelper.QueryTable(selectSql);

            return dt;

        }

        /// <summary>
        /// Turns a user value into a SQL literal: finite numbers are emitted bare, and everything
        /// else is quoted text.
        /// </summary>
        private static string ToSqlLiteral(string value)
        {
            double number;
            // Parsing uses the invariant culture, so "12.50" becomes 12.5 regardless of machine
            // locale. "NaN" and "Infinity" parse but are rejected here and end up quoted.
            if (value != null && double.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                && !double.IsNaN(number) && !double.IsInfinity(number))
            {
                // The round-trip "R" format keeps every significant digit, so the number compared
                // in SQL is the one parsed.
                return number.ToString("R", CultureInfo.InvariantCulture);
            }
            // Non-numeric input is single-quoted with embedded quotes doubled. Null becomes the
            // empty literal '', and "abc" becomes 'abc'.
            return "'" + (value == null ? "" : value.Replace("'", "''")) + "'";
        }

        #region 符合条件进行相关性分析

        public static void ResultRelationAnalysis(GSOGlobeControl m_globeControl, GSOFeature feature, List<string> valveLayerNames,
           List<string> workwellLayerNames, List<string> instrumenLayerNames, List<string> pipefittingLayerNames, List<string> m_PipelineLayerNames, double valueAllowance)
        {
            // The four point-layer lists are merged without duplicates, so each layer is searched
            // only once even if it appears in several categories.
            List<string> pointLayerNames = new List<string>();

            for (int i = 0; i < valveLayerNames.Count; i++)
            {
                if (!pointLayerNames.Contains(valveLayerNames[i]))
                {
                    pointLayerNames.Add(valveLayerNames[i]);
                }
            }
            for (int i = 0; i < workwellLayerNames.Count; i++)
            {
                if (!pointLayerNames.Contains(workwellLayerNames[i]))
                {
                    pointLayerNames.Add(workwellLayerNames[i]);
                }
            }
            for (int i = 0; i < instrumenLayerNames.Count; i++)
            {
                if (!pointLayerNames.Contains(instrumenLayerNames[i]))
                {
                    pointLayerNames.Add(instrumenLayerNames[i]);
                }
            }
            for (int i = 0; i < pipefittingLayerNames.Count; i++)
            {
                if (!pointLayerNames.Contains(pipefittingLayerNames[i]))
                {
                    pointLayerNames.Add(pipefittingLayerNames[i]);
                }
            }

            // Lines are checked against point layers at their two ends; any other geometry is
            // checked against pipeline layers around its centre.
            if (feature.Geometry.Type == EnumGeometryType.GeoPolyline3D)
            {
                LineRelation(m_globeControl, feature, pointLayerNames, valueAllowance);
            }
            else
            {
                PointRelation(m_globeControl, feature, m_PipelineLayerNames, valueAllowance);
            }
        }
        private static void LineRelation(GSOGlobeControl m_globeControl, GSOFeature feature, List<string> pointLayerNames, double valueAllowance)
        {

            GSOFeatures features = new GSOFeatures();

            GSOGeoPolyline3D line = feature.Geometry as GSOGeoPolyline3D;
            //计算空间长度
            double length = line.GetSpaceLength(false, 6378137.0);
            // The first vertex of the first part is the line's start.
            GSOPoint3d firstPoint = line[0][0];
            GSOGeoPolyline3D polyline = new GSOGeoPolyline3D();
            GSOPoint3ds ps = new GSOPoint3ds();
            ps.Add(firstPoint);
            // X is nudged by 5E-10 to create a second, almost coincident vertex. The two-vertex
            // polyline then lets CreateBuffer build a polygon of radius valueAllowance around the
            // start point.
            firstPoint.X = firstPoint.X - 5E-10;
            ps.Add(firstPoint);
            polyline.AddPart(ps);
            GSOGeoPolygon3D geoPolygon3ds = polyline.CreateBuffer(valueAllowance, true, 5, true, false);

            //计算管道邻域分析
            int index = 0;
            // Layers not found by caption are skipped. Matches from every other layer are
            // collected into features before any highlighting happens.
            while (index < pointLayerNames.Count)
            {
                GSOLayer layer = m_globeControl.Globe.Layers.GetLayerByCaption(pointLayerNames[index]);
                if (layer == null)
                {
                    index++;
                    continue;
                }

                GSOFeatures feas = layer.FindFeaturesInPolygon(geoPolygon3ds, false);
                if (feas != null && feas.Length > 0)
                {
                    for (int j = 0; j < feas.Length; j++)
                    {
                        features.Add(feas[j]);
                    }
                }
                index++;
            }
            //计算管道邻域分析
            GSOPoint3d endPoint = line[line.PartCount - 1][line[line.PartCount - 1].Count - 1];
             polyline = new GSOGeoPolyline3D();
             ps = new GSOPoint3ds();
            ps.Add(endPoint);
            endPoint.X = endPoint.X - 5E-10;
            ps.Add(endPoint);
            polyline.AddPart(ps);
            geoPolygon3ds = polyline.CreateBuffer(valueAllowance, true, 5, true, false);
            
            index = 0;
            // A feature lying within both end buffers is added twice; highlighting it twice has
            // the same result.
            while (index < pointLayerNames.Count)
            {
                GSOLayer layer = m_globeControl.Globe.Layers.GetLayerByCaption(pointLayerNames[index]);
                if (layer == null)
                {
                    index++;
                    continue;
                }

                GSOFeatures feas = layer.FindFeaturesInPolygon(geoPolygon3ds, false);
                if (feas != null && feas.Length > 0)
                {
                    for (int j = 0; j < feas.Length; j++)
                    {
                        features.Add(feas[j]);
                    }
                }
                index++;
            }
            // Highlighting happens only after both ends are searched, and null entries are
            // skipped.
            for (int i = 0; i < features.Length; i++)
            {
                GSOFeature gsofea = features[i];
                if (gsofea != null)
                {
                    gsofea.HighLight = true;
                }

            }
        }
        private static void PointRelation(GSOGlobeControl m_globeControl, GSOFeature feature, List<string> m_PipelineLayerNames, double valueAllowance)
        {
            // The geometry's centre point is buffered with the same nudge trick, so a point
            // feature searches a radius of valueAllowance around itself.
            GSOPoint3d geoObjectPoint = feature.Geometry.GeoCenterPoint;
            GSOGeoPolyline3D polyline = new GSOGeoPolyline3D();
            GSOPoint3ds ps = new GSOPoint3ds();
            ps.Add(geoObjectPoint);
            geoObjectPoint.X = geoObjectPoint.X - 5E-10;
            ps.Add(geoObjectPoint);
            polyline.AddPart(ps);
            GSOGeoPolygon3D geoPolygon3ds = polyline.CreateBuffer(valueAllowance, true, 5, true, false);

            //计算阀井邻域管道分析
            int index = 0;
            // Unlike LineRelation, matches are highlighted immediately as each pipeline layer is
            // searched.
            while (index < m_PipelineLayerNames.Count)
            {
                GSOLayer layer = m_globeControl.Globe.Layers.GetLayerByCaption(m_PipelineLayerNames[index]);
                if (layer == null)
                {
                    index++;
                    continue;
                }
                GSOFeatures feas = layer.FindFeaturesInPolygon(geoPolygon3ds, false);
                if (feas != null && feas.Length > 0)
                {
                    for (int j = 0; j < feas.Length; j++)
                    {
                        GSOFeature gso = feas[j];
                        if (gso != null)
                        {
                            gso.HighLight = true;
                        }
                    }
                }
                index++;
            }
        }

        #endregion

        #region 属性查找管道定位

        /// <summary>
        /// 为符合条件的要素添加Marker
        /// </summary>
        /// <param name="glb"></param>
        /// <param name="feature"></param>
        public static void AddMakerToLineFeature(GSOGlobeControl glb, GSOFeature feature)
        {
            //先清除上一次点击的Marker
            glb.Globe.MemoryLayer.RemoveAllFeature();

            // The memory layer is cleared before the null check, so passing null still removes the
            // previous marker.
            if (feature == null) return;


            GSOFeature labelFeature = new GSOFeature();
            GSOGeoPoint3D point = new GSOGeoPoint3D();
            GSOPoint3d center = new GSOPoint3d();
            // Models take their position directly, and the jump target copies it coordinate by
            // coordinate.
            if (feature.Geometry.Type == EnumGeometryType.GeoModel)
            {
                GSOGeoModel geoModel = feature.Geometry as GSOGeoModel;
                point.Position = geoModel.Position;
                center.X = point.X;
                center.Y = point.Y;
                center.Z = point.Z;
            }
            else
            {
                GSOGeoPolyline3D polyLine = feature.Geometry as GSOGeoPolyline3D;
                // A polyline whose first part has one vertex or fewer leaves center and point at
                // their newly constructed values, and the jump and label use those values.
                if (polyLine[0].Count > 1)
                {
                    center = polyLine.GeoCenterPoint;
                    point.X = center.X;
                    point.Y = center.Y;
                    point.Z = center.Z;
                }
            }

            // The camera jumps to center with absolute altitude and a distance of 50.
            glb.Globe.JumpToPosition(center, EnumAltitudeMode.Absolute, 50);

            // createLabel fills labelFeature through its out parameter; its return value is the
            // same feature and is not used here.
            createLabel(out labelFeature, point, feature.Name);

            labelFeature.Visible = true;
            glb.Globe.MemoryLayer.AddFeature(labelFeature);

            // Refresh redraws the control so the new marker appears.
            glb.Refresh();

        }
        /// <summary>
        /// 创建Label要素
        /// </summary>
        /// <param name="feature"></param>
        /// <param name="point"></param>
        /// <param name="labelName"></param>
        /// <returns></returns>
        static GSOFeature createLabel(out GSOFeature feature, GSOGeoPoint3D point, string labelName)
        {
            feature = new GSOFeature();

            #region  Symbol

            // Changing the altitude mode affects the caller's point object, since it is the same
            // instance that becomes the feature's geometry.
            point.AltitudeMode = EnumAltitudeMode.RelativeToGround;
            feature.Geometry = point;

            GSOLabel label = new GSOLabel();

            label.Text = labelName;

            label.Style = new GSOLabelStyle();
            label.Style.Opaque = 0.8;
            label.Style.OutlineColor = Color.Gray;
            label.Style.OutlineWidth = 1;
            label.Style.TracktionLineWidth = 3;
            label.Style.TractionLineColor = Color.Green;

            // The background is a gradient between two semi-transparent blues; alpha 60 at the
            // start and 150 at the end make it grow more opaque.
            Color backBeginColor = Color.FromArgb(60, 187, 206, 230);
            Color backEndColor = Color.FromArgb(150, 187, 200, 250);
            label.Style.BackBeginColor = backBeginColor;
            label.Style.BackEndColor = backEndColor;

            feature.Label = label;
            return feature;
            #endregion
        }

        #endregion

        #region Gsofeatures转化为DataTable

        public static DataTable convertGSOFeatures2DataTable(GSOFeatures features ,string[] field)
        {
            // Empty or null features and an empty field list return null rather than an empty
            // table, so callers must check for null.
            if (features == null || features.Length == 0 || field.Length==0) return null;

            DataTable dt = new DataTable();    
            for (int i = 0; i < field.Length; i++)
            {
                // Every column is typed as string. A field name repeated in the array makes
                // Columns.Add throw because DataTable column names must be unique.
                dt.Columns.Add(field[i], typeof(string));
            }

            for (int j = 0; j < features.Length; j++)
            {
                GSOFeature fea = features[j];
                // Values are read with GetFieldAsString in field-array order, so each row lines up
                // with the columns created above.
                string[] newfield = new string[field.Length];
                for (int i = 0; i < field.Length; i++)
                {
                    string value = fea.GetFieldAsString(field[i]);
                    newfield[i] = value;
                }
                dt.Rows.Add(newfield);
            }
            return dt;
        }
        #endregion

        #region
        /// <summary>
        /// 输油管道特征属性字段查询
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="m_globeControl"></param>
        /// <returns></returns>
        public static string[] getFields(string caption, GSOGlobeControl m_globeControl)
        {
            // Returns null when no layer has this caption.
            GSOLayer MyLayer = m_globeControl.Globe.Layers.GetLayerByCaption(caption);
            if (MyLayer == null) return null;

            GSOFeatureLayer featurelayer = MyLayer as GSOFeatureLayer;

            GSODataset dataset = MyLayer.Dataset;
            GSOFeatureDataset featuredataset = dataset as GSOFeatureDataset;
            // The dataset is opened before FieldCount and GetField are read.
            featuredataset.Open();

            string fieldList = "";
            // Field names are joined with commas, with no trailing comma after the last one.
            for (int i = 0; i < featuredataset.FieldCount; i++)
            {
                GSOFieldAttr fieldAttr = featuredataset.GetField(i);
                string fieldName = fieldAttr.Name;
                if (i < featuredataset.FieldCount - 1)
                    fieldList += fieldName + ",";
                else
                    fieldList += fieldName;
            }

            // Splitting rebuilds the array of names. A dataset with no fields yields one empty
            // string rather than an empty array.
            return fieldList.Trim().Split(',');
        }

        #endregion
    }
}
