/*
 * A build mode with two values: Alititude is 0 and Depth is 1.
 */
namespace Zallavo
{
    public enum EnumBuildMode
    {
        Alititude=0,
        Depth=1
    }
}
