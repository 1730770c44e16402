/*
 * Pairs a name with a type string, and maps a line name to a drawing colour. The constructor sets
 * both values, and the properties can change them later. getColorByName is static and needs no
 * instance.
 */
using System;

namespace Zallavo
{
    public class CitySevenLine
    {
        /// <summary>
        /// Backing field for Name; it is set by the constructor and can be replaced through the
        /// setter.
        /// </summary>
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Backing field for Type; it is stored as given, with no check against Name.
        /// </summary>
        private string _type;

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public static System.Drawing.Color getColorByName(string name)
        {
            // This starting value is overwritten in every branch below, so it never reaches the
            // caller.
            System.Drawing.Color pColor = new System.Drawing.Color();
            switch(name)
            {
                case "城市红线": pColor = System.Drawing.Color.Red; break;
                case "城市橙线": pColor = System.Drawing.Color.Orange; break;
                case "城市黄线": pColor = System.Drawing.Color.Yellow; break;
                case "城市绿线": pColor = System.Drawing.Color.Green; break;
                case "城市蓝线": pColor = System.Drawing.Color.Blue; break;
                case "城市紫线": pColor = System.Drawing.Color.Purple; break;
                case "城市黑线": pColor = System.Drawing.Color.Black; break;
                // Any unmatched name, including null, gives Black. A caller therefore can't tell
                // an unknown name from the seventh listed name, which also maps to Black.
                default: pColor = System.Drawing.Color.Black; break;
            }
            return pColor;
        }

        public CitySevenLine(string name,string type)
        {
            this._name = name;
            this._type = type;
        }

    }
}
