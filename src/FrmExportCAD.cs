/*
 * Shows a small tool window that lists the globe layers whose captions match a supplied list, and
 * exports the selected layer to a file the user picks. On load, each name is looked up on the
 * globe and listed. On export, the selected caption is looked up again, the layer's dataset gets
 * the shared Proj4 projection, and the user is asked for a target path. A layer whose caption ends
 * with the checked suffix is saved directly. Any other layer is copied into a fresh feature
 * dataset in the shared data source, with model geometries reduced to 3D points, and that copy is
 * saved through a temporary globe layer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using GeoScene;
using GeoScene.Data;
using GeoScene.Engine;
using System.Collections.Generic;

namespace Zallavo
{
    /// <summary>
    /// The globe control and the name list must be passed in before Load runs, because both are
    /// used there without null checks.
    /// </summary>
    public class FrmExportVector : Office2007Form
	{
        /// <summary>
        /// This stays null unless a designer component is added, so Dispose checks it before
        /// disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ButtonX btnExport;
        private ButtonX btnClose;

        /// <summary>
        /// The constructor replaces this with the caller's own list object, so changes the caller
        /// makes to that list before Load are seen here.
        /// </summary>
        List<string> pipeLineNames = new List<string>();

        private DevComponents.DotNetBar.Controls.ListViewEx listViewEx1;

        /// <summary>
        /// The globe is used both to resolve captions to layers and to host the temporary layer
        /// that writes the converted dataset.
        /// </summary>
        GeoScene.Globe.GSOGlobeControl globeControl1;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose, while the base form is
            // always disposed.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region 代码耗用部分
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.listViewEx1 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.SuspendLayout();
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExport.Location = new System.Drawing.Point(5, 198);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(70, 23);
            this.btnExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.Location = new System.Drawing.Point(123, 198);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(64, 23);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // listViewEx1
            // 
            this.listViewEx1.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.listViewEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.listViewEx1.Border.Class = "ListViewBorder";
            this.listViewEx1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewEx1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listViewEx1.FullRowSelect = true;
            this.listViewEx1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewEx1.LabelWrap = false;
            this.listViewEx1.Location = new System.Drawing.Point(0, 2);
            this.listViewEx1.MultiSelect = false;
            this.listViewEx1.Name = "listViewEx1";
            this.listViewEx1.Size = new System.Drawing.Size(209, 192);
            this.listViewEx1.TabIndex = 3;
            this.listViewEx1.UseCompatibleStateImageBehavior = false;
            this.listViewEx1.View = System.Windows.Forms.View.Tile;
            // 
            // FrmExportVector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(209, 227);
            this.Controls.Add(this.listViewEx1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExport);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmExportVector";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导出实测矢量";
            this.Load += new System.EventHandler(this.FrmExportVector_Load);
            this.ResumeLayout(false);
        }
        #endregion

        public FrmExportVector(GeoScene.Globe.GSOGlobeControl globeControl,List<string> listPipelineNames)
		{
            InitializeComponent();
            globeControl1 = globeControl;

            pipeLineNames = listPipelineNames;

		}

        /// <summary>
        /// Adds one tile per name that resolves to a layer, using that layer's caption. Names with
        /// no matching layer are skipped, a name listed twice produces two tiles, and an empty list
        /// leaves the view empty.
        /// </summary>
        private void FrmExportVector_Load(object sender, EventArgs e)
        {
            if (pipeLineNames.Count > 0)
            {
                for (int i = 0; i < pipeLineNames.Count; i++)
                {
                    GeoScene.Globe.GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(pipeLineNames[i]);
                    if (layer != null)
                    {
                        listViewEx1.Items.Add(layer.Caption);
                    }
                }
            }
        }

        /// <summary>
        /// The flow is: check that an item is selected, resolve the layer, reject an empty layer,
        /// set its projection, ask for a path, save or convert, then close the form. Every
        /// user-facing failure shows a warning and leaves the form open.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
		{
            string Pipeline = "";
            if (listViewEx1.SelectedItems.Count > 0)
            {
                // MultiSelect is off, so the first selected item is the only one.
                Pipeline = listViewEx1.SelectedItems[0].Text.Trim();
                try
                {
                    GeoScene.Globe.GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(Pipeline.Trim());
                    // A null layer means the caption no longer matches any layer, and this is
                    // reported with the same message as having no selection.
                    if (layer != null)
                    {
                        if (layer.GetAllFeatures().Length <= 0)
                        {
                            MessageBox.Show("要导出的图层为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // The projection is applied to the source layer's dataset before the
                        // dialog opens, so it is set even if the user then cancels.
                        layer.Dataset.ImportProjectionRefFromProj4(Utility.projectStr);

                        SaveFileDialog dlg = new SaveFileDialog();
                        dlg.Filter = "*.shp|*.shp|*.kml|*.kml";
                        dlg.FileName = layer.Caption;
                        if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            if (layer.GetAllFeatures().Length > 0)
                            {
                                // Layers whose caption has this suffix are written as they are,
                                // and every other layer goes through the point conversion below.
                                if (layer.Caption.EndsWith("管线"))
                                {
                                    layer.SaveAs(dlg.FileName);
                                }
                                else
                                {
                                    // The schema comes from the first feature only. Its fields
                                    // become the new dataset's columns, and values from later
                                    // features are set by field name against those columns.
                                    GSOFeatureDataset ds = CreateDBFeatureDataset(layer.GetAllFeatures()[0], "导出点图层", Utility.dataSource);

                                    // The loop runs up to the feature count but reads each feature
                                    // by index through GetAt, so a null feature or a feature
                                    // without geometry is skipped.
                                    for (int i = 0; i < layer.GetAllFeatures().Length; i++)
                                    {
                                        GSOFeature fe = layer.GetAt(i);
                                        if (fe != null && fe.Geometry != null)
                                        {
                                            GSOFeature fc = ds.CreateFeature();
                                            // Only model geometries are converted, keeping just
                                            // the model's position as a 3D point. A feature of any
                                            // other geometry type is still added, holding only
                                            // what CreateFeature gave it.
                                            if (fe.Geometry.Type == GSEnumGeometryType.GSEnumGeoModel)
                                            {
                                                GeoScene.Data.GSOGeoModel gm = fe.Geometry as GeoScene.Data.GSOGeoModel;
                                                GeoScene.Data.GSOGeoPoint3D pt3d = new GeoScene.Data.GSOGeoPoint3D();
                                                pt3d.Position = gm.Position;
                                                fc.Geometry = pt3d;
                                                for (int n = 0; n < fe.GetFieldCount(); n++)
                                                {
                                                    if (fe.GetFieldCount() > n)
                                                    {
                                                        GeoScene.Data.GSOFieldDefn fieldDefn = fe.GetFieldDefn(n);
                                                        if (fieldDefn == null)
                                                            continue;
                                                        object value = fe.GetValue(fieldDefn.Name);
                                                        // Null values are not written, so the new feature
                                                        // keeps its default value for that field.
                                                        if (value != null)
                                                        {
                                                            string name = fieldDefn.Name;
                                                            fc.SetValue(name, value);
                                                        }
                                                    }
                                                }
                                            }
                                            ds.AddFeature(fc);
                                        }
                                    }
                                    // The features are saved into the data source before a layer
                                    // is built on the dataset.
                                    ds.Save();

                                    // The dataset is wrapped in a layer here so that layer's
                                    // SaveAs can write the chosen file. The layer is then removed
                                    // so it does not stay on the globe.
                                    GeoScene.Globe.GSOLayer vecLayer = globeControl1.Globe.Layers.Add(ds);
                                    vecLayer.SaveAs(dlg.FileName);
                                    globeControl1.Globe.Layers.Remove(vecLayer);
                                }
                                MessageBox.Show("导出矢量完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.Close();
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("请选中要导出的图层！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                catch (Exception ee)
                {
                    // Exceptions from the lookup, the dialog, the copy or the save end here and
                    // are only logged. This includes the case where CreateDBFeatureDataset
                    // returned null and the first call on ds throws.
                    LogError.PublishError(ee);
                }
            }
            else
            {
                MessageBox.Show("请选中要导出的图层！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
		}

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Recreates a named feature dataset in the given data source, with one column per field of
        /// the sample feature. It returns null, after showing a message, when the feature is null
        /// or the dataset cannot be created.
        /// </summary>
        private GeoScene.Engine.GSOFeatureDataset CreateDBFeatureDataset(GeoScene.Data.GSOFeature feature,
string name, GeoScene.Engine.GSODataSource ds)
        {
            if (feature == null)
            {
                MessageBox.Show("图层要素个数为0！", "提示");
                return null;
            }


            // The existing dataset is looked up and deleted by this literal name rather than by
            // the name argument. The single caller passes the same literal, so the new dataset
            // replaces the old one.
            GeoScene.Engine.GSODataset ccDs = ds.GetDatasetByName("导出点图层");
            GeoScene.Engine.GSOFeatureDataset fds = null;
            if (ccDs != null)
            {
                ds.DeleteDatasetByName("导出点图层");
            }
            fds = ds.CreateFeatureDataset(name);
            if (fds == null)
            {
                MessageBox.Show("图层名称不符合要求！", "提示");
                return null;
            }
            // Each field type maps to a fixed width: string 8000, Int32 4, double 8 and DateTime
            // 10. For example, a double field named depth becomes an FTDouble column of width 8.
            for (int i = 0; i < feature.GetFieldCount(); i++)
            {
                GeoScene.Data.GSOFieldDefn fieldDefn = feature.GetFieldDefn(i);

                GeoScene.Data.GSOFieldAttr fieldAttr = new GeoScene.Data.GSOFieldAttr();
                fieldAttr.Name = fieldDefn.Name;
                // A field whose type is not listed keeps only its name, with Type and Width left
                // at the defaults of a new GSOFieldAttr.
                switch (fieldDefn.Type)
                {
                    case GeoScene.Data.EnumFieldType.FTString:
                        fieldAttr.Type = GeoScene.Data.EnumFieldType.FTString;
                        fieldAttr.Width = 8000;
                        break;

                    case GeoScene.Data.EnumFieldType.FTInt32:
                        fieldAttr.Type = GeoScene.Data.EnumFieldType.FTInt32;
                        fieldAttr.Width = 4;
                        break;

                    case GeoScene.Data.EnumFieldType.FTDouble:
                        fieldAttr.Type = GeoScene.Data.EnumFieldType.FTDouble;
                        fieldAttr.Width = 8;
                        break;

                    case GeoScene.Data.EnumFieldType.FTDateTime:
                        fieldAttr.Type = GeoScene.Data.EnumFieldType.FTDateTime;
                        fieldAttr.Width = 10;
                        break;
                }
                bool blIsAdd = fds.AddField(fieldAttr);
            }
            // The schema is saved before the caller adds any features.
            fds.Save();
            return fds;
        }
    }

    /// <summary>
    /// 来自告警器的图层类
    /// </summary>
    public class MarkerLayer
    {
        public string layerName;
        public string tableName;
        public Dictionary<string, string> fields;
        /// <summary>
        /// This is a plain holder with public fields and no validation. alarmValue is 0 unless set
        /// after construction.
        /// </summary>
        public int alarmValue = 0;

        public MarkerLayer() { }
        /// <summary>
        /// The dictionary is stored as passed, not copied, so the caller and this object share it.
        /// </summary>
        public MarkerLayer(string _layerName, string _tableName, Dictionary<string, string> _fields)
        {
            layerName = _layerName;
            tableName = _tableName;
            fields = _fields;
        }

    }


}
