/*
 * Writes polyline features into a named feature dataset of a GeoScene data source as red lines of
 * width 12, laid flat at height zero. batchInsert reuses the dataset if it exists, or creates one
 * whose fields copy the first feature's int, double, time and string fields. It then adds one new
 * feature per input, copying its geometry and field values, and saves once at the end.
 */
using System;
using GeoScene.Engine;
using GeoScene.Data;
using System.Drawing;

namespace Zallavo
{
    class RedLineBuilder:IModelBuilder
    {
        public GSOFeatureDataset fetchFeatureDataset(GSODataSource ds, string datasetName, GSOFeature feature)
        {
            GSODataset dataset = ds.GetDatasetByName(datasetName);
            if (dataset != null)
            {
                // A dataset with that name that is not a feature dataset makes the as-cast return
                // null.
                return dataset as GSOFeatureDataset;
            }
            else 
            {
                return createFeatureDatasetWithFields(ds, datasetName, feature);
            }
           
        }

        /// <summary>
        /// 新建矢量数据集，并添加字段
        /// </summary>
        public GSOFeatureDataset createFeatureDatasetWithFields(GSODataSource ds, string datasetName, GSOFeature feature)
        {
            GSOFeatureDataset fds = ds.CreateFeatureDataset(datasetName);
            // The widths are int 4, double 8, time 10 and string 100; fields of any other type
            // reach AddField with only their name set.
            for (int i = 0; i < feature.GetFieldCount(); i++)
            {
                GSOFieldDefn defn = feature.GetFieldDefn(i);
                GSOFieldAttr field = new GSOFieldAttr();
                field.Name = defn.Name;
                switch (defn.Type)
                {
                    case EnumFieldType.GEFT_Int:
                        {
                            field.Type = EnumFieldType.GEFT_Int;
                            field.Width = 4;
                        }
                        break;
                    case EnumFieldType.GEFT_Double:
                        {
                            field.Type = EnumFieldType.GEFT_Double;
                            field.Width = 8;                            
                        }
                        break;
                    case EnumFieldType.GEFT_Time:
                        {
                            field.Type = EnumFieldType.GEFT_Time;
                            field.Width = 10;
                        }
                        break;
                    case EnumFieldType.GEFT_String:
                        {
                            field.Type = EnumFieldType.GEFT_String;
                            field.Width = 100;
                        }
                        break;
                }
                bool flag = fds.AddField(field);
            }
            // The schema is saved before the dataset is returned and filled.
            fds.Save();
            return fds;
        }

        /// <summary>
        /// 批量插入
        /// </summary>
        public void batchInsert(GSODataSource ds, string datasetName, GSOFeatures features)
        {
            // The first feature defines the schema, so an empty collection fails at features[0].
            GSOFeatureDataset fds = fetchFeatureDataset(ds, datasetName, features[0]);
            fds.Open();
            for (int i = 0; i < features.Length;i++ )
            {
                GSOFeature feature = createFeatureWithModel(features[i],fds);
                fds.AddFeature(feature);
            }
            // One save after all adds writes the whole batch.
            fds.Save();
        }

        private GSOFeature createFeatureWithModel(GSOFeature gsoFeature,GSOFeatureDataset fds)
        {
            // The feature is created from the dataset so it carries the dataset's fields.
            GSOFeature feature = fds.CreateFeature();
            GSOSimpleLineStyle3D  style = new GSOSimpleLineStyle3D();
            style.LineWidth = 12;
            style.LineColor = Color.FromArgb(Convert.ToByte(255),Color.Red);
            // Cloning keeps the source geometry's heights; only part 0 is flattened, and each
            // point is written back into the list.
            GSOGeoPolyline3D multiLine = gsoFeature.Geometry.Clone() as GSOGeoPolyline3D;
            GSOPoint3ds points = multiLine[0];
            for (int i=0;i<points.Count;i++)
            {
                GSOPoint3d point = points[i];
                point.Z = 0;
                points[i]=point;
            }
            multiLine[0] = points;
            multiLine.Style = style;
            // The line is named after the source feature's dataset caption.
            multiLine.Name = gsoFeature.Dataset.Caption;
            feature.Geometry = multiLine;
            // Index j runs over the new feature's fields but reads the source's definitions, so
            // the source needs at least as many fields in the same order; null values are skipped
            // and keep the default.
            for (int j = 0; j < feature.GetFieldCount(); j++)
            {
                GSOFieldDefn defn = gsoFeature.GetFieldDefn(j);
                object value = gsoFeature.GetValue(defn.Name);
                if (value != null)
                {
                    feature.SetValue(defn.Name, value);
                }
            }
           
            return feature;
        }
    }
}
