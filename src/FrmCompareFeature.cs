/*
 * Compares a surveyed pipe segment with a construction pipe segment in a two-globe view and shows
 * their lengths, materials and separations in a grid. A click on either globe builds a buffer
 * polygon around the clicked line, draws it on both temporary layers, and searches the paired
 * layer on the other globe for lines that pass a two-way buffer test. Of those lines it keeps the
 * one whose length is closest, storing it with the clicked line in srcFeature and dscFeature. The
 * Analysis button then checks the pair again and fills the grid. It also draws the horizontal and
 * vertical distance labels on both temporary layers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Globe;
using GeoScene.Data;
using DevComponents.DotNetBar.Controls;

namespace Zallavo
{
    /// <summary>
    /// Single modeless window reached through ShowForm; the static frm field keeps at most one
    /// instance open at a time.
    /// </summary>
    public class FrmCompareFeature : Office2007Form
    {
        private DataGridViewX dataGridViewX1;
        private ButtonX buttonAnalysis;
        private TextBox textBox1;
        private LabelX labelX1;
        private LabelX labelX2;
        private GeoScene.Globe.GSOGlobeControl globeControl1, globeControl2;
        #region Variable Definition

        /// <summary>
        /// Hides the base form's components field so that this class's Dispose disposes only this
        /// container.
        /// </summary>
        private new IContainer components = null;

        /// <summary>
        /// Line picked on the first globe, or matched to a click on the second globe; it is the
        /// first row of the result grid.
        /// </summary>
        private GSOFeature srcFeature = null;

        /// <summary>
        /// Line picked on the second globe, or matched to a click on the first globe; null after a
        /// first-globe click finds no match.
        /// </summary>
        private GSOFeature dscFeature = null;

        /// <summary>
        /// Result of the latest lineLayerCompare call; callers read this field after the call
        /// instead of the return value.
        /// </summary>
        private bool isSamePolyline = false;

        /// <summary>
        /// Overlay layers shown on the first and second globes; they receive the buffer polygon and
        /// the distance labels, and both are emptied on every click.
        /// </summary>
        private GSOLayer layerTemp = null;
        private GSOLayer layerTemp2 = null;

        /// <summary>
        /// Buffer feature added to both overlay layers, kept so that a later click can remove it
        /// from layerTemp2 by ID.
        /// </summary>
        private GSOFeature new_feat;
        /// <summary>
        /// Buffer polygon from the latest click; it is also the search area for candidate lines on
        /// the other globe.
        /// </summary>
        private GSOGeoPolygon3D resPolygon = null;

        /// <summary>
        /// Layer name lists are stored by the constructor but not read anywhere in this class.
        /// </summary>
        private List<string> m_PipelineLayerNames = new List<string>();
        private List<string> sgPipeLayersNames = new List<string>();

        /// <summary>
        /// Standard designer disposal: it releases the component container only on an explicit
        /// dispose, then lets the base form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The text box holds the offset tolerance in metres, with "2" as its
        /// default, and the Analysis button starts buttonAnalysis_Click.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.dataGridViewX1 = new DataGridViewX();
            this.buttonAnalysis = new ButtonX();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.dataGridViewX1.Location = new System.Drawing.Point(0, 54);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.RowHeadersWidth = 20;
            this.dataGridViewX1.RowTemplate.Height = 23;
            this.dataGridViewX1.Size = new System.Drawing.Size(730, 156);
            this.dataGridViewX1.TabIndex = 0;
            // 
            // buttonAnalysis
            // 
            this.buttonAnalysis.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonAnalysis.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonAnalysis.Location = new System.Drawing.Point(629, 14);
            this.buttonAnalysis.Name = "buttonAnalysis";
            this.buttonAnalysis.Size = new System.Drawing.Size(75, 23);
            this.buttonAnalysis.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonAnalysis.TabIndex = 2;
            this.buttonAnalysis.Text = "分析";
            this.buttonAnalysis.Click += new System.EventHandler(this.buttonAnalysis_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(127, 14);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.TabIndex = 3;
            this.textBox1.Text = "2";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(13, 13);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(116, 23);
            this.labelX1.TabIndex = 4;
            this.labelX1.Text = "管段偏移容差设置：";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(233, 13);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(27, 23);
            this.labelX2.TabIndex = 5;
            this.labelX2.Text = "米";
            // 
            // FrmCompareFeature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(730, 214);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.buttonAnalysis);
            this.Controls.Add(this.dataGridViewX1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCompareFeature";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "双屏分析";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCompareFeature_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        /// <summary>
        /// Current open instance; FrmCompareFeature_FormClosing resets it to null so that the next
        /// ShowForm call builds a new form.
        /// </summary>
        static FrmCompareFeature frm;

        /// <summary>
        /// Opens the form the first time it is called. If the form is already open, it only
        /// restores a minimized window, and the arguments of that call are ignored.
        /// </summary>
        public static void ShowForm(GSOGlobeControl _globeControl1, GSOGlobeControl _globeControl2, GSOLayer _layerTemp, GSOLayer _layerTemp2,
            List<string> m_PipelineLayerNames, List<string> sgPipeLayersNames,int width)
        {
            if (frm == null)
            {
                frm = new FrmCompareFeature(_globeControl1, _globeControl2, _layerTemp, _layerTemp2, m_PipelineLayerNames, sgPipeLayersNames);
                // Centres the form horizontally within the given width, 50 pixels from the top;
                // for example, width 1920 and a form 746 wide give X = (1920 - 746) / 2 = 587.
                frm.Location = new Point((width-frm.Width)/2, 50);
                frm.Show(_globeControl1.Parent);
            }
            else
            {
                if (frm.WindowState == FormWindowState.Minimized)
                {
                    frm.WindowState = FormWindowState.Normal;
                }
            }
        }

        /// <summary>
        /// The globe controls are stored before InitializeComponent, and both globes are switched
        /// to Select so that a mouse click sets Globe.SelectedObject, which the click handlers
        /// read.
        /// </summary>
        public FrmCompareFeature(GSOGlobeControl _globeControl1, GSOGlobeControl _globeControl2,
                                    GSOLayer _layerTemp, GSOLayer _layerTemp2, List<string> m_PipelineLayerNames, List<string> sgPipeLayersNames)
        {
            this.globeControl1 = _globeControl1;
            this.globeControl2 = _globeControl2;
            InitializeComponent();

            globeControl1.Globe.Action = EnumAction3D.Select;
            globeControl2.Globe.Action = EnumAction3D.Select;

            layerTemp = _layerTemp;
            layerTemp2 = _layerTemp2;
            // These subscriptions make a click on either globe run the matching and highlighting
            // logic for as long as the form exists.
            this.globeControl1.MouseClick += new MouseEventHandler(globeControl1_MouseClick);
            this.globeControl2.MouseClick += new MouseEventHandler(globeControl2_MouseClick);

            this.m_PipelineLayerNames = m_PipelineLayerNames;
            this.sgPipeLayersNames = sgPipeLayersNames;
        }

        // 分析
        private void buttonAnalysis_Click(object sender, EventArgs e)
        {
            // Clears the previous result first, so a failed validation leaves the grid empty.
            dataGridViewX1.DataSource = null;
            double bufferWidth;
            // The tolerance must parse as a double; for example "2.5" is accepted, while "" or
            // "abc" shows a prompt and stops.
            if (!double.TryParse(textBox1.Text.ToString(), out bufferWidth))
            {
                MessageBox.Show("请输入有效的管段偏移容差！", "提示");
                return;
            }
            if (srcFeature != null && dscFeature != null)
            {
                // Both features must have the same geometry type, and only polylines are compared;
                // any other shared type reaches the final "cannot process" message.
                if (srcFeature.Geometry.Type != dscFeature.Geometry.Type)
                {
                    MessageBox.Show("请选择同种类型图层！");
                }
                else if (srcFeature.Geometry.Type == dscFeature.Geometry.Type && srcFeature.Geometry.Type == EnumGeometry3DType.GeoPolyline)
                {
                    // 查询原始管线缓冲区内是否含有施工管线
                    bool isContain = lineLayerCompare(srcFeature, dscFeature, bufferWidth);
                    // The check reads the field set inside lineLayerCompare, not the local return
                    // value.
                    if (isSamePolyline)
                    {
                        lineFeatureCompare(srcFeature, dscFeature);
                        // After a successful comparison both globes switch to pan mode, so the
                        // click handlers skip their buffer-building step until the action is set
                        // back to Select.
                        globeControl1.Globe.Action = EnumAction3D.HandPan;
                        globeControl2.Globe.Action = EnumAction3D.HandPan;
                    }
                    else//无法定位到同一条线时弹窗提示！
                    {
                        MessageBox.Show("实测管段与施工管段非同一条管段，请选择同一管段进行比较！", "提示");
                    }
                }
                else
                {
                    MessageBox.Show("无法处理该类型图层！");
                }
            }
            else 
            {
                MessageBox.Show("请选择要对比的管段！", "提示");
            }
        }

        // 线要素误差检测
        private bool lineLayerCompare(GSOFeature srcFeature, GSOFeature dscFeature, double bufferWidth)
        {
            // Reset so that a result left over from an earlier call cannot leak into this one.
            isSamePolyline = false;
            GSOLayer srcLayer = globeControl1.Globe.Layers.GetLayerByCaption(srcFeature.Dataset.Caption);
            GSOLayer dscLayer = globeControl2.Globe.Layers.GetLayerByCaption(dscFeature.Dataset.Caption);
            GSOGeoPolyline3D line = (srcFeature.Geometry as GSOGeoPolyline3D);

            // 调用缓冲区方法
            GSOGeoPolygon3D resPolygon = line.CreateBuffer(bufferWidth * 2, true, 5, true, false);
            if (resPolygon != null)
            {
                GSOFeatures features = dscLayer.FindFeaturesInPolygon(resPolygon, true);
                if (features != null)
                {
                    int length = features.Length;
                    if (length > 0)
                    {
                        for (int i = 0; i < length; i++)
                        {
                            // Matching is by feature Name, not by reference or ID, so another
                            // feature in the layer with the same name also counts.
                            if (features[i].Name == dscFeature.Name)
                            {
                                isSamePolyline = true;
                                break;
                            }
                        }
                    }
                }
            }

            // 查询施工管线缓冲区内是否含有原始管线
            GSOGeoPolyline3D line1 = (dscFeature.Geometry as GSOGeoPolyline3D);

            // 调用缓冲区方法
            GSOGeoPolygon3D resPolygon2 = line1.CreateBuffer(bufferWidth * 2, true, 5, true, false);
            if (resPolygon2 != null)
            {
                GSOFeatures features2 = srcLayer.FindFeaturesInPolygon(resPolygon2, true);
                if (features2 != null)
                {
                    int length2 = features2.Length;
                    if (length2 > 0)
                    {
                        for (int j = 0; j < length2; j++)
                        {
                            if (features2[j].Name == srcFeature.Name)
                            {
                                isSamePolyline = true;
                                break;
                            }
                        }
                    }
                }
            }
            return isSamePolyline;
        }

        // 管段属性对比
        private void lineFeatureCompare(GSOFeature srcFeature, GSOFeature dscFeature)
        {
            GSOGeoPolyline3D srcLine = srcFeature.Geometry as GSOGeoPolyline3D;
            // Both lengths come from GetSpaceLength with the same arguments, so the two rows can
            // be compared directly.
            double srcLen = srcLine.GetSpaceLength(false, 6378137);

            GSOGeoPolyline3D dscLine = dscFeature.Geometry as GSOGeoPolyline3D;
            double dscLen = dscLine.GetSpaceLength(false, 6378137);

            // Horizontal runs before vertical, so its line and marker are added to the overlay
            // layers first.
            double distanceH = HorizonDistance(srcLine, dscLine);
            double distanceV = VerticalDistance(srcLine, dscLine);

            DataTable dataT = new DataTable();
            dataT.Columns.Add("数据名称");
            dataT.Columns.Add("图层名称");
            dataT.Columns.Add("管段编号");
            dataT.Columns.Add("管段长度");
            dataT.Columns.Add("材质");
            dataT.Columns.Add("水平距离/米");
            dataT.Columns.Add("垂直距离/米");

            // Both rows show the same horizontal and vertical distance, since each is one value
            // measured between the pair; numbers use three decimals.
            DataRow dataRow1 = dataT.NewRow();
            dataRow1[0] = "实测数据";
            dataRow1[1] = srcFeature.Dataset.Caption;
            dataRow1[2] = srcFeature.Name;
            dataRow1[3] = srcLen.ToString("0.000");
            // Material is read from an attribute field of each feature by name.
            dataRow1[4] = srcFeature.GetFieldAsString("材质");
            dataRow1[5] = distanceH.ToString("0.000");
            dataRow1[6] = distanceV.ToString("0.000");
            dataT.Rows.Add(dataRow1);
            DataRow dataRow2 = dataT.NewRow();
            dataRow2[0] = "施工数据";
            dataRow2[1] = dscFeature.Dataset.Caption;
            dataRow2[2] = dscFeature.Name;
            dataRow2[3] = dscLen.ToString("0.000");
            dataRow2[4] = dscFeature.GetFieldAsString("材质");
            dataRow2[5] = distanceH.ToString("0.000");
            dataRow2[6] = distanceV.ToString("0.000");
            dataT.Rows.Add(dataRow2);
            dataGridViewX1.DataSource = dataT;
        }

        /// <summary>
        /// Puts both globes back into pan mode and clears the static instance so that ShowForm can
        /// open a fresh form.
        /// </summary>
        private void FrmCompareFeature_FormClosing(object sender, FormClosingEventArgs e)
        {
            globeControl1.Globe.Action = EnumAction3D.HandPan;
            globeControl2.Globe.Action = EnumAction3D.HandPan;
            frm = null;
        }

        /// <summary>
        /// Handles a click on the first globe. It draws a buffer around the selected line, finds
        /// paired construction lines inside it, and picks the one to compare as dscFeature.
        /// </summary>
        private void globeControl1_MouseClick(object sender, MouseEventArgs e)
        {
            layerTemp.Visible = true;
            layerTemp2.Visible = true;
            GSOFeatures features = new GSOFeatures();
            double lenDis = 0;
            if (globeControl1.Globe.SelectedObject == null)
            {
                return;
            }
            // Every click starts by removing all overlay features and turning off highlights on
            // every feature layer of both globes.
            clearFeatureHighLight(this.globeControl1, this.globeControl2);
            try
            {
                double bufferWidth = Convert.ToDouble(textBox1.Text.ToString());
                resPolygon = null;
                layerTemp.RemoveAllFeature();
                // The buffer feature is also removed from layerTemp2 by ID, even though
                // clearFeatureHighLight has already emptied both overlay layers.
                if (new_feat != null)
                {
                    layerTemp2.RemoveFeatureByID(new_feat.ID);
                }
                if (globeControl1.Globe.Action == EnumAction3D.Select && globeControl1.Globe.SelectedObject != null)
                {
                    GSOGeoPolyline3D line = globeControl1.Globe.SelectedObject.Geometry as GSOGeoPolyline3D;
                    new_feat = new GSOFeature();
                    // This display buffer uses different CreateBuffer arguments from the ones in
                    // lineLayerCompare; it follows the ground and serves as the candidate search
                    // area.
                    resPolygon = line.CreateBuffer(bufferWidth * 2, true, 0, false, false);
                    resPolygon.AltitudeMode = EnumAltitudeMode.GroundRelative;
                    new_feat.Geometry = resPolygon;
                    layerTemp.AddFeature(new_feat);
                    // The same feature object is added to both overlay layers, so the buffer
                    // appears on both globes.
                    layerTemp2.AddFeature(new_feat);
                    globeControl1.Refresh();
                    globeControl2.Refresh();
                }

                // 调用缓冲区方法
                srcFeature = globeControl1.Globe.SelectedObject;
                GSOLayer layer2 = null;
                // Each surveyed layer caption maps to one fixed construction layer caption on the
                // second globe; only these three pairs are handled.
                if (srcFeature.Dataset.Caption == "雨水管线")
                {
                    layer2 = globeControl2.Globe.Layers.GetLayerByCaption("施工雨水管线");
                }
                else if (srcFeature.Dataset.Caption == "污水管线")
                {
                    layer2 = globeControl2.Globe.Layers.GetLayerByCaption("施工污水管线");
                }
                else if (srcFeature.Dataset.Caption == "供电管线")
                {
                    layer2 = globeControl2.Globe.Layers.GetLayerByCaption("施工电力管线");
                }
                // Candidate construction lines are the ones the search returns for the buffer
                // polygon.
                GSOFeatures f2 = layer2.FindFeaturesInPolygon(resPolygon, false);
                GSOGeoPolyline3D source = srcFeature.Geometry as GSOGeoPolyline3D;
                // Each candidate goes through the two-way test, and the result is read from
                // isSamePolyline, which each call overwrites.
                for (int i = 0; i < f2.Length; i++)
                {
                    lineLayerCompare(srcFeature, f2[i], Convert.ToDouble(textBox1.Text.ToString()));
                    
                    if (isSamePolyline)
                    {
                        features.Add(f2[i]);
                    }
                }
                // With one match it is taken as is. With several, the candidate whose length
                // differs least from the clicked line wins, and a tie keeps the earlier one. For
                // example, a source of 100 m with candidates of 98 m and 103 m gives differences
                // of 2 and 3, so the 98 m line is highlighted.
                if (features.Length != 0)
                {
                    if (features.Length == 1)
                    {
                        dscFeature = features[0];
                        features[0].HighLight = true;
                    }
                    else
                    {
                        for (int i = 0; i < features.Length; i++)
                        {
                            GSOGeoPolyline3D dist = features[i].Geometry as GSOGeoPolyline3D;
                            double len = dist.GetSpaceLength(false, 6378137);
                            double disH = Math.Abs(len - source.GetSpaceLength(false, 6378137));
                            if (i == 0)
                            {
                                dscFeature = features[0];
                                features[0].HighLight = true;
                                lenDis = disH;
                            }
                            else
                            {
                                if (disH < lenDis)
                                {
                                    dscFeature.HighLight = false;
                                    dscFeature = features[i];
                                    features[i].HighLight = true;
                                    lenDis = disH;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // No match clears dscFeature, so the Analysis button then asks the user to
                    // select segments.
                    dscFeature = null;
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Mirror of globeControl1_MouseClick for the second globe. The clicked line becomes
        /// dscFeature, and the best surveyed match on the first globe becomes srcFeature.
        /// </summary>
        private void globeControl2_MouseClick(object sender, MouseEventArgs e)
        {
            layerTemp.Visible = true;
            layerTemp2.Visible = true;
            GSOFeatures features = new GSOFeatures();
            double lenDis = 0;
            if (globeControl2.Globe.SelectedObject == null)
            {
                return;
            }
            clearFeatureHighLight(this.globeControl1, this.globeControl2);
            try
            {
                double bufferWidth = Convert.ToDouble(textBox1.Text.ToString());
                resPolygon = null;
                layerTemp.RemoveAllFeature();
                if (new_feat != null)
                {
                    layerTemp2.RemoveFeatureByID(new_feat.ID);
                }
                if (globeControl2.Globe.Action == EnumAction3D.Select && globeControl2.Globe.SelectedObject != null)
                {
                    GSOGeoPolyline3D line = globeControl2.Globe.SelectedObject.Geometry as GSOGeoPolyline3D;
                    new_feat = new GSOFeature();
                    resPolygon = line.CreateBuffer(bufferWidth * 2, true, 0, false, false);
                    resPolygon.AltitudeMode = EnumAltitudeMode.GroundRelative;
                    new_feat.Geometry = resPolygon;
                    layerTemp.AddFeature(new_feat);
                    layerTemp2.AddFeature(new_feat);
                    globeControl1.Refresh();
                    globeControl2.Refresh();
                }

                // 调用缓冲区方法
                dscFeature = globeControl2.Globe.SelectedObject;
                GSOLayer layer2 = null;
                // Reverse of the caption mapping in the first-globe handler: each construction
                // caption leads back to its surveyed layer on the first globe.
                if (dscFeature.Dataset.Caption == "施工雨水管线")
                {
                    layer2 = globeControl1.Globe.Layers.GetLayerByCaption("雨水管线");
                }
                else if (dscFeature.Dataset.Caption == "施工污水管线")
                {
                    layer2 = globeControl1.Globe.Layers.GetLayerByCaption("污水管线");
                }
                else if (dscFeature.Dataset.Caption == "施工电力管线")
                {
                    layer2 = globeControl1.Globe.Layers.GetLayerByCaption("供电管线");
                }

                GSOFeatures f2 = layer2.FindFeaturesInPolygon(resPolygon, false);
                GSOGeoPolyline3D source = dscFeature.Geometry as GSOGeoPolyline3D;
                for (int i = 0; i < f2.Length; i++)
                {
                    // The arguments are swapped compared with the first handler, so the candidate
                    // is passed as the surveyed feature and the clicked line as the construction
                    // feature.
                    lineLayerCompare(f2[i], dscFeature, Convert.ToDouble(textBox1.Text.ToString()));
                    if (isSamePolyline)
                    {
                        features.Add(f2[i]);
                    }
                }
                if (features.Length != 0)
                {
                    if (features.Length == 1)
                    {
                        srcFeature = features[0];
                        features[0].HighLight = true;
                    }
                    else
                    {
                        // Same closest-length rule as in the first handler, now applied to
                        // surveyed candidates.
                        for (int i = 0; i < features.Length; i++)
                        {
                            GSOGeoPolyline3D dist = features[i].Geometry as GSOGeoPolyline3D;
                            double len = dist.GetSpaceLength(false, 6378137);
                            double disH = Math.Abs(len - source.GetSpaceLength(false, 6378137));
                            if (i == 0)
                            {
                                srcFeature = features[0];
                                features[0].HighLight = true;
                                lenDis = disH;
                            }
                            else 
                            {
                                if (disH < lenDis)
                                {
                                    srcFeature.HighLight = false;
                                    srcFeature = features[i];
                                    features[i].HighLight = true;
                                    lenDis = disH;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // No match clears srcFeature, which blocks the analysis until another pair is
                    // found.
                    srcFeature = null;
                }
            }
            catch (Exception ex)
            { }
        }

        #region  距离测量

        // 计算测量点集水平距离
        private double HorizonDistance(GSOGeoPolyline3D line1, GSOGeoPolyline3D line2)
        {
            GSOPoint3d pntHeadStart, pntHeadEnd, pntIntersect1, pntIntersect2;
            pntHeadStart = new GSOPoint3d();
            pntHeadEnd = new GSOPoint3d();
            pntIntersect1 = new GSOPoint3d();
            pntIntersect2 = new GSOPoint3d();
            GSOPipeLineStyle3D pipeStyle1 = (line1.Style as GSOPipeLineStyle3D);
            GSOPipeLineStyle3D pipeStyle2 = (line2.Style as GSOPipeLineStyle3D);
            double distance = globeControl1.Globe.Analysis3D.ComputeHorizonDistance(line1, line2, out pntHeadStart, out pntHeadEnd, out pntIntersect1, out pntIntersect2, false);
            GSOPoint3d markerPosition = new GSOPoint3d();
            markerPosition = LabelHorizontalDistance(layerTemp, layerTemp2, pntIntersect1, pntIntersect2, distance, true);
            return distance;
        }

        // 计算测量点集垂直距离
        private double VerticalDistance(GSOGeoPolyline3D line1, GSOGeoPolyline3D line2)
        {
            GSOPoint3d pntHeadStart, pntHeadEnd, pntIntersect1, pntIntersect2;
            pntHeadStart = new GSOPoint3d();
            pntHeadEnd = new GSOPoint3d();
            pntIntersect1 = new GSOPoint3d();
            pntIntersect2 = new GSOPoint3d();
            GSOPipeLineStyle3D pipeStyle1 = (line1.Style as GSOPipeLineStyle3D);
            GSOPipeLineStyle3D pipeStyle2 = (line2.Style as GSOPipeLineStyle3D);

            double distance = globeControl1.Globe.Analysis3D.ComputeVerticalDistance(line1, line2, out pntHeadStart, out pntHeadEnd, out pntIntersect1, out pntIntersect2, false);

            GSOPoint3d markerPosition = new GSOPoint3d();
            markerPosition = LabelVerticalDistance(layerTemp, layerTemp2, pntIntersect1, pntIntersect2, distance, true);

            return distance;
        }

        //清除要素点击高亮
        private void clearFeatureHighLight(GSOGlobeControl glb1, GSOGlobeControl glb2)
        {
            this.layerTemp.RemoveAllFeature();
            this.layerTemp2.RemoveAllFeature();
            for (int j = 0; j < glb1.Globe.Layers.Count; j++)
            {
                GSOLayer layer = glb1.Globe.Layers[j];
                if (layer is GSOFeatureLayer)
                {
                    GSOFeatures fs = layer.GetAllFeatures();
                    for (int i = 0; i < fs.Length; i++)
                    {
                        GSOFeature f = fs[i];
                        f.HighLight = false;
                    }
                }
            }

            for (int j = 0; j < glb2.Globe.Layers.Count; j++)
            {
                GSOLayer layer = glb2.Globe.Layers[j];
                if (layer is GSOFeatureLayer)
                {
                    GSOFeatures fs = layer.GetAllFeatures();
                    for (int i = 0; i < fs.Length; i++)
                    {
                        GSOFeature f = fs[i];
                        f.HighLight = false;
                    }
                }
            }
        }

        //在指定的图层上标绘测量的最短垂直距离
        private GSOPoint3d LabelVerticalDistance(GSOLayer markerLayer, GSOLayer markerLayer2, GSOPoint3d pntIntersect1, GSOPoint3d pntIntersect2, double distance, bool markerVisible)
        {
            bool bIsGeocentric = true;

            //画一条最短距离的直线
            GSOGeoPolyline3D geoLine = new GSOGeoPolyline3D();
            GSOPoint3ds pts = new GSOPoint3ds();
            pts.Add((pntIntersect1));
            pts.Add((pntIntersect2));
            geoLine.AddPart(pts);
            GSOSimpleLineStyle3D style = new GSOSimpleLineStyle3D();
            style.LineColor = System.Drawing.Color.Red;
            style.LineWidth = 5;
            style.VertexVisible = true;
            geoLine.Style = style;
            geoLine.AltitudeMode = EnumAltitudeMode.Absolute;
            GSOFeature geoFeature = new GSOFeature();
            geoFeature.Geometry = geoLine;

            //标绘点的经纬度取第一个端点，高程取两个端点的平均值
            GSOGeoMarker geoMarker = new GSOGeoMarker();
            // The marker takes its X and Y from the first point and a height that is the mean of
            // both heights; for example, heights of 10 and 14 place it at 12.
            geoMarker.X = pntIntersect1.X;
            geoMarker.Y = pntIntersect1.Y;
            geoMarker.Z = (pntIntersect1.Z + pntIntersect2.Z) / 2.0;
            geoMarker.Text = "垂直" + distance.ToString("0.00") + "米";
            geoMarker.AltitudeMode = EnumAltitudeMode.Absolute;

            //定义点的标绘风格
            GSOMarkerStyle3D markerStyle = new GSOMarkerStyle3D();
            GSOTextStyle textStyle = new GSOTextStyle();
            textStyle.IsSizeFixed = true;
            textStyle.ForeColor = System.Drawing.Color.Red;
            textStyle.FontSize = 20;
            markerStyle.TextStyle = textStyle;
            geoMarker.Style = markerStyle;
            GSOFeature geoMarkerFeature = new GSOFeature();
            geoMarkerFeature.Geometry = geoMarker;
            // One flag sets the visibility of both the line and the marker together.
            geoFeature.Visible = geoMarkerFeature.Visible = markerVisible;
            //增加互动要素到指定的图层
            markerLayer.AddFeature(geoFeature);
            markerLayer.AddFeature(geoMarkerFeature);

            // The same feature objects are added to both layers, so the label appears on both
            // globes.
            markerLayer2.AddFeature(geoFeature);
            markerLayer2.AddFeature(geoMarkerFeature);
            return geoMarker.Position;
        }

        //在指定的图层上标绘测量的最短水平距离
        private GSOPoint3d LabelHorizontalDistance(GSOLayer markerLayer, GSOLayer markerLayer2, GSOPoint3d pntIntersect1, GSOPoint3d pntIntersect2, double distance, bool markerVisible)
        {
            bool bIsGeocentric = true;

            //画一条最短距离的直线
            GSOGeoPolyline3D geoLine = new GSOGeoPolyline3D();
            GSOPoint3ds pts = new GSOPoint3ds();
            pts.Add((pntIntersect1));
            pts.Add((pntIntersect2));
            geoLine.AddPart(pts);
            GSOSimpleLineStyle3D style = new GSOSimpleLineStyle3D();
            style.LineColor = System.Drawing.Color.Red;
            style.LineWidth = 5;
            style.VertexVisible = true;
            geoLine.Style = style;
            geoLine.AltitudeMode = EnumAltitudeMode.Absolute;
            GSOFeature geoFeature = new GSOFeature();
            geoFeature.Geometry = geoLine;

            //标绘点的经纬度取第一个端点，高程取两个端点的平均值
            GSOGeoMarker geoMarker = new GSOGeoMarker();
            geoMarker.X = pntIntersect1.X;
            geoMarker.Y = pntIntersect1.Y;
            geoMarker.Z = (pntIntersect1.Z + pntIntersect2.Z) / 2.0;
            geoMarker.Text = "水平" + distance.ToString("0.00") + "米";
            geoMarker.AltitudeMode = EnumAltitudeMode.Absolute;

            //定义点的标绘风格
            GSOMarkerStyle3D markerStyle = new GSOMarkerStyle3D();
            GSOTextStyle textStyle = new GSOTextStyle();
            textStyle.IsSizeFixed = true;
            textStyle.ForeColor = System.Drawing.Color.Red;
            textStyle.FontSize = 20;
            markerStyle.TextStyle = textStyle;
            geoMarker.Style = markerStyle;
            GSOFeature geoMarkerFeature = new GSOFeature();
            geoMarkerFeature.Geometry = geoMarker;
            geoFeature.Visible = geoMarkerFeature.Visible = markerVisible;
            //增加互动要素到指定的图层
            markerLayer.AddFeature(geoFeature);
            markerLayer.AddFeature(geoMarkerFeature);

            markerLayer2.AddFeature(geoFeature);
            markerLayer2.AddFeature(geoMarkerFeature);
            return geoMarker.Position;
        }

        #endregion
    }
}
