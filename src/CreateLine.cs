/*
 * Copies line features into a named dataset of a data source, creating that dataset with the first
 * feature's field layout when it is missing. batchInsert gets the dataset through
 * fetchFeatureDataset, which falls back to createFeatureDatasetWithFields, then builds each copy
 * with createFeatureWithModel, adds it and saves once at the end. Each copy gets a flattened clone
 * of the source line, a 3-wide style in the given color, and the source's non-null field values.
 */
using System;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Display;
using GeoScene.Globe;
using GeoScene.Visualize;
using System.Drawing;

namespace Zallavo
{
    class CreateLine
    {
        public static void batchInsert(GSODataSource ds, string datasetName, GSOFeatures features, Color color)
        {
            // features[0] serves as the schema template for a new dataset, so the collection must
            // hold at least one feature.
            GSOFeatureDataset fd = fetchFeatureDataset(ds, datasetName, features[0]);
            fd.Open();
            for (int index = 0; index < features.Length; index++)
            {
                GSOFeature kFeature = createFeatureWithModel(features[index], fd, color);
                fd.AddFeature(kFeature);
            }
            fd.Save();
        }

        private static GSOFeature createFeatureWithModel(GSOFeature gsoFeature, GSOFeatureDataset fds, Color color)
        {
            GSOFeature kFeature = fds.CreateFeature();
            GSOSimpleLineStyle3D t = new GSOSimpleLineStyle3D();
            t.LineWidth = 3.0f;
            // FromArgb(255, color) forces the color fully opaque whatever alpha the caller passed.
            t.LineColor = Color.FromArgb(255, color);
            // The geometry must be a 3D polyline: for any other type the as cast yields null and
            // the indexing below throws.
            GSOGeoPolyline3D l = gsoFeature.Geometry.Clone() as GSOGeoPolyline3D;
            // Only the first part, l[0], is set to Z = 0; any further parts keep their heights.
            GSOPoint3ds ps = l[0];
            for (int i = 0; i < ps.Count; i++)
            {
                GSOPoint3d p = (GSOPoint3d)ps[i];
                p.Z = 0.0;
                ps[i] = p;
            }
            l[0] = ps;
            l.Style = (GSOStyle)t;
            l.Name = gsoFeature.Dataset.Caption;
            kFeature.Geometry = l;

            // Counts the new feature's fields but reads definitions from the source by the same
            // index, so both must list fields in the same order, as they do when the dataset was
            // built from this schema. Null values are skipped.
            for (int i = 0; i < kFeature.GetFieldCount(); i++)
            {
                GSOFieldDefn fieldDefn = gsoFeature.GetFieldDefn(i);
                object value = gsoFeature.GetValue(fieldDefn.Name);
             
                if (value != null)
                {
                    kFeature.SetValue(fieldDefn.Name, value);
                }
            }
            return kFeature;
        }

        public static GSOFeatureDataset fetchFeatureDataset(GSODataSource ds, string datasetName, GSOFeature feature)
        {
            GSODataset dataset = ds.GetDatasetByName(datasetName);
            GSOFeatureDataset fd;
            if (dataset != null)
            {
                // An existing dataset of this name is reused; if it is not a feature dataset the
                // cast gives null.
                fd = dataset as GSOFeatureDataset;
            }
            else
            {
                fd = createFeatureDatasetWithFields(ds, datasetName, feature);
            }
            return fd;
        }

        public static GSOFeatureDataset createFeatureDatasetWithFields(GSODataSource ds, string datasetName, GSOFeature feature)
        {
            GSOFeatureDataset fds = ds.CreateFeatureDataset(datasetName);

            for (int index = 0; index < feature.GetFieldCount(); index++)
            {
                GSOFieldDefn gsoField = feature.GetFieldDefn(index);

                GSOFieldAttr fieldAttr = new GSOFieldAttr();
                fieldAttr.Name = gsoField.Name;

                // Only int, double, date and string fields get a type and width (4, 8, 10, 100);
                // any other type reaches AddField with those left unset.
                switch (gsoField.Type)
                {
                    case EnumFieldType.gsoFieldInt:
                        fieldAttr.Type = EnumFieldType.gsoFieldInt;
                        fieldAttr.Width = 4;
                        break;
                    case EnumFieldType.gsoFieldDouble:
                        fieldAttr.Type = EnumFieldType.gsoFieldDouble;
                        fieldAttr.Width = 8;
                        break;
                    case EnumFieldType.gsoFieldDate:
                        fieldAttr.Type = EnumFieldType.gsoFieldDate;
                        fieldAttr.Width = 10;
                        break;
                    case EnumFieldType.gsoFieldString:
                        fieldAttr.Type = EnumFieldType.gsoFieldString;
                        fieldAttr.Width = 100;
                        break;
                    default:
                        break;
                }

                bool added = fds.AddField(fieldAttr);
            }
            fds.Save();
            return fds;
        }

    }
}
