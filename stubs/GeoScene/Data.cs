// Stand-in for the GeoScene globe engine (no 3D, no renderer): GeoScene.Data enums, points, styles,
// labels and the display-only objects that just keep their values.
// Enums the program spells several ways get every spelling, with one value per meaning.
namespace GeoScene.Data
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Drawing;

    public enum EnumAction3D
    {
        // idle / navigate
        AT_Default = 0, ActionNull = 0, DoNothing = 0, NULL = 0, None = 0, OperationNone = 0, agNone = 0, atNull = 0, none = 0,
        HandPan = 0, ActArrow = 0, trackpt = 0, PICK = 0,
        // pick objects
        Select = 1, SelectObject = 1, Selection = 1, agSelect = 1, SelectLine = 1, atThemeSelect = 1,
        // track a polyline (TrackPolylineEndEvent)
        TrackPolyline = 2, atTrackPolyline = 2, DrawPath = 2, atDistanceMeasure = 2, atHeightMeasure = 2, atViewProfile = 2,
        // track a polygon (TrackPolygonEndEvent)
        TrackPolygon = 3, AT_TrackPolygon = 3, atTrackPolygon = 3, trackPolygon = 3, ActDrawFreehandPolygon = 3,
        atSelectByPolygon = 3, atAreaMeasure = 3, Track = 3,
        // track a rectangle (TrackRectEndEvent)
        SelectByRect = 4, atSelectByBox = 4,
        // draw into DestLayerFeatureAdd
        AddLine = 5, agCreatePolyline = 5, EditLineLayer = 5, atEdit = 5,
        AddPolygon = 6, agCreateRegion = 6, atEditDraw = 6,
        DrawPoint = 7,
        // a drag moves the selected features, raises or lowers them, or turns them about their centre
        DrawLine3 = 8, DrawPolyline3 = 9, NodeEdit = 10,
        // a colour picker of its own, apart from select mode (the program only compares with it)
        agDropper = 11,
    }
    public enum EnumAlign { TopLeft, MiddleRight, BottomRight, Center }
    public enum EnumAltitudeMode
    {
        ClampToGround = 0, AltitudeModeClampedToGround = 0,
        RelativeToGround = 1, AltitudeModeRelativeToGround = 1, GroundRelative = 1, RelativeToGroud = 1, 相对地形 = 1,
        Absolute = 2, AltitudeAbsolute = 2, absolute = 2, agAbsolute = 2, atAbsoluteGround = 2, ffAMAbsoluteHeight = 2, 绝对高程 = 2,
    }
    public enum EnumBkColorTypeEx { HSHADE }
    public enum EnumCameraMode { Planet, Bowl, Free }
    public enum EnumEditType { DEL = 0, etDelete = 0 }
    public enum EnumEntityAlign { EA_BOTTOM, ModelizationGround, 空间物体为顶端 }
    // 0 is a plain feature
    public enum EnumFeatureType { FeatureFolder = 1, Folder = 1 }
    public enum EnumFieldType
    {
        String = 1, Text = 1, FTString = 1, GEFT_String = 1, gsoFieldString = 1, agString = 1, enumFieldText = 1,
        Int = 2, Int32 = 2, INT32 = 2, Integer = 2, OFTInteger = 2, gsoFieldInt = 2, GEFT_Int = 2, enumFieldInt = 2, FTInt32 = 2,
        Int16 = 3, INT16 = 3, Short = 3,
        Int64 = 4,
        Double = 5, FTDouble = 5, GEFT_Double = 5, gsoFieldDouble = 5, agDouble = 5, enumFieldFloat = 5,
        Single = 6,
        Date = 7, DateTime = 7, FTDateTime = 7, GEFT_Time = 7, gsoFieldDate = 7, agDateTime = 7, enumFieldDateTime = 7,
    }
    // 0 = no spatial reference; a georeferenced dataset answers 1
    public enum EnumGeoReferenceType { GeoReferenceNone = 0, No = 0, None = 0 }
    public enum EnumGeometryType
    {
        GeoPolyline3D = 10, Polyline = 10, GeoPolyline = 10, Polyline25D = 10,
        GeoPolygon3D = 11, Polygon = 11, GeoPolygon = 11,
        GeoPoint3D = 12, Point3D = 12, GeoPoint = 12,
        GeoMarker = 13, Point = 13,
        GeoModel = 14, Model = 14,
        GeoRoute = 15,
        Billboard = 20, Cone, Cube, Cylinder, Dome, Ellipsoid, GeoAreaSector, GeoAudio, GeoCircle, GeoCircle25D, GeoEllipse, GeoLine,
        GeoMultiPoint, GeoMultiPoint25D, GeoMultiPolygon, GeoMultiPolyline, GeoMultiPolyline25D, GeoMultiRectangle,
        GeoMultiRectangle25D, GeoMultiRegion, GeoMultiRoute, GeoMultiSquare, GeoMultiSquare25D, GeoPoint25D, GeoRadialCut,
        GeoRectangle, GeoRectangle25D, GeoRegion, GeoSector, GeoSlot, GeoSquare, GeoSquare25D, GeoSymbol, GeoText, GeoVideo, Image,
        Line, MVTFill, MVTFillExtrude, MVTLine, MVTPoint, ParallelRect, PointSet, Prism, Pyramid, Rect, Sphere, Triangle,
    }
    public static class EnumGSOGeometryType
    {
        public const EnumGeometryType GeoPolyline3D = EnumGeometryType.GeoPolyline3D, Polyline3d = EnumGeometryType.GeoPolyline3D;
        public const EnumGeometryType Model = EnumGeometryType.GeoModel, Point3d = EnumGeometryType.GeoPoint3D;
    }
    public static class EnumGSOType { public const EnumGeometryType Polygon = EnumGeometryType.GeoPolygon3D, Polyline = EnumGeometryType.GeoPolyline3D; }
    public static class EnumGeoType { public const EnumGeometryType GeoPolyLine3D = EnumGeometryType.GeoPolyline3D, GeoPolygon3D = EnumGeometryType.GeoPolygon3D; }
    public static class EnumGeometry3DType { public const EnumGeometryType GeoPolyline = EnumGeometryType.GeoPolyline3D; }
    public static class GSEGeometryType { public const EnumGeometryType GSEGeoPolygon = EnumGeometryType.GeoPolygon3D, GSEGeoPolyline = EnumGeometryType.GeoPolyline3D; }
    public static class GSEnumGeoType { public const EnumGeometryType ffGeoMarker = EnumGeometryType.GeoMarker, ffGeoPoint3D = EnumGeometryType.GeoPoint3D; }
    public static class GSEnumGeometryType { public const EnumGeometryType GSEnumGeoModel = EnumGeometryType.GeoModel; }
    public static class GSOEnumSpatialObjectType { public const EnumGeometryType SpatialObject_Polyline3D = EnumGeometryType.GeoPolyline3D; }
    public static class GSOGeometryType { public const EnumGeometryType GeoPoint3D = EnumGeometryType.GeoPoint3D, GeoPolyline3D = EnumGeometryType.GeoPolyline3D; }
    public static class enumGeoObjectType { public const EnumGeometryType gtPolyline3d = EnumGeometryType.GeoPolyline3D; }
    public enum EnumLineType { Solid }
    public enum EnumSizeIndex { ROUNDED_CX, ROUNDED_CY, MARGIN_CX, MARGIN_CY, SHADOW_CY, SHADOW_CX, WIDTH_ANCHOR, HEIGHT_ANCHOR, MARGIN_ANCHOR }
    public enum EnumSizeIndexEx { CONTENT_CX, CONTENT_CY, ABSOLUTE_WIDTH, ABSOLUTE_HEIGHT }
    public enum EnumStatusBarText { MouseCoord }
    public enum EnumToolTipDirection { TD_BOTTOMEDGE_LEFT }
    public enum EnumTracktionLineType { TracktionLineNone, StraightLine, Arc, LINE3D }

    public struct GSOPoint2d
    {
        public double X, Y;
        public GSOPoint2d(double x, double y) { X = x; Y = y; }
    }
    public struct GSOPoint3d
    {
        public double X, Y, Z;
        public GSOPoint3d(double x, double y, double z) { X = x; Y = y; Z = z; }
    }
    public struct GSORect2d
    {
        internal double MinX, MinY, MaxX, MaxY;
        internal GSORect2d(double x0, double y0, double x1, double y1) { MinX = x0; MinY = y0; MaxX = x1; MaxY = y1; }
        public GSOPoint2d Center
        {
            get { return new GSOPoint2d((MinX + MaxX) / 2, (MinY + MaxY) / 2); }
            set { GSOPoint2d c = Center; MinX += value.X - c.X; MaxX += value.X - c.X; MinY += value.Y - c.Y; MaxY += value.Y - c.Y; }
        }
    }
    public class GSOPoint3ds
    {
        internal readonly List<GSOPoint3d> L = new List<GSOPoint3d>();
        public void Add(GSOPoint3d p) { L.Add(p); }
        public GSOPoint3ds Clone() { GSOPoint3ds c = new GSOPoint3ds(); c.L.AddRange(L); return c; }
        public int Count { get { return L.Count; } set { } }
        public GSOPoint3d this[int i] { get { return L[i]; } set { L[i] = value; } }
    }

    public class GSOStyle { }
    public class GSOTextStyle : GSOStyle
    {
        public int FontHeight { get; set; }
        public string FontName { get; set; }
        public int FontSize { get; set; } = 9;
        public Color ForeColor { get; set; } = Color.White;
        public bool IsSizeFixed { get; set; }
    }
    public class GSOArrowStyle : GSOStyle
    {
        public float BodyLen { get; set; }
        public float BodyWidth { get; set; }
        public float HeadLen { get; set; }
        public float HeadWidth { get; set; }
        public Color OutlineColor { get; set; }
        public bool OutlineVisible { get; set; }
        public float Speed { get; set; } = 1;
        public void Play() { }
    }
    public class GSOLineStyle3D : GSOStyle
    {
        public GSOArrowStyle ArrowStyle { get; set; }
        public bool ArrowVisible { get; set; }
    }
    public class GSOSimpleLineStyle3D : GSOLineStyle3D
    {
        public Color LineColor { get; set; } = Color.Yellow;
        public EnumLineType LineType { get; set; }
        public double LineWidth { get; set; } = 1;
        public bool VertexVisible { get; set; }
    }
    public class GSOPipeLineStyle3D : GSOLineStyle3D
    {
        public double CornerSliceAngle { get; set; }
        public Color LineColor { get; set; } = Color.SteelBlue;
        public double Radius { get; set; }
        public int Slice { get; set; } = 16;
        internal double Derived = double.NaN;   // radius worked out from the dataset's diameter field, not stored
    }
    public class GSOExtendSectionLineStyle3D : GSOLineStyle3D
    {
        internal GSOPoint3ds Section; internal EnumAlign Anchor;
        public bool IsClosed { get; set; }
        public Color LineColor { get; set; } = Color.SteelBlue;
        public void SetAnchorByAlign(EnumAlign a) { Anchor = a; }
        public void SetSectionPoints(GSOPoint3ds pts) { Section = pts == null ? null : pts.Clone(); }
    }
    public class GSOPolygonStyle3D : GSOStyle
    {
        public GSOLineStyle3D OutlineStyle { get; set; } = new GSOSimpleLineStyle3D();
    }
    public class GSOSimplePolygonStyle3D : GSOPolygonStyle3D
    {
        public Color FillColor { get; set; } = Color.FromArgb(100, Color.Orange);
    }
    public class GSOMarkerStyle3D : GSOStyle
    {
        public GSOTextStyle TextStyle { get; set; } = new GSOTextStyle();
    }
    public class GSOLabelStyle : GSOStyle
    {
        public Color BackBeginColor { get; set; }
        public Color BackEndColor { get; set; }
        public Color BackMidColor { get; set; }
        public bool HasTracktionLine { get; set; } = true;
        public int MaxVisibleDistance { get; set; }
        public double Opaque { get; set; } = 1;
        public Color OutlineColor { get; set; }
        public double OutlineWidth { get; set; }
        public GSOTextStyle TextStyle { get; set; } = new GSOTextStyle();
        public EnumTracktionLineType TracktionLineType { get; set; }
        public double TracktionLineWidth { get; set; }
        public Color TractionLineColor { get; set; }
        public GSOPoint2d TractionLineEndPos { get; set; }
    }
    public class GSOLabel
    {
        public GSOLabelStyle Style { get; set; } = new GSOLabelStyle();
        public string Text { get; set; }
    }

    public class GSOColorParticleEffector
    {
        internal double[] Colors;
        public float EndTime { get; set; }
        public float StartTime { get; set; }
        public void SetColorChanged(double a, double r, double g, double b) { Colors = new[] { a, r, g, b }; }
    }
    public class GSOParticleEmitter
    {
        internal float SizeFix, SizeFix2;
        public float EmitPerSec { get; set; }
        public bool IsLumAdded { get; set; }
        public float LifeFix { get; set; }
        public float LifeRnd { get; set; }
        public float RotFix { get; set; }
        public float RotRnd { get; set; }
        public float RotVelFix { get; set; }
        public float RotVelRnd { get; set; }
        public string TexturePath { get; set; }
        public float VelFix { get; set; }
        public float VelRnd { get; set; }
        public Color ColorRndEnd { get; set; }
        public Color ColorRndStart { get; set; }
    }
    public class GSOPointParticleEmitter : GSOParticleEmitter
    {
        public float AngleXYFix { get; set; }
        public int AngleXYRnd { get; set; }
        public float AngleXZFix { get; set; }
        public float AngleXZRnd { get; set; }
        public float GravityAcc { get; set; }
        public void SetSizeFix(float a, float b) { SizeFix = a; SizeFix2 = b; }
    }
    public class GSORingParticleEmitter : GSOParticleEmitter
    {
        internal readonly List<GSOColorParticleEffector> Effectors = new List<GSOColorParticleEffector>();
        public int AngleXYFix { get; set; }
        public int AngleXYRnd { get; set; }
        public int AngleXZFix { get; set; }
        public int AngleXZRnd { get; set; }
        public void AddEffector(GSOColorParticleEffector e) { Effectors.Add(e); }
        public void SetSizeFix(double a, float b) { SizeFix = (float)a; SizeFix2 = b; }
    }
    public class GSORoute
    {
        internal readonly GSOPoint3ds Points = new GSOPoint3ds();
        public void Add(GSOPoint3d p) { Points.Add(p); }
        public EnumAltitudeMode AltitudeMode { get; set; }
        public bool CircleRoute { get; set; }
        public int RotateSpeed { get; set; }
        public int Speed { get; set; }
    }

    public class GSOUtility
    {
        public static bool IsDatasetSupportTerrain(string path)
        {
            string ext = global::System.IO.Path.GetExtension(path ?? "").ToLowerInvariant();
            return ext == ".tif" || ext == ".tiff" || ext == ".img" || ext == ".dem" || ext == ".bil" || ext == ".asc";
        }
    }
}
