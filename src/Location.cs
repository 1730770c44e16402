/*
 * Holds a named point whose x, y and z are parsed once from text in the constructor and afterwards
 * only read through the properties; any coordinate given as null or empty stays 0.
 */
using System;

namespace Zallavo
{
    /// <summary>
    /// 位置
    /// </summary>
    public class Location
    {
        /// <summary>
        /// 名称
        /// </summary>
        private string name;
        /// <summary>
        /// x
        /// </summary>
        private double x;
        /// <summary>
        /// y
        /// </summary>
        private double y;
        /// <summary>
        /// z
        /// </summary>
        private double z;

        /// <summary>
        /// 初始化位置对象
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="x">X坐标值</param>
        /// <param name="y">Y坐标值</param>
        /// <param name="z">Z坐标值</param>
        public Location(string name, string x, string y, string z)
        {
            this.name = name;
            if (!string.IsNullOrEmpty(x))
            {
                this.x = Convert.ToDouble(x);
            }
            if (!string.IsNullOrEmpty(y))
            {
                this.y = Convert.ToDouble(y);
            }
            if (!string.IsNullOrEmpty(z))
            {
                this.z = Convert.ToDouble(z);
            }
        }

        /// <summary>
        /// Returns the name exactly as passed in, null included.
        /// </summary>
        public string NAME
        {
            get { return this.name; }
        }
        public double X
        {
            get { return this.x; }
        }
        public double Y
        {
            get { return this.y; }
        }
        public double Z
        {
            get { return this.z; }
        }
    }
}
