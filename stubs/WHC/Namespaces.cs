// Stand-in for the WHC libraries: the namespaces the program names only in using lines.
namespace WHC.Pager.BLL { internal static class NamespaceMarker { } }

namespace WHC.CodeTemplateMaker.Core.Tools { internal static class NamespaceMarker { } }

namespace WHC.Data.DataHelper { internal static class NamespaceMarker { } }

namespace WHC.Dictionary { internal static class NamespaceMarker { } }

namespace WHC.OrderWater.Commons.Config { internal static class NamespaceMarker { } }

namespace WHC.OrderWater.CyxDataMgr { internal static class NamespaceMarker { } }

namespace WHC.Pipe.Commons { internal static class NamespaceMarker { } }

namespace WHC.Pipe.Data.Geometry3D { internal static class NamespaceMarker { } }

namespace WHC.Pipe.Model { internal static class NamespaceMarker { } }
