/*
 * Design modes: Null is first (value 0), followed by five Add modes.
 */
namespace Zallavo
{
    public enum EnumDesignMode
    {
        Null,
        AddPipe,
        AddTunnel,
        AddCitySevenLine,
        AddAttach,
        AddCharactor,
        
    }
}
