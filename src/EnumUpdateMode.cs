/*
 * Two update modes with implicit values: Append is 0 and Update is 1.
 */
namespace Zallavo
{
    public enum EnumUpdateMode
    {
        Append,
        Update
    }
    
}
