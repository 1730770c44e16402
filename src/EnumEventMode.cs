/*
 * Declares EnumEventMode, an empty class with no members or behaviour.
 */
namespace Zallavo
{
    class EnumEventMode
    {
    }
}
