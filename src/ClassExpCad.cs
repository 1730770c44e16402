/*
 * Exports map features to a DXF file, grouping them into one DXF layer per distinct dataset
 * caption. ExpDxfFromLayers assigns each caption a colour code from getShortColorFromFeature, then
 * hands that map and the features to expGSOLayerToDxf. expGSOLayerToDxf builds a LAYER table from
 * the map, adds one line entity per feature on its caption's layer, and writes the document to the
 * given path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeoScene.Data;
using System.IO;
using DXFLibrary;


namespace Zallavo
{
    class ClassExpCad
    {
        /// <summary>
        /// 按图层导出要素到DXF
        /// </summary>
        /// <param name="features"></param>
        /// <param name="saveFilePath"></param>
        public static void ExpDxfFromLayers(GSOFeatures features, string saveFilePath)
        {
            //建立图层名和颜色的对应关系
            Dictionary<string, short> layerNameAndColor = new Dictionary<string, short>();
            for (int i = 0; i < features.Length; i++)
            {
                // Only the first feature seen for a caption sets its colour; later features with
                // the same caption are skipped, which keeps the keys unique so Add does not throw.
                if (!layerNameAndColor.Keys.Contains(features[i].Dataset.Caption))
                    layerNameAndColor.Add(features[i].Dataset.Caption, getShortColorFromFeature(features[i]));
            }
            expGSOLayerToDxf(layerNameAndColor, features, saveFilePath);
        }
        /// <summary>
        /// 将选中得到的要素按照图层进行导出
        /// </summary>
        /// <param name="layerNameAndColor">图层名和颜色键值对</param>
        /// <param name="features">要素集</param>
        /// <param name="saveFilePath">导出文件的路径</param>
        private static void expGSOLayerToDxf(Dictionary<string, short> layerNameAndColor,
            GSOFeatures features, string saveFilePath) 
        {
            // The tables object is attached to the document before layers are added to it, so the
            // LAYER table written out is the one filled below.
            Document d = new Document();
            Tables t = new Tables();
            d.SetTables(t);
            Table table = new Table("LAYER");
            t.addTable(table);
            foreach (var item in layerNameAndColor)
            {
                // Each layer is named after a dataset caption, so line entities created with the
                // same caption land on it; the line type is fixed to CONTINUOUS.
                DXFLibrary.Layer layer = new DXFLibrary.Layer(item.Key, item.Value, "CONTINUOUS");
                table.AddTableEntry(layer);
            }
            //最后将要素按线写进文件
            for (int i = 0; i < features.Length; i++)
            {
                // Each feature's geometry is expected to be a 3D polyline whose first part holds
                // at least two points.
                GSOGeoPolyline3D line = features[i].Geometry as GSOGeoPolyline3D;
                // Only the first two points of the first part are used, and Z is dropped: points
                // (0,0,5), (1,1,5), (2,0,5) give one line from (0,0) to (1,1).
                GSOPoint3d startpoint = line[0][0];
                GSOPoint3d endpoint = line[0][1];
                Line l = new Line(features[i].Dataset.Caption, startpoint.X, startpoint.Y, endpoint.X,
                    endpoint.Y);
                d.add (l);
            }
            // FileMode.Create replaces any existing file at this path.
            FileStream fs=new FileStream(saveFilePath,FileMode.Create);
            Writer.Write(d, fs);
            fs.Close();
        }
      
        /// <summary>
        /// 根据知图元素得到short颜色
        /// </summary>
        /// <param name="feature"></param>
        /// <returns></returns>
        private static short getShortColorFromFeature(GSOFeature feature) 
        {
            // The same code, 30, is returned for every feature, so all layers get one colour.
            short shortcolor = 30;
            return shortcolor;
        }
    }
}
