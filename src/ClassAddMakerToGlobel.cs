/*
 * Builds a measured-distance annotation on a 3D globe: a two-point polyline between the given
 * points, plus a text marker showing the label and the distance to two decimals. One overload
 * styles the pair itself and adds it to one globe control's memory layer. The other has
 * createLineStyle do the styling and adds the same two feature objects to the memory layers of two
 * globe controls. Both overloads show or hide the line and the marker together through
 * markerVisible.
 */
using GeoScene.DevControls.ShapeUI;
using GeoScene.Data;
using GeoScene.Globe;
using GeoScene.Engine;
using GeoScene;
using System.Drawing;
using System.Windows.Forms;

namespace Zallavo
{
    class ClassAddMakerToGlobel
    {
        /// <summary>
        /// 距离跨图层标注显示
        /// </summary>
        public static void LabelDistance(GSOPoint3d pntIntersect1, GSOPoint3d pntIntersect2, double distance, bool markerVisible
            , string label, GSOGlobeControl globeControl1, GSOGlobeControl globeControl2)
        {
            // Two-control variant. The line geometry is built here and styled in createLineStyle.
            // Its first out argument receives the marker feature and its second the line feature,
            // so feature1 is the marker and feature2 is the line.
            GSOGeoPolyline3D disline = new GSOGeoPolyline3D();
            GSOPoint3ds pnts = new GSOPoint3ds();
            pnts.Add(pntIntersect1);
            pnts.Add(pntIntersect2);
            disline.AddPart(pnts);
            GSOGeoMarker dismarker = new GSOGeoMarker();
            GSOFeature feature1 = null;
            GSOFeature feature2 = null;
            createLineStyle(out feature1, out feature2, disline, pntIntersect1, pntIntersect2, distance, label, dismarker);
            // Both features share one visibility flag, so the text never shows without its line.
            feature2.Visible = feature1.Visible = markerVisible;
            // The same feature instances go into both controls' memory layers, line first and then
            // marker.
            globeControl1.Globe.MemoryLayer.AddFeature(feature2);
            globeControl1.Globe.MemoryLayer.AddFeature(feature1);
            globeControl2.Globe.MemoryLayer.AddFeature(feature2);
            globeControl2.Globe.MemoryLayer.AddFeature(feature1);
        }

        /// <summary>
        /// Single-control variant with its own styling: a green-yellow line of width 3 and white
        /// text. The two-control variant uses a red line of width 5 and red text.
        /// </summary>
        public static void LabelDistance(GSOPoint3d pntIntersect1, GSOPoint3d pntIntersect2, double distance, bool markerVisible,
            GSOGlobeControl globeControl, string label)
        {
            GSOGeoPolyline3D disline = new GSOGeoPolyline3D();
            GSOPoint3ds pnts = new GSOPoint3ds();
            pnts.Add(pntIntersect1);
            pnts.Add(pntIntersect2);
            disline.AddPart(pnts);

            GSOSimpleLineStyle3D style = new GSOSimpleLineStyle3D();
            style.LineColor = Color.GreenYellow;
            style.LineWidth = 3;
            style.VertexVisible = true;
            disline.Style = style;
            // Absolute altitude mode makes the given Z values serve as the heights of the
            // vertices.
            disline.AltitudeMode = EnumAltitudeMode.Absolute;

            GSOFeature feature1 = new GSOFeature();
            feature1.Geometry = disline;

            GSOGeoMarker dismarker = new GSOGeoMarker();
            // The marker sits at the first point's X and Y, at the mean height of the two points;
            // for example, Z values 10 and 20 put it at 15.
            dismarker.X = pntIntersect1.X;
            dismarker.Y = pntIntersect1.Y;
            dismarker.Z = (pntIntersect1.Z + pntIntersect2.Z) / 2;
            // The text is the label, then the distance with exactly two decimals, then the unit 米;
            // for example, label "d=" and distance 3.5 give "d=3.50米".
            dismarker.Text = label + distance.ToString("0.00") + "米";
            dismarker.AltitudeMode = EnumAltitudeMode.Absolute;
            GSOMarkerStyle3D dstyle = new GSOMarkerStyle3D();
            GSOTextStyle dstyle1 = new GSOTextStyle();
            dstyle1.IsSizeFixed = true;
            dstyle1.ForeColor = System.Drawing.Color.White;
            dstyle1.FontSize = 20;
            dstyle.TextStyle = dstyle1;
            dismarker.Style = dstyle;

            GSOFeature feature2 = new GSOFeature();
            feature2.Geometry = dismarker;

            feature1.Visible = feature2.Visible = markerVisible;
            globeControl.Globe.MemoryLayer.AddFeature(feature1);
            globeControl.Globe.MemoryLayer.AddFeature(feature2);
        }

        /// <summary>
        /// Styles disline and wraps it in the feature returned through line. Fills the
        /// caller-supplied dismarker and wraps it in the feature returned through marker. Both out
        /// parameters are assigned on every call, and nothing is added to any layer here.
        /// </summary>
        public static void createLineStyle(out GSOFeature marker, out GSOFeature line, GSOGeoPolyline3D disline,
           GSOPoint3d pntIntersect1, GSOPoint3d pntIntersect2, double distance, string label, GSOGeoMarker dismarker)
        {
            GSOSimpleLineStyle3D style = new GSOSimpleLineStyle3D();
            style.LineColor = Color.Red;
            style.LineWidth = 5;
            style.VertexVisible = true;
            disline.Style = style;
            disline.AltitudeMode = EnumAltitudeMode.Absolute;
            line = new GSOFeature();
            line.Geometry = disline;

            dismarker.X = pntIntersect1.X;
            dismarker.Y = pntIntersect1.Y;
            dismarker.Z = (pntIntersect1.Z + pntIntersect2.Z) / 2;
            dismarker.Text = label + distance.ToString("0.00") + "米";
            dismarker.AltitudeMode = EnumAltitudeMode.Absolute;
            GSOMarkerStyle3D dstyle = new GSOMarkerStyle3D();
            GSOTextStyle dstyle1 = new GSOTextStyle();
            dstyle1.IsSizeFixed = true;
            dstyle1.ForeColor = System.Drawing.Color.Red;
            dstyle1.FontSize = 20;
            dstyle.TextStyle = dstyle1;
            dismarker.Style = dstyle;
            marker = new GSOFeature();
            marker.Geometry = dismarker;
        }
    }
}
