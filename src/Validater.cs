/*
 * Checks the field schema and attribute values of a globe layer against rules read from an XML
 * file. ValidateConfig deserializes the rule set, where each ValidateType lists FieldInfo entries
 * with a name, expected type, uniqueness, nullability and decimal precision. FieldValidateFactory
 * picks one ValidateType by position from an enum value and links four checks into a chain: field
 * presence and type, unique values, field order, and required values with precision. Validate
 * walks the chain, skips checks whose Match finds nothing to check, and stops at the first failing
 * Execute; each failing check writes its details to the error log.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using GeoScene.Data;
using GeoScene.Engine;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// Deserialized root. Through XmlArray("Types") and the XmlType name of ValidateType, each rule
    /// set appears as a Type element inside a Types element.
    /// </summary>
    [XmlType(TypeName = "FieldValidate")]
    public class ValidateInfo
    {
        [XmlArray("Types")]
        public List<ValidateType> validateTypes;
    }

    [XmlType(TypeName = "Type")]
    public class ValidateType
    {
        [XmlAttribute]
        public string label;

        [XmlArray("Fields")]
        public List<FieldInfo> fieldInfos;
    }

    /// <summary>
    /// One field rule. To match, type must be one of the names produced by FieldTypeToString
    /// (string, int, double, date). precise is a count of decimal digits parsed as a short, and it
    /// is used only for double fields whose isNull is false.
    /// </summary>
    [XmlType(TypeName = "Field")]
    public class FieldInfo
    {
        [XmlAttribute]
        public string label;

        [XmlAttribute]
        public bool unique;

        [XmlAttribute]
        public string type;

        [XmlAttribute]
        public bool isNull;

        [XmlAttribute]
        public string precise;
    }

    public class ValidateConfig
    {
        /// <summary>
        /// Reads FieldValidate.xml through XmlTools; the result is what FieldValidateFactory.Create
        /// indexes into.
        /// </summary>
        public static ValidateInfo LoadConfig()
        {
         return   XmlTools.DeserializeFromXml<ValidateInfo>("FieldValidate.xml");
        }
    }

    /// <summary>
    /// Base of the validation chain: each instance holds one ValidateType and an optional next
    /// validator, and subclasses supply Match and Execute.
    /// </summary>
    public abstract class FieldValidate
    {
        /// <summary>
        /// 值用作下一个校验
        /// </summary>
        private FieldValidate _nextValidater = null;

        public FieldValidate NextValidater
        {
            get { return _nextValidater; }
            set { _nextValidater = value; }
        }

        private ValidateType _validateType;

        public ValidateType ValidateType
        {
            get { return _validateType; }
            set { _validateType = value; }
        }

        protected FieldValidate(ValidateType validateType)
        {
            _validateType = validateType;
        }

        /// <summary>
        /// 检查图层的字段
        /// </summary>
        /// <param name="layer"></param>
        /// <returns>通过校验返回真，否则返回假</returns>
        public bool Validate(GSOLayer layer)
        {
            // No match passes on to the next link, or returns true at the end. A match whose
            // Execute fails returns false without running later links. A match that passes runs
            // the next link, or returns true at the end. For example, if the count check fails,
            // uniqueness, order and emptiness are never checked.
            if (Match())
            {
                if (Execute(layer))
                {
                    if (NextValidater != null)
                    {
                        return _nextValidater.Validate(layer);
                    }
                }
                else
                {
                    return false; //校验无法通过，直接返回
                }
            }
            else
            {
                //如果没有匹配，则继续下一个校验，如果没有下一个校验，则返回
                if (_nextValidater != null)
                {
                    return _nextValidater.Validate(layer);
                }
            }
            return true;
        }

        /// <summary>
        /// 是否需要进行校验 子类重写此方法
        /// </summary>
        /// <returns></returns>
        public abstract bool Match();

        /// <summary>
        /// 进行校验 子类重写
        /// </summary>
        /// <param name="layer"></param>
        /// <returns></returns>
        public abstract bool Execute(GSOLayer layer);
    }

    public class FieldUniqueValidate : FieldValidate
    {
        /// <summary>
        /// Filled by Match and read by Execute, so Match must run first, as Validate does.
        /// </summary>
        private List<string> uniqueFieldNames = new List<string>();

        public FieldUniqueValidate(ValidateType validateType)
            : base(validateType)
        {

        }

        public override bool Match()
        {
            // Cleared on each call so that repeated Match calls do not list the same names twice.
            uniqueFieldNames.Clear();
            foreach (FieldInfo fieldInfo in ValidateType.fieldInfos)
            {
                if (fieldInfo.unique)
                {
                    uniqueFieldNames.Add(fieldInfo.label);
                }
            }
            // With no unique fields, the check is skipped.
            return uniqueFieldNames.Count == 0 ? false : true;
        }

        public override bool Execute(GSOLayer layer)
        {
            GSOFeatures features = layer.GetAllFeatures();
            // One map from value to count per unique field; values are compared by their ToString
            // text.
            Dictionary<string, Dictionary<string, int>> valueLists = new Dictionary<string, Dictionary<string, int>>();

            foreach (string name in uniqueFieldNames)
            {
                string fieldName = name;
                valueLists.Add(fieldName, new Dictionary<string, int>());
            }

            for (int i = 0; i < features.Length; i++)
            {
                GSOFeature feature = features[i];
                foreach (string name in uniqueFieldNames)
                {
                    string fieldName = name;
                    Dictionary<string, int> valueCount = valueLists[fieldName];
                    object rawValue = feature.GetValue(fieldName);
                    // Null values are not counted, so several features without a value never count
                    // as duplicates.
                    if (rawValue == null) continue;
                    string value = rawValue.ToString();
                    if (valueCount.ContainsKey(value))
                    {
                        valueCount[value] = valueCount[value] + 1;
                    }
                    else
                    {
                        valueCount.Add(value, 1);
                    }
                }
            }
            bool ok = true;

            string logResult = layer.Caption + "：字段唯一性检查失败\r\n";
            foreach (string name in uniqueFieldNames)
            {
                string fieldName = name;
                Dictionary<string, int> memery = valueLists[fieldName];
                foreach (var item in memery)
                {
                    // Any value seen more than once fails. For example, values "A", "A", "B" give
                    // A:2, which is logged, while B:1 passes. Duplicates of all unique fields are
                    // collected before one log entry is written.
                    if (item.Value != 1)
                    {
                        ok = false;
                        logResult += "字段" + fieldName + "重复 " + item.Key + "次数:" + item.Value + "\r\n";
                    }
                }
            }
            if (!ok) LogHelper.Error(logResult);
            return ok;
        }
    }

    public class FieldCountValidate : FieldValidate
    {
        public FieldCountValidate(ValidateType validateType) : base(validateType) { }

        /// <summary>
        /// Skipped when the rule set lists no fields.
        /// </summary>
        public override bool Match()
        {
            return ValidateType.fieldInfos.Count == 0 ? false : true;
        }

        public override bool Execute(GSOLayer layer)
        {
            List<FieldInfo> difference = new List<FieldInfo>();
            // Each configured field must exist in the dataset with the same name and the same
            // mapped type name; every missing field is collected into one log message.
            foreach (FieldInfo fieldInfo in ValidateType.fieldInfos)
            {

                string name = fieldInfo.label;
                string type = fieldInfo.type;

                GSOFeatureDataset featureDataset = layer.Dataset as GSOFeatureDataset;
                bool contains = false;
                for (int i = 0; i < featureDataset.FieldCount; i++)
                {
                    string layerFieldName = featureDataset.GetField(i).Name;
                    string layerFieldType = FieldTypeToString(featureDataset.GetField(i).Type);
                    if (name == layerFieldName && type == layerFieldType)
                    {
                        contains = true;
                        break;
                    }
                }
                if (!contains)
                {
                    difference.Add(fieldInfo);
                }
            }
            if (difference.Count != 0)
            {
                string namePool = layer.Caption + "：字段完整性检查失败\r\n";
                foreach (FieldInfo fieldInfo in difference)
                {
                    namePool += "未找到字段或其类型匹配:" + fieldInfo.label + ":" + fieldInfo.type + "\r\n";
                }
                LogHelper.Error(namePool);

                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps the dataset's field type to the names used in the config. Both INT16 and INT32 give
        /// "int", and Text or any unlisted type gives "string".
        /// </summary>
        private string FieldTypeToString(EnumFieldType type)
        {
            string typeName = "string";
            switch (type)
            {
                case EnumFieldType.Text:
                    typeName = "string";
                    break;
                case EnumFieldType.INT16:
                    typeName = "int";
                    break;
                case EnumFieldType.INT32:
                    typeName = "int";
                    break;
                case EnumFieldType.Double:
                    typeName = "double";
                    break;
                case EnumFieldType.Date:
                    typeName = "date";
                    break;
                default:
                    typeName = "string";
                    break;
            }
            return typeName;
        }
    }

    public class FieldOrderValidate : FieldValidate
    {
        public FieldOrderValidate(ValidateType validateType) : base(validateType) { }

        public override bool Match()
        {
            return ValidateType.fieldInfos.Count == 0 ? false : true;
        }

        /// <summary>
        /// Compares by position: the i-th configured field must be the i-th dataset field by name,
        /// and types are not checked here. For example, config [ID, Name] against dataset [Name,
        /// ID] reports both fields, and dataset fields after the configured count are not examined.
        /// </summary>
        public override bool Execute(GSOLayer layer)
        {
            GSOFeatureDataset featureDataset = layer.Dataset as GSOFeatureDataset;
            List<FieldInfo> difference = new List<FieldInfo>();

            for (int i = 0; i < ValidateType.fieldInfos.Count; i++)
            {
                string fieldName = ValidateType.fieldInfos[i].label;
                if (fieldName != featureDataset.GetField(i).Name)
                {
                    difference.Add(ValidateType.fieldInfos[i]);
                }
            }

            if (difference.Count != 0)
            {
                string namePool = layer.Caption + "：字段顺序检查失败\r\n";
                foreach (FieldInfo fieldInfo in difference)
                {
                    namePool += "字段:" + fieldInfo.label + "出错\r\n";
                }
                LogHelper.Error(namePool);
                return false;
            }
            return true;
        }
    }

    public class FieldEmptyValidate : FieldValidate
    {
        private List<FieldInfo> noEmptyFieldInfos = new List<FieldInfo>();

        public FieldEmptyValidate(ValidateType validateType)
            : base(validateType)
        {

        }

        /// <summary>
        /// Collects fields whose isNull is false, that is, fields that must hold a value; if there
        /// are none, the check is skipped.
        /// </summary>
        public override bool Match()
        {
            foreach (FieldInfo fieldInfo in ValidateType.fieldInfos)
            {
                if (!fieldInfo.isNull)
                {
                    noEmptyFieldInfos.Add(fieldInfo);
                }
            }
            return noEmptyFieldInfos.Count == 0 ? false : true;
        }

        public override bool Execute(GSOLayer layer)
        {
            GSOFeatures features = layer.GetAllFeatures();
            bool noSpace = true;
            string problemFeatures = layer.Caption;
            for (int i = 0; i < features.Length; i++)
            {
                GSOFeature feature = features[i];
                // An ID line is appended for every feature, so each reported problem appears under
                // the ID of its feature.
                problemFeatures += "：要素" + feature.ID + "\r\n";
                foreach (FieldInfo fieldInfo in noEmptyFieldInfos)
                {
                    // Only a null value counts as empty; an empty string passes.
                    if (feature.GetValue(fieldInfo.label) == null)
                    {
                        problemFeatures += "字段:" + fieldInfo.label + "为空\r\n";
                        noSpace = false;
                    }
                    else
                    { 
                        // For double fields with a precise setting, counts the digits after the
                        // point in the value's default string form. For example, 1.2345 with
                        // precise "2" has 4 digits and fails, while 3.0 prints as "3", has no
                        // point and passes.
                        if(fieldInfo.type =="double"&&fieldInfo.precise!=null)
                        {
                            double  fv=feature.GetFieldAsDouble(fieldInfo.label);
                         string dv=   fv.ToString();
                         int  index= dv.IndexOf('.');
                         if(index!=-1)
                         {
                             int length= dv.Substring(index+1,dv.Length-(index+1)).Length;
                             if (length > short.Parse(fieldInfo.precise))
                             {
                                 problemFeatures += "字段:" + fieldInfo.label + "精度错误 当前精度:" +length+"requried:"+fieldInfo.precise+ "\r\n";
                                 noSpace = false;
                             }

                         }

                        }
                    }
                }
            }
            if (!noSpace)
            {
                LogHelper.Error("字段为空检查失败:\r\n" + problemFeatures);
            }
            // True only if no feature had a null required field or too many decimal digits.
            return noSpace;
        }
    }

    public class FieldValidateFactory
    {
        /// <summary>
        /// Picks the rule set by its position in the config. PipeLinePress, PipeLineNoPress,
        /// FangGou, Attach, Charac and Marker take the first six Type entries in that order, and
        /// any other value takes the seventh, so the file must hold at least that many entries.
        /// </summary>
        public static FieldValidate Create(ValidateInfo validateInfo ,EnumValidateType enumValidateType)
        {
            ValidateType validateType=null;

            switch (enumValidateType)
            {
                case EnumValidateType.PipeLinePress:
                    {
                        validateType = validateInfo.validateTypes[0];
                        break; 
                    }
                case EnumValidateType.PipeLineNoPress:
                    {
                        validateType = validateInfo.validateTypes[1];
                        break;
                    }
                case EnumValidateType.FangGou:
                    {
                        validateType = validateInfo.validateTypes[2];
                        break;
                    }
                case EnumValidateType.Attach:
                    {
                        validateType = validateInfo.validateTypes[3];
                        break;
                    }
                case EnumValidateType.Charac:
                    {
                        validateType = validateInfo.validateTypes[4];
                        break;
                    }
                case EnumValidateType.Marker:
                    {
                        validateType = validateInfo.validateTypes[5];
                        break;
                    }
                default:
                    {
                        validateType = validateInfo.validateTypes[6];
                        break;     
                    }
                
            }

            // All four checks share the same ValidateType and run in the order count, unique,
            // order, empty. The head is returned, so callers run Validate on it to execute the
            // whole chain.
            FieldValidate countValidater = new FieldCountValidate(validateType);
            FieldValidate uniqueValidater = new FieldUniqueValidate(validateType);
            FieldValidate orderValidater = new FieldOrderValidate(validateType);
            FieldValidate emptyValidater = new FieldEmptyValidate(validateType);
            countValidater.NextValidater = uniqueValidater;
            uniqueValidater.NextValidater = orderValidater;
            orderValidater.NextValidater = emptyValidater;
          
            return countValidater;
        }
    }
}
