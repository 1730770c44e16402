/*
 * Pairs a column name with a value in two public string fields.
 */
namespace Zallavo
{
    public class UpdateParam
    {
        public string cloumn;
        public string value;
    }
}
