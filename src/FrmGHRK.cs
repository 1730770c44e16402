/*
 * Imports a planning line layer: the user picks a vector file, a pipeline type and a layer name,
 * and confirming adds the file as a globe layer, lists it under the given tree node, styles it
 * with one color, moves the camera to it and batch-inserts its features into an Oracle data
 * source. The type list is filled on load. Choosing a type presets the color button's background,
 * which the user may override through the color dialog. That background is the single color used
 * for both the 3D line style and the insert, and filePath is set only by the file picker.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;
using DevComponents.DotNetBar;
using System.IO;

namespace Zallavo
{
    public partial class FrmGHRK : Office2007Form
    {
        /// <summary>
        /// Globe that receives the new layer and whose data manager opens the database connection;
        /// it is supplied by the caller.
        /// </summary>
        private GSOGlobeControl globeControl1;
        /// <summary>
        /// Parent tree node; a node for each imported layer is inserted at its front.
        /// </summary>
        private TreeNode layerManagerNode;
        /// <summary>
        /// Full path of the chosen file; it stays empty until the picker returns OK, and the
        /// confirm handler will not load anything while it is empty.
        /// </summary>
        private string filePath = "";

        public FrmGHRK(GSOGlobeControl _globeControl1 ,TreeNode _layerManagerNode)
		{
            globeControl1 = _globeControl1; 
            layerManagerNode = _layerManagerNode;
			InitializeComponent();
		}

        /// <summary>
        /// Fills the type combo from the comma-separated Utility.pipelinetype, then appends three
        /// fixed entries. An empty segment, as in "a,,b", becomes a blank item, and a name already
        /// in the setting appears twice.
        /// </summary>
        private void FrmGHRK_Load(object sender, EventArgs e)
        {
            string pipelinetype = Utility.pipelinetype;
            string[] pipelinetypes = pipelinetype.Split(',');
            for (int i = 0; i < pipelinetypes.Length; i++)
            {
                pipelineTypeCbo.Items.Add(pipelinetypes[i]);
            }
            pipelineTypeCbo.Items.Add("燃气");
            pipelineTypeCbo.Items.Add("热力");
            pipelineTypeCbo.Items.Add("共同沟");
		}

        /// <summary>
        /// Accepts a single .shp file. On OK it stores the path in both the text box and filePath
        /// and proposes the base name as the layer name, e.g. C:\data\plan.shp gives plan.
        /// </summary>
        private void buttonXLayerPath_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "矢量数据(*.shp)|*.shp";
            ofd.FileName = "导入规划数据";
            ofd.Multiselect = false;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                textBoxLayer.Text = ofd.FileName;
                filePath = ofd.FileName;
                textBoxLayerName.Text = System.IO.Path.GetFileNameWithoutExtension(ofd.FileName);
            }
        }
        private void btnPipelineColor_Click(object sender, EventArgs e)
        {
            // Seeding the dialog with the current color means Cancel leaves the button unchanged;
            // the button's BackColor is the color store read on confirm.
            colorDialog1.Color = btnPipelineColor.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                btnPipelineColor.BackColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// 管线类型的改变
        /// </summary>
        private void pipelineTypeCbo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares the displayed text exactly against known type names. Several types share
            // green (0,255,0), and any unmatched text, including a blank item, falls back to
            // black. The preset overwrites any color picked earlier.
            if (pipelineTypeCbo.Text ==("给水"))
            {
                btnPipelineColor.BackColor = System.Drawing.Color.FromArgb(0, 0, 255);
            }
            else if (pipelineTypeCbo.Text == "供电")
            {
                btnPipelineColor.BackColor = System.Drawing.Color.FromArgb(255, 100, 150);
            }
            else if (pipelineTypeCbo.Text == "雨水")
            {
                btnPipelineColor.BackColor = System.Drawing.Color.FromArgb(230, 120, 0);
            }
            else if (pipelineTypeCbo.Text == "污水")
            {
               btnPipelineColor.BackColor = System.Drawing.Color.FromArgb(128, 64, 0);
            }
            else if (pipelineTypeCbo.Text == "天然气")
            {               
                btnPipelineColor.BackColor = System.Drawing.Color.FromArgb(215, 0, 64);
            }
            else if (pipelineTypeCbo.Text == "共通")
            {
                btnPipelineColor.BackColor = System.Drawing.Color.FromArgb(0, 255, 0);
            }
            else if (pipelineTypeCbo.Text == "电通")
            {
                btnPipelineColor.BackColor = System.Drawing.Color.FromArgb(0, 255, 0);
            }
            else if (pipelineTypeCbo.Text == "有线电视")
            {
                btnPipelineColor.BackColor = System.Drawing.Color.FromArgb(0, 255, 0);
            }
            else if (pipelineTypeCbo.Text == "监控")
            {
                btnPipelineColor.BackColor = System.Drawing.Color.FromArgb(0, 255, 0);
            }
            else if (pipelineTypeCbo.Text == "交通信号")
            {
                btnPipelineColor.BackColor = System.Drawing.Color.FromArgb(0, 255, 0);
            }
            else if (pipelineTypeCbo.Text == "路灯")
            {
                btnPipelineColor.BackColor = System.Drawing.Color.FromArgb(255, 0, 150);
            }
            else if (pipelineTypeCbo.Text == "通讯")
            {
                btnPipelineColor.BackColor = System.Drawing.Color.FromArgb(0, 255, 0);
            }
            else if (pipelineTypeCbo.Text == "热力")
            {
                btnPipelineColor.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            }
            else if (pipelineTypeCbo.Text == "燃气")
            {
                btnPipelineColor.BackColor = System.Drawing.Color.FromArgb(200, 0, 100);
            }
            else if (pipelineTypeCbo.Text == "共同沟")
            {
                btnPipelineColor.BackColor = System.Drawing.Color.FromArgb(0, 0, 255);
            }
            else
            {
                //黑色
                btnPipelineColor.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {            
            // The connection string is host/name with both parts trimmed, e.g. "dbhost " and
            // "plan" give "dbhost/plan"; it is opened before any input is checked.
            GSODataSource ds = globeControl1.Globe.DataManager.OpenOracleDataSource(Utility.ghdbip.Trim() + "/" + Utility.ghdbname.Trim(), "", "", Utility.ghdbuser, Utility.ghdbpwd); 
            // Checks run in order (file, type, name); each failure shows a prompt and leaves the
            // dialog open.
            if (textBoxLayer.Text.ToString() == "" || filePath == "")
            {
                 MessageBox.Show("请选择要导入的矢量数据", "提示");
            }
            else
            {
                if (pipelineTypeCbo.Text.ToString() == "")
                {
                    MessageBox.Show("请选择管线类型", "提示");
                }
                else
                {
                    if (textBoxLayerName.Text.ToString() == "")
                    {
                        MessageBox.Show("请输入管线名称！", "提示");
                    }
                    else
                    {                                             
                          string familename = System.IO.Path.GetFileName(filePath);
                          // IndexOf matches ".dxf" anywhere in the file name. For such a file, if
                          // no .lprj with the same base name exists beside it, lprj\sz.lprj from
                          // the application folder is copied there, e.g. D:\in\road.dxf gets
                          // D:\in\road.lprj; an existing file is kept.
                          if (familename.IndexOf(".dxf") != -1)
                          {
                              string oldfilpath = System.IO.Path.GetDirectoryName(filePath);
                              string oldfileprj = oldfilpath + "\\" + System.IO.Path.GetFileNameWithoutExtension(filePath) + ".lprj";

                              FileInfo TheFile = new FileInfo(oldfileprj);
                              FileInfo NewFile = new FileInfo(Application.StartupPath + "\\lprj\\sz.lprj");
                              if (!TheFile.Exists)
                              {
                                  NewFile.CopyTo(oldfileprj, true);
                              }
                          }
                         

                         // If Add returns null, the tree and altitude steps are skipped and the
                         // caption lookup below decides whether to continue.
                         GSOLayer layer = globeControl1.Globe.Layers.Add(filePath); //加入SHP图层 
                         if (layer != null)
                         {
                             GSODataset dataset = layer.Dataset;
                             // Data without a spatial reference is rejected after the layer is
                             // already on the globe but before any tree node is made.
                             if (dataset.GeoReferenceType == EnumGeoReferenceType.GeoReferenceNone)
                             {
                                 MessageBox.Show("没有空间参考信息！","提示"); return;
                             }
                             TreeNode node = new TreeNode();
                             node.Tag = layer;
                             node.Text = layer.Dataset.Caption;
                             node.ImageIndex = 0;
                             node.SelectedImageIndex = 0;
                             node.Checked = layer.Visible;
                             // Index 0 lists the newest import first; the node's Tag holds the
                             // layer and its check box mirrors the layer's visibility.
                             layerManagerNode.Nodes.Insert(0, node);
                             // Clamps each feature's geometry to the ground, skipping null
                             // features returned by GetAt.
                             for (int j = 0; j < layer.GetAllFeatures().Length; j++)
                             {
                                 GSOFeature ft = layer.GetAt(j);
                                 if (ft != null)
                                 {
                                     ft.Geometry.AltitudeMode = GeoScene.Data.EnumAltitudeMode.AltitudeModeClampedToGround;
                                 }
                             }
                         }
                         layerManagerNode.Expand();
                         // Finds the layer again by a caption equal to the file's base name, e.g.
                         // plan for plan.shp. If none matches, the import stops with a failure
                         // message.
                         GSOLayer currentlayer = globeControl1.Globe.Layers.GetLayerByCaption(System.IO.Path.GetFileNameWithoutExtension(filePath));
                         if (currentlayer == null)
                         {
                             MessageBox.Show("图层加载失败！", "提示"); return;
                         }
                        
                        GSOSimpleLineStyle3D lstyle=new GSOSimpleLineStyle3D();
                        
                        // FromArgb(255, color) makes the chosen color fully opaque; one width-1
                        // line style is applied to the whole layer.
                        lstyle.LineColor = Color.FromArgb(255, btnPipelineColor.BackColor);
                        lstyle.LineWidth = 1;
                        currentlayer.Style = lstyle;   

                        GSOFeatures Features = currentlayer.GetAllFeatures();
                        GSORect2d rect = currentlayer.LatLonBounds;
                        GSOPoint2d p = rect.Center;

                        // The camera jumps to the center of the layer's latitude/longitude bounds,
                        // 500 above ground.
                        globeControl1.Globe.JumpToPosition(new GSOPoint3d(p.X, p.Y, 0), EnumAltitudeMode.AltitudeModeRelativeToGround, 500);
                        // MoveTo receives index 0 and the last index, Count - 1; with three layers
                        // that is MoveTo(0, 2).
                        globeControl1.Globe.Layers.MoveTo(0, globeControl1.Globe.Layers.Count - 1);
                       
                        globeControl1.Refresh(); 
                        
                         // The insert uses the text-box name, the features read before the camera
                         // move and the button color without the alpha override. The dialog closes
                         // only after this call returns.
                         CreateLine.batchInsert(ds, textBoxLayerName.Text.ToString(), Features, btnPipelineColor.BackColor);
                        
                     
                        Close();
                       
                    }
                }
            }

        }

    }
}
