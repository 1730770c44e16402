/*
 * Holds the program's configuration as public static fields, plus helpers that use them. SetParams
 * must run first: it reads five XML files from the executable's directory into these fields. Later
 * calls depend on what it filled: projectStr for coordinate conversion, listPipelineType for
 * getCodeByName, and sensorConnectString for MySqlHelper. The other helpers search or remove globe
 * features, find features named by table rows, and query distinct attachment names through
 * OledbHelper. They also style balloons and turn strings into DES or MD5 hex text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;

namespace Zallavo
{
    public class Utility
    {
        #region 变量
        /// <summary>
        /// These string and int settings stay null or zero until SetParams finds their element in
        /// Config.xml; a missing element leaves them unset.
        /// </summary>
        public static string dbdatabase;
        public static string userID;
        public static Hashtable Pipe_QueryFields;
        public static string DBPassword;
        public static string DBServer;
        public static string DBBackUp;
        public static string serverip;
        public static int serverport;
        public static GSODataSource dataSource;
        public static List<LayerChild> LayerChilds;
        public static ArrayList LayerLabels;
        public static ArrayList LayerNames;
        public static ArrayList TerrainsName;
        public static ArrayList LayerNamesList;
        public static Hashtable LayerLabel_LayerIDs;
        public static List<PipelineType> listPipelineType;
        public static string PicRootURL;
        public static string PicDefaultURL;
        public static string userName;
        public static string projectStr;
        public static string userRole;
        public static List<databaseClass> listDb;
        public static string backupurl;
        public static string backuppath;
        public static string udserviceurl;
        public static string uploadpath;
        /// <summary>
        /// Built by SetParams from the ConnectString element of sensorConfig.xml and used by
        /// MySqlHelper.queryDataTable for every sensor query.
        /// </summary>
        public static string sensorConnectString;
        public static string sensorDatabase;
        public static List<MarkerLayer> sensorMarkerLayers;
        public static string pipelinetype;
        /// <summary>
        /// The four sgdb fields are filled from the shdbip, shdbname, shdbuser and shdbpwd
        /// elements; the ghdb fields come from elements with their own names.
        /// </summary>
        public static string sgdbip;
        public static string sgdbname;
        public static string sgdbuser;
        public static string sgdbpwd;
        public static string ghdbip;
        public static string ghdbname;
        public static string ghdbuser;
        public static string ghdbpwd;
        /// <summary>
        /// Filled from Location.xml only when that file exists; entry 0 is always a blank Location.
        /// </summary>
        public static List<Location> locationList;
        public static bool isNeedLogin;
        public static LayerConfig LayerConfig;

        /// <summary>
        /// These three tables are created once with the type and are never cleared by SetParams, so
        /// a second call adds to the entries already present.
        /// </summary>
        public static Hashtable Query_Fields = new Hashtable();
        public static Hashtable Query_Roads = new Hashtable();
        public static Hashtable Pipe_Code = new Hashtable();
        public static double dFlyAboveLine = 2d;
        /// <summary>
        /// All five configuration paths are fixed when the type is first used, relative to the
        /// executable's directory.
        /// </summary>
        public static string filename = Application.StartupPath + "\\Config.xml";
        public static string filenameSensor = Application.StartupPath + "\\sensorConfig.xml";
        public static string filenamePipelineType = Application.StartupPath + "\\PipelineType.xml";
        public static string filenameDbconfig = Application.StartupPath + "\\databaseConfig.xml";
        public static string filenameLocation = Application.StartupPath + "\\Location.xml";
        #endregion

        /// <summary>
        /// 设置气泡样式
        /// </summary>
        public static void SetBallons(GSOBalloon featureTooltip, GSOBalloonEx balloonEx)
        {
            // Tooltip images are cached under the executable directory. The sizes below remove
            // rounded corners and shadow and set a 3-unit margin; the extended balloon gets a
            // fixed 500 by 300 size.
            featureTooltip.CacheFilePath = Application.StartupPath + "/GeoScene/Globe/Temp";
            featureTooltip.SetSize(EnumSizeIndex.ROUNDED_CX, 0);
            featureTooltip.SetSize(EnumSizeIndex.ROUNDED_CY, 0);
            featureTooltip.SetSize(EnumSizeIndex.MARGIN_CX, 3);
            featureTooltip.SetSize(EnumSizeIndex.MARGIN_CY, 3);
            featureTooltip.SetSize(EnumSizeIndex.SHADOW_CY, 0);
            featureTooltip.SetSize(EnumSizeIndex.SHADOW_CX, 0);
            featureTooltip.SetSize(EnumSizeIndex.WIDTH_ANCHOR, 0);
            featureTooltip.SetSize(EnumSizeIndex.HEIGHT_ANCHOR, 1);
            featureTooltip.SetSize(EnumSizeIndex.MARGIN_ANCHOR, -1);
            featureTooltip.SetDirection(EnumToolTipDirection.TD_BOTTOMEDGE_LEFT);
            featureTooltip.EscapeSequencesEnabled = true;
            featureTooltip.HyperlinkEnabled = true;
            featureTooltip.Opaque = 30;
            featureTooltip.MaxWidth = 300;
            featureTooltip.SetShadow(0, 0, 50, true, 0, 0);
            balloonEx.SetSize(EnumSizeIndexEx.ABSOLUTE_WIDTH, 500);
            balloonEx.SetSize(EnumSizeIndexEx.ABSOLUTE_HEIGHT, 300);
            balloonEx.Opaque = 5;
            balloonEx.SetBorder(Color.White, 1, 1);
            balloonEx.SetColorBkType(EnumBkColorTypeEx.HSHADE);
        }

        /// <summary>
        /// 根据字段值查找要素
        /// </summary>
        public static GSOFeature FindFeatureByUserID(GSOFeatureDataset featdataset, string fieldname, string value)
        {
            // Loads every feature in the dataset and returns the first one whose field, named by
            // fieldname, reads exactly as value (ordinal, case-sensitive). Returns null when none
            // match or the dataset is empty.
            GSOFeatures features = featdataset.GetAllFeatures();
            for (int i = 0; i < features.Length; i++)
            {
                GSOFeature feature = features[i];
                if (feature.GetFieldAsString(fieldname) == value)
                {
                    return feature;
                }
            }
            return null;
        }

        /// <summary>
        /// 平面坐标转经纬度
        /// </summary>
        public static GSOPoint2d XYZ_2_Latlon(double x, double y)
        {
            // projectStr is set by SetParams, so that must run first. The string is passed to
            // AddProject on every call, and the returned id selects the projection for Inverse,
            // which maps planar x,y to longitude and latitude.
            int projectId = GSOProjectManager.AddProject(projectStr);
            GSOPoint2d point = new GSOPoint2d(x, y);
            GSOPoint2d result = GSOProjectManager.Inverse(point, projectId);
            return result;
        }

        /// <summary>
        /// 经纬度转平面坐标
        /// </summary>
        public static GSOPoint2d Latlon_2_XYZ(double lon, double lat)
        {
            // Uses the same projection setup as XYZ_2_Latlon, but Forward maps longitude and
            // latitude to planar coordinates.
            int projectId = GSOProjectManager.AddProject(projectStr);
            GSOPoint2d point = new GSOPoint2d(lon, lat);
            GSOPoint2d result = GSOProjectManager.Forward(point, projectId);
            return result;
        }

        /// <summary>
        /// DES加密
        /// </summary>
        public static string DESEncrypt(string pToEncrypt)
        {
            // The same ASCII bytes serve as both Key and IV. DES takes only an 8-byte key, so this
            // string must stay eight ASCII characters.
            string key = "CHANGEME";
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // Encoding.Default is the process's default code page, so non-ASCII input may give
            // different bytes, and different ciphertext, under other system settings.
            byte[] inputBytes = Encoding.Default.GetBytes(pToEncrypt);
            des.Key = Encoding.ASCII.GetBytes(key);
            des.IV = Encoding.ASCII.GetBytes(key);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputBytes, 0, inputBytes.Length);
            // FlushFinalBlock adds the provider's default PKCS7 padding, so output is always whole
            // 8-byte blocks: a 5-byte input gives 8 bytes, an 8-byte input gives 16.
            cs.FlushFinalBlock();
            StringBuilder sb = new StringBuilder();
            // Each byte becomes two uppercase hex digits, so 16 cipher bytes give a 32-character
            // string.
            foreach (byte b in ms.ToArray())
            {
                sb.AppendFormat("{0:X2}", b);
            }
            return sb.ToString();
        }

        /// <summary>
        /// MD5加密
        /// </summary>
        public static string MD5Encrypt2(string pToEncrypt)
        {
            // Uses the same default-code-page encoding as DESEncrypt, so equal text can hash
            // differently under other system settings.
            byte[] inputBytes = Encoding.Default.GetBytes(pToEncrypt);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] hash = md5.ComputeHash(inputBytes);
            // The 16-byte hash prints as 47 characters like AB-CD-…; removing the dashes leaves 32
            // hex digits, which are then lowercased.
            string result = BitConverter.ToString(hash).Replace("-", "");
            result = result.ToLower();
            return result;
        }

        /// <summary>
        /// 根据表中编号获取图层要素
        /// </summary>
        public static GSOFeatures Table2Features(DataTable table, string currentQueryLayer, GSOGlobeControl globeControl1)
        {
            GSOFeatures result = new GSOFeatures();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                // Each row must have a column named 编号. Its trimmed text is matched against
                // feature names in the layer whose caption is currentQueryLayer, and that layer is
                // looked up again for every row.
                string code = row["编号"].ToString();
                code = code.Trim();
                GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(currentQueryLayer);
                GSOFeatures features = layer.GetFeatureByName(code, false);
                // Only the first feature with that name is kept, and rows with no match are
                // skipped. The result can be shorter than the table: 5 rows with 2 unmatched give
                // 3 features.
                if (features.Length > 0)
                {
                    result.Add(features[0]);
                }
            }
            return result;
        }

        /// <summary>
        /// 读取配置文件
        /// </summary>
        public static void SetParams()
        {
            // These lists are recreated on every call, so layer data from an earlier call is
            // replaced, not merged.
            LayerChilds = new List<LayerChild>();
            LayerLabels = new ArrayList();
            TerrainsName = new ArrayList();
            LayerNames = new ArrayList();
            LayerNamesList = new ArrayList();
            LayerLabel_LayerIDs = new Hashtable();

            if (File.Exists(filename))
            {
                XmlTextReader reader = new XmlTextReader(filename);
                // With a null XmlResolver, the reader does not fetch external entities or DTDs
                // that the file references.
                reader.XmlResolver = null;
                try
                {
                    // Read visits every node, including text and end tags, and matching is by name
                    // only. ReadElementString consumes an element's text and end tag, so each such
                    // element is handled once.
                    while (reader.Read())
                    {
                        if (reader.Name == "database")
                        {
                            dbdatabase = reader.ReadElementString();
                        }
                        else if (reader.Name == "dbpassword")
                        {
                            DBPassword = reader.ReadElementString();
                        }
                        else if (reader.Name == "user")
                        {
                            userID = reader.ReadElementString();
                        }
                        else if (reader.Name == "locaserverip")
                        {
                            serverip = reader.ReadElementString();
                        }
                        else if (reader.Name == "locaserverport")
                        {
                            // A non-numeric port makes Convert.ToInt32 throw. The catch logs it
                            // and the rest of Config.xml is not read; settings found earlier are
                            // kept.
                            serverport = Convert.ToInt32(reader.ReadElementString());
                        }
                        else if (reader.Name == "dbbackuppath")
                        {
                            DBBackUp = reader.ReadElementString();
                        }
                        else if (reader.Name == "layerchild")
                        {
                            // layerchild values come from attributes, not element text. A missing
                            // label, layer or type attribute gives null, Trim throws, and reading
                            // ends as with any other error.
                            LayerChild child = new LayerChild();
                            child.attriLabel = reader["label"].Trim();
                            child.attriLayer = reader["layer"].Trim();
                            child.attriType = reader["type"].Trim();
                            LayerChilds.Add(child);
                            LayerLabels.Add(reader["label"].Trim());
                            LayerNames.Add(reader["layer"].Trim());
                            string layerName = reader["layer"].Trim();
                            // Layer names ending in the two characters 管线 are also added without
                            // them, so 给水管线 adds 给水; other names go only to LayerNames.
                            if (layerName.EndsWith("管线"))
                            {
                                LayerNamesList.Add(layerName.Substring(0, layerName.Length - 2));
                            }
                        }
                        else if (reader.Name == "Terrain")
                        {
                            TerrainsName.Add(reader.ReadElementString());
                        }
                        else if (reader.Name == "dbserver")
                        {
                            DBServer = reader.ReadElementString();
                        }
                        else if (reader.Name == "rooturl")
                        {
                            PicRootURL = reader.ReadElementString();
                        }
                        else if (reader.Name == "defaultimgurl")
                        {
                            PicDefaultURL = reader.ReadElementString();
                        }
                        else if (reader.Name == "queryfield")
                        {
                            // Keyed by the label attribute, with the element text as value. A
                            // repeated label, including one from an earlier call, makes
                            // Hashtable.Add throw and stops reading.
                            Query_Fields.Add(reader["label"], reader.ReadElementString());
                        }
                        else if (reader.Name == "location")
                        {
                            Query_Roads.Add(reader["label"], reader.ReadElementString());
                        }
                        else if (reader.Name == "pipelineCode")
                        {
                            Pipe_Code.Add(reader["label"], reader.ReadElementString());
                        }
                        else if (reader.Name == "projectStr")
                        {
                            projectStr = reader.ReadElementString();
                        }
                        else if (reader.Name == "backupserverurl")
                        {
                            backupurl = reader.ReadElementString();
                        }
                        else if (reader.Name == "backuppath")
                        {
                            backuppath = reader.ReadElementString();
                        }
                        else if (reader.Name == "udserviceurl")
                        {
                            udserviceurl = reader.ReadElementString();
                        }
                        else if (reader.Name == "uploadpath")
                        {
                            uploadpath = reader.ReadElementString();
                        }
                        else if (reader.Name == "pipelinetype")
                        {
                            pipelinetype = reader.ReadElementString();
                        }
                        else if (reader.Name == "shdbip")
                        {
                            sgdbip = reader.ReadElementString();
                        }
                        else if (reader.Name == "shdbname")
                        {
                            sgdbname = reader.ReadElementString();
                        }
                        else if (reader.Name == "shdbuser")
                        {
                            sgdbuser = reader.ReadElementString();
                        }
                        else if (reader.Name == "shdbpwd")
                        {
                            sgdbpwd = reader.ReadElementString();
                        }
                        else if (reader.Name == "ghdbip")
                        {
                            ghdbip = reader.ReadElementString();
                        }
                        else if (reader.Name == "ghdbname")
                        {
                            ghdbname = reader.ReadElementString();
                        }
                        else if (reader.Name == "ghdbuser")
                        {
                            ghdbuser = reader.ReadElementString();
                        }
                        else if (reader.Name == "ghdbpwd")
                        {
                            ghdbpwd = reader.ReadElementString();
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogError.PublishError(ex);
                }
                finally
                {
                    reader.Close();
                }
            }
            else
            {
                MessageBox.Show("配置文件" + filename + "不存在！", "提示");
            }

            #region 传感器配置
            sensorMarkerLayers = new List<MarkerLayer>();
            if (File.Exists(filenameSensor))
            {
                XmlTextReader reader = new XmlTextReader(filenameSensor);
                reader.XmlResolver = null;
                try
                {
                    while (reader.Read())
                    {
                        if (reader.Name == "ConnectString")
                        {
                            string dbserver = reader["dbserver"].Trim();
                            string dbserverport = reader["dbserverport"].Trim();
                            string database = reader["database"].Trim();
                            string username = reader["username"].Trim();
                            string password = reader["password"].Trim();
                            sensorDatabase = database;
                            // Attribute values are joined as-is into a Server, Port, Database, Uid
                            // and Pwd string. Every attribute must be present, or Trim throws and
                            // the empty catch silently ends the sensor read.
                            sensorConnectString = "Server=" + dbserver + ";Port=" + dbserverport + ";Database=" + database + ";Uid=" + username + ";Pwd=" + password;
                        }
                        else if (reader.Name == "MarkerLayer")
                        {
                            MarkerLayer markerLayer = new MarkerLayer();
                            string layerName = reader["layerName"].Trim();
                            string tableName = reader["tableName"].Trim();
                            markerLayer.layerName = layerName;
                            markerLayer.tableName = tableName;
                            Dictionary<string, string> fields = new Dictionary<string, string>();
                            // The inner loop advances the same reader and takes the name and label
                            // of each field element. It stops at the next node named MarkerLayer,
                            // normally this layer's end tag, and the outer loop continues after
                            // it.
                            reader.ReadSubtree();
                            while (reader.Read())
                            {
                                if (reader.Name == "field")
                                {
                                    string fieldName = reader["name"].Trim();
                                    string fieldLabel = reader["label"].Trim();
                                    // Field names must be unique within a layer. A duplicate makes
                                    // Dictionary.Add throw, and the layer being read is then never
                                    // added.
                                    fields.Add(fieldName, fieldLabel);
                                }
                                else if (reader.Name == "MarkerLayer")
                                {
                                    break;
                                }
                            }
                            markerLayer.fields = fields;
                            sensorMarkerLayers.Add(markerLayer);
                        }
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    reader.Close();
                }
            }
            else
            {
                MessageBox.Show("配置文件" + filenameSensor + "不存在！", "提示");
            }
            #endregion

            #region 管线类型
            listPipelineType = new List<PipelineType>();
            if (File.Exists(filenamePipelineType))
            {
                XmlTextReader reader = new XmlTextReader(filenamePipelineType);
                reader.XmlResolver = null;
                try
                {
                    while (reader.Read())
                    {
                        if (reader.Name == "PipelineCode")
                        {
                            string code = reader["code"] == null ? null : reader["code"].Trim();
                            string name = reader["name"] == null ? null : reader["name"].Trim();
                            string type = reader["type"] == null ? null : reader["type"].Trim();
                            // Elements missing any of code, name or type are skipped rather than
                            // treated as errors.
                            if (code != null && name != null && type != null)
                            {
                                PipelineType pipelineType = new PipelineType(code, name, type);
                                // Contains uses PipelineType's Equals, which is reference equality
                                // unless the type overrides it. getCodeByName later returns the
                                // first entry whose name matches.
                                if (!listPipelineType.Contains(pipelineType))
                                {
                                    listPipelineType.Add(pipelineType);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    reader.Close();
                }
            }
            else
            {
                MessageBox.Show("配置文件" + filenamePipelineType + "不存在！", "提示");
            }
            #endregion

            #region 数据库配置
            listDb = new List<databaseClass>();
            if (File.Exists(filenameDbconfig))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(filenameDbconfig);
                    // The root must be named Database. If it is absent, root is null, the
                    // exception is swallowed, and listDb stays empty.
                    XmlNode root = doc.SelectSingleNode("Database");
                    XmlNodeList nodes = root.ChildNodes;
                    foreach (XmlNode node in nodes)
                    {
                        databaseClass db = new databaseClass();
                        // Every child of the root is cast to XmlElement, so a comment node there
                        // throws and ends the read. Whitespace is not loaded as nodes by default.
                        XmlElement element = (XmlElement)node;
                        db.title = element.GetAttribute("title");
                        XmlNodeList children = element.ChildNodes;
                        // Children are taken by position, not name: the first four are IP,
                        // database name, user and password, in that order. With fewer than four,
                        // Item returns null and the read stops; entries already added are kept.
                        db.dbip = children.Item(0).InnerText;
                        db.database = children.Item(1).InnerText;
                        db.dbuser = children.Item(2).InnerText;
                        db.dbpassword = children.Item(3).InnerText;
                        listDb.Add(db);
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                MessageBox.Show("配置文件" + filenameDbconfig + "不存在！", "提示");
            }
            #endregion

            #region 定位点
            XmlTextReader locationReader = null;
            try
            {
                // Unlike the other files, a missing Location.xml shows no message and leaves
                // locationList as it was, which is null on the first call.
                if (File.Exists(filenameLocation))
                {
                    locationList = new List<Location>();
                    // Index 0 is always a blank Location with empty strings, so real locations
                    // start at index 1.
                    locationList.Add(new Location("", "", "", ""));
                    locationReader = new XmlTextReader(filenameLocation);
                    locationReader.XmlResolver = null;
                    while (locationReader.Read())
                    {
                        if (locationReader.Name == "location")
                        {
                            string name = locationReader["name"] == null ? null : locationReader["name"].Trim();
                            string x = locationReader["x"] == null ? null : locationReader["x"].Trim();
                            string y = locationReader["y"] == null ? null : locationReader["y"].Trim();
                            string z = locationReader["z"] == null ? null : locationReader["z"].Trim();
                            // Only name is required; a missing x, y or z is passed on as null.
                            if (name != null)
                            {
                                locationList.Add(new Location(name, x, y, z));
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The reader exists only when the file existed and construction succeeded, hence
                // the null check.
                if (locationReader != null)
                {
                    locationReader.Close();
                }
            }
            #endregion
        }

        /// <summary>
        /// 根据管线名称获取编码
        /// </summary>
        public static string getCodeByName(string name)
        {
            // Returns the code of the first PipelineType whose name equals the argument exactly.
            // Returns an empty string when nothing matches or SetParams has not built the list
            // yet.
            string code = "";
            if (listPipelineType != null)
            {
                for (int i = 0; i < listPipelineType.Count; i++)
                {
                    PipelineType pipelineType = listPipelineType[i];
                    if (name == pipelineType.name)
                    {
                        code = pipelineType.code;
                        break;
                    }
                }
            }
            return code;
        }

        /// <summary>
        /// 获取图层的附属物名称
        /// </summary>
        public static string[] getAccStrsByLayer(string layername)
        {
            string[] result = null;
            // The layer name becomes a double-quoted SQL identifier with inner quotes doubled, so
            // ab"c becomes "ab""c" and the embedded quote stays part of the name.
            string tableName = layername == null ? "" : "\"" + layername.Replace("\"", "\"\"") + "\"";
            string sql = "select 附属物名称 from " + tableName + " group by 附属物名称";
            // getDataSet also receives the layer name. A null result makes this method return null
            // rather than an empty array.
            DataSet ds = OledbHelper.getDataSet(sql, layername);
            if (ds != null)
            {
                // The group by makes each distinct attachment name appear once. Values are
                // converted with ToString, so a database null becomes an empty string.
                result = new string[ds.Tables[0].Rows.Count];
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    result[i] = ds.Tables[0].Rows[i][0].ToString();
                }
            }
            return result;
        }

        /// <summary>
        /// 根据名称删除内存图层中的要素
        /// </summary>
        public static void RemoveFeatureFromName(GSOGlobeControl globeControl1, string featureName)
        {
            // Finds the memory-layer features with this name and removes each by its ID, skipping
            // null entries. The control is refreshed even when nothing matched.
            GSOFeatures features = globeControl1.Globe.MemoryLayer.GetFeatureByName(featureName, true);
            if (features != null)
            {
                for (int i = features.Length - 1; i >= 0; i--)
                {
                    GSOFeature feature = features[i];
                    if (feature != null)
                    {
                        globeControl1.Globe.MemoryLayer.RemoveFeatureByID(feature.ID);
                    }
                }
            }
            globeControl1.Refresh();
        }
    }
}
