namespace Zallavo
{
    /// <summary>
    /// 资源信息
    /// </summary>
    public class Resource
    {
        /// <summary>
        /// 资源名称
        /// </summary>
        public string resourceName;
        /// <summary>
        /// 所属系统
        /// </summary>
        public string resourceParentName;

        public Resource() { }
        /// <summary>
        /// The parameterless constructor leaves both names null; this one stores the given values
        /// unchanged.
        /// </summary>
        public Resource(string rName,string rPName)
        {
            this.resourceName = rName;
            this.resourceParentName = rPName;
        }
    }
}
