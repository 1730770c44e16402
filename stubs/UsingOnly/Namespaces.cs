// Stand-in: outside libraries that the main window names only in `using` lines and of which it uses nothing.
// They are declared empty here, compiled into the program (see src/Zallavo.csproj), so those lines resolve.
namespace BtnControl { }
namespace Common { }
namespace Demo { }
namespace GlobeTrans { }
namespace HandPiesSM { }
namespace ReleaseGasWastewater { }
namespace volumeCalculateAPI { }
namespace Windows.Logging { }
