namespace Zallavo
{
    /// <summary>
    /// 管线类型: one PipelineCode row of PipelineType.xml. Two rows are equal when code, name and
    /// type are all equal.
    /// </summary>
    public class PipelineType
    {
        public string code;
        public string name;
        public string type;

        public PipelineType(string code, string name, string type)
        {
            this.code = code;
            this.name = name;
            this.type = type;
        }

        public override bool Equals(object obj)
        {
            PipelineType other = obj as PipelineType;
            return other != null && other.code == code && other.name == name && other.type == type;
        }

        public override int GetHashCode()
        {
            return (code + "|" + name + "|" + type).GetHashCode();
        }
    }
}
