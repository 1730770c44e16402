/*
 * Declares one static method with an empty body, so calling it has no effect.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using System.Xml.Serialization;

namespace Zallavo
{
    class ClassGuanZongModel
    {
        public static void GetMathModelByRoad()
        {   
         }
    }
}
