/*
 * Base for builders that take a globe layer: build stores the layer and runs the subclass's
 * validate, then doBuild only if validation passes, returning false otherwise. A static table
 * shared by every subclass maps field names to display names and is loaded once from FormText.xml
 * beside the executable. CreateDBFeatureDataset uses that table to create, in the data source
 * given to the constructor, a dataset whose fields copy the first feature's schema.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;


namespace Zallavo
{
    public abstract class ModelBuilder
    {
        protected GSOLayer layer;
        protected GSODataSource ds;
        /// <summary>
        /// Each key is the label attribute of a Field element and each value is that element's
        /// text. The table stays empty when the file is missing.
        /// </summary>
        protected static System.Collections.Hashtable en_cns;

        static ModelBuilder() 
        {
            en_cns = new System.Collections.Hashtable();
            string cnsPath=System.Windows.Forms.Application.StartupPath+@"\FormText.xml";
            if (System.IO.File.Exists(cnsPath))
            {
                XmlTextReader xmlReader=new XmlTextReader(cnsPath);
                try
	            {
                    // Reads each Field element; ReadElementString also moves the reader past the
                    // element's end tag. Hashtable.Add throws on a repeated label, which stops
                    // reading: the error is logged and shown, and entries read so far are kept.
                    while (xmlReader.Read())
                    {
                        if (xmlReader.Name == "Field")
                        {
                            string en = xmlReader["label"];
                            string type = xmlReader["type"];

                            string cn = xmlReader.ReadElementString();
                            en_cns.Add(en,cn);
                        }
                    }
	            }
	            catch (Exception ex)
	            {
                    LogError.PublishError(ex);

                     System.Windows.Forms.MessageBox.Show(ex.Message);
		           
	            }
              
            }
        
        }
        public bool build(GSOLayer layer, EnumUpdateMode updateMode, EnumBuildMode buildMode, BaseParam  param)
        {
            // The layer is kept in the field before validation, so doBuild can use it.
            this.layer = layer;
            if (this.validate(layer))
            {
                return this.doBuild(updateMode, buildMode, param);
            }
            return false;
        }

        public abstract bool validate(GSOLayer layer);

        public abstract bool doBuild(EnumUpdateMode updateMode,EnumBuildMode buildMode, BaseParam param);

        public ModelBuilder(GSODataSource ds)
        {
            this.ds = ds;
        }
        public GSOFeatureDataset CreateDBFeatureDataset(GSOLayer layer, string layerName)
        {
            // The dataset is created first, and null means creation failed. An empty layer also
            // returns null, since the field definitions come from its first feature.
            GSOFeatureDataset ds1 = ds.CreateFeatureDataset(layerName);
            if (ds1 == null)
                return null;
            GSOFeatures fs = layer.GetAllFeatures();
           
            if (fs.Length == 0)
                return null;

            
            for (int i = 0; i < fs[0].GetFieldCount(); i++)
            {
                GSOFieldDefn fd = fs[0].GetFieldDefn(i);
                if (fd == null)
                    continue;

                GSOFieldAttr attr = new GSOFieldAttr();
                // Uses the translated name where the table has the field, and the original name
                // otherwise.
                attr.Name = en_cns.ContainsKey(fd.Name) ? en_cns[fd.Name].ToString() : fd.Name;

                // Width depends on type: text 8000, int 4, float 8, date/time 10. Other types keep
                // GSOFieldAttr's defaults.
                switch (fd.Type)
                {
                    case EnumFieldType.enumFieldText:
                        attr.Type = EnumFieldType.enumFieldText;
                        attr.Width = 8000; //文本数据默认为8000 所有属性文字编辑建议不要超过8000字
                        break;
                    case EnumFieldType.enumFieldInt:
                        attr.Type = EnumFieldType.enumFieldInt;
                        attr.Width = 4;
                        break;
                    case EnumFieldType.enumFieldFloat:
                        attr.Type = EnumFieldType.enumFieldFloat;
                        attr.Width = 8;
                        break;
                    case EnumFieldType.enumFieldDateTime:
                        attr.Type = EnumFieldType.enumFieldDateTime;
                        attr.Width = 10;
                        break;
                    default:
                        break;
                }
                bool bResult = ds1.AddField(attr);

            }
            ds1.Save();

            return ds1;
        }
        protected void setFeatureValueByShapeFeature(GSOFeature src, GSOFeature dst)
        {
            // Copies values by name for each index below dst's field count, reading the field name
            // at that index from src. src therefore needs at least that many fields.
            for (int i = 0; i < dst.GetFieldCount(); i++)
            {
                GSOFieldDefn fd = src.GetFieldDefn(i);
                object value = src.GetValue(fd.Name);
                dst.SetValue(fd.Name, value);
            }
        }
    }
}
