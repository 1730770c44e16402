// Stand-in for the GeoScene globe engine: namespaces that the program names only in using directives
// (each needs one type to exist in an assembly), and the few empty types it names.
namespace GSBalloonEx { internal static class NamespaceMarker { } }
namespace GSBalloonExDotNet { internal static class NamespaceMarker { } }
namespace GSGlobeDotNet { public interface IEventHandler { } public interface IEventHandler2 { } public interface IEventHandler3 { } }
namespace GSToolTipDotNet { internal static class NamespaceMarker { } }
namespace GSTooltipDotNet { internal static class NamespaceMarker { } }
namespace GeoScene { internal static class NamespaceMarker { } }
namespace GeoScene.Analysis3d { internal static class NamespaceMarker { } }
namespace GeoScene.Analyst { internal static class NamespaceMarker { } }
namespace GeoScene.Buffer { internal static class NamespaceMarker { } }
namespace GeoScene.Common { internal static class NamespaceMarker { } }
namespace GeoScene.Common.GPData.Geometry { internal static class NamespaceMarker { } }
namespace GeoScene.Control { internal static class NamespaceMarker { } }
namespace GeoScene.Control.Dialog { internal static class NamespaceMarker { } }
namespace GeoScene.Core.Geometries { internal static class NamespaceMarker { } }
namespace GeoScene.Core.Maths { internal static class NamespaceMarker { } }
namespace GeoScene.Data.AOGZLib { internal static class NamespaceMarker { } }
namespace GeoScene.Data.Collections { internal static class NamespaceMarker { } }
namespace GeoScene.Data.Geodatabase { internal static class NamespaceMarker { } }
namespace GeoScene.Data.Geometries { internal static class NamespaceMarker { } }
namespace GeoScene.Data.Helper { internal static class NamespaceMarker { } }
namespace GeoScene.Data.Parameter { internal static class NamespaceMarker { } }
namespace GeoScene.DevControls.ShapeUI { internal static class NamespaceMarker { } }
namespace GeoScene.Display { internal static class NamespaceMarker { } }
namespace GeoScene.Engine.Geometry { internal static class NamespaceMarker { } }
namespace GeoScene.Engine.Work { internal static class NamespaceMarker { } }
namespace GeoScene.Generic { internal static class NamespaceMarker { } }
namespace GeoScene.Geometry { internal static class NamespaceMarker { } }
namespace GeoScene.Globe.Commands { internal static class NamespaceMarker { } }
namespace GeoScene.Globe.Widgets { internal static class NamespaceMarker { } }
namespace GeoScene.Gx { internal static class NamespaceMarker { } }
namespace GeoScene.ImportExport { internal static class NamespaceMarker { } }
namespace GeoScene.Layout { internal static class NamespaceMarker { } }
namespace GeoScene.Metro { internal static class NamespaceMarker { } }
namespace GeoScene.Metro.IO { internal static class NamespaceMarker { } }
namespace GeoScene.Metro.Layout { public class StackerLayout { } }
namespace GeoScene.ProSys.Editor { internal static class NamespaceMarker { } }
namespace GeoScene.ProSys.Shape { internal static class NamespaceMarker { } }
namespace GeoScene.Production.Globe { internal static class NamespaceMarker { } }
namespace GeoScene.SourceProvider.FileSystem { internal static class NamespaceMarker { } }
namespace GeoScene.System { internal static class NamespaceMarker { } }
namespace GeoScene.Tool { internal static class NamespaceMarker { } }
namespace GeoScene.Util { internal static class NamespaceMarker { } }
namespace GeoScene.Utility { internal static class NamespaceMarker { } }
namespace GeoScene.Visualize { internal static class NamespaceMarker { } }
