/*
 * Builds comma-separated select-list text from the fields of a layer, which is looked up by
 * caption on a globe control. Both methods return an empty string if the layer is missing or its
 * dataset is not a feature dataset. Otherwise they open the dataset and join its field names in
 * order. GetFields wraps certain fields in round(...,2) with aliases, while GetFieldsForBubble
 * returns the plain names.
 */
using System;
using GeoScene.Globe;
using GeoScene.Engine;
using GeoScene.Data;
namespace Zallavo
{
    class GetpipeLineFields
    {
        /// <param name="caption">图层名</param>
        public static string GetFields(string caption,  GSOGlobeControl mGlobeControl)
        {
            // The first layer matching the caption is used, and a missing layer yields "" rather
            // than an exception.
            GSOLayer pLayer = mGlobeControl.Globe.Layers.GetLayerByCaption(caption);
            if (pLayer == null)
                return "";
            GSODataset pDataset = pLayer.Dataset;
            GSOFeatureDataset pFeatureDataset = pDataset as GSOFeatureDataset;
            if (pFeatureDataset == null)
                return "";
            // The dataset is opened before FieldCount and GetField are read, so the field list is
            // available.
            pFeatureDataset.Open();
            string strField = "";
            for (int j = 0; j < pFeatureDataset.FieldCount; j++)
            {
                GSOFieldAttr pField = pFeatureDataset.GetField(j);
                string str_Field = pField.Name;
                // A name containing any of the listed substrings is treated as a measured value
                // and rounded to two decimals.
                if (str_Field.Contains("高程") || pField.Name.Contains("埋深")||
                    pField.Name.Contains("沟道宽") || pField.Name.Contains("沟道高")||
                    pField.Name.Contains("间隙")|| pField.Name.Contains("井深")||
                    pField.Name.Contains("深度")||pField.Name.Contains("高度"))
                {
                    // For a field F this gives "round(F,2) as F_米", so the result column gets a
                    // suffixed alias instead of the original name.
                    str_Field = "round(" + str_Field + ",2) as " + str_Field + "_米";
                }
                else if (str_Field.Contains("X坐标") || str_Field.Contains("Y坐标"))
                {
                    // Coordinate fields are rounded but keep their own name as the alias.
                    str_Field = "round(" + str_Field + ",2) as " + str_Field ;
                }
                // A comma goes after every field except the last, so there is no trailing comma;
                // with zero fields the result is "".
                if (j < pFeatureDataset.FieldCount - 1)
                {
                    strField = strField + str_Field + ",";
                }
                else
                    strField += str_Field;
            }
            return strField;
            
        }

        /// <summary>
        /// 气泡查询调用，解决气泡关联属性查询中弹出小数点帅选框的问题
        /// </summary>
        public static string GetFieldsForBubble(string caption, GSOGlobeControl mGlobeControl)
        {
            GSOLayer pLayer = mGlobeControl.Globe.Layers.GetLayerByCaption(caption);
            if (pLayer == null)
                return "";
            GSODataset pDataset = pLayer.Dataset;
            GSOFeatureDataset pFeatureDataset = pDataset as GSOFeatureDataset;
            if (pFeatureDataset == null)
                return "";
            pFeatureDataset.Open();
            string strField = "";
            // This is the same join as GetFields but without rounding or aliases, so each column
            // keeps its raw name.
            for (int j = 0; j < pFeatureDataset.FieldCount; j++)
            {
                GSOFieldAttr pField = pFeatureDataset.GetField(j);
                string str_Field = pField.Name;
            
                if (j < pFeatureDataset.FieldCount - 1)
                {
                    strField = strField + str_Field + ",";
                }
                else
                    strField += str_Field;
            }
            return strField;
        }
    }
}
