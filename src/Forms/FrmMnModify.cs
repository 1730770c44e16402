/*
 * Shows a list of problem items in a grid, and clicking a row flies the globe to the matching
 * feature and flashes it. The same selection then drives moving every feature with that code
 * sideways or up and down, and exporting the layer to DXF. The grid click writes the selected code
 * into selectLbl, and both move buttons read it from there, so nothing moves until a row has been
 * clicked. The click handler stores the feature in hlfeature, and timer1_Tick reads it on each
 * tick while count tracks progress through the flash. Load casts Owner to MainFrm, so the form
 * must be shown with a MainFrm owner, because FormClosed uses that reference.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Collections;
using GeoScene.Globe;
using System.IO;
using System.Data.Common;
using GeoScene.Data;
using GeoScene.Engine;
using GSGlobeDotNet;

namespace Zallavo.Forms
{
    public partial class FrmMnModify : Office2007Form
    {
        private GSOGlobeControl globecontrol;
        MainFrm mainfrm = null;
        private string shlayername;

        /// <summary>
        /// Running totals of the distances applied so far, in the units typed into the boxes, shown
        /// in the "已平移/已升降" labels; each click adds to them and nothing resets them.
        /// </summary>
        private double movex = 0;
        private double movey = 0;
        private double movez = 0;
        /// <summary>
        /// Items are cast to ShResult, and each one supplies a layerid and a question for one grid
        /// row.
        /// </summary>
        public ArrayList shresultLists = new ArrayList();
        /// <summary>
        /// Counts timer ticks in the current flash and goes back to 0 once the flash ends.
        /// </summary>
        int count = 0;
        /// <summary>
        /// timer1_Tick only acts while this equals "single".
        /// </summary>
        string flashflag = "single";
        GSOFeature hlfeature = null;
        public FrmMnModify(GSOGlobeControl _globecontrol, string _shlyr, ArrayList _shresultLists)
        {
            InitializeComponent();
            globecontrol = _globecontrol;
            shlayername = _shlyr;
            shresultLists = _shresultLists;
        }

        private void FrmMnModify_Load(object sender, EventArgs e)
        {
            // moveYLbl keeps the "0" set in the designer, while these two labels start out blank.
            moveXLbl.Text = "";
            moveUpLbl.Text = "";
            mainfrm = (MainFrm)this.Owner;
            if (shlayername != "")
            {
                // The layer is made editable before any MoveXY, MoveZ or Save call is made on it.
                GSOLayer shlayer = globecontrol.Globe.Layers.GetLayerByCaption(shlayername);
                shlayer.Editable = true;
            }
            int row = -1;
            for (int i = 0; i < shresultLists.Count;i++)
            {
                ShResult shresult = (ShResult)(shresultLists[i]);
                // Rows.Add() returns the new row's index, which is then used to fill its two
                // columns: code first, then problem text.
                row = questionGrid.Rows.Add();
                questionGrid.Rows[row].Cells[0].Value = shresult.layerid;
                questionGrid.Rows[row].Cells[1].Value = shresult.question;
            }
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            globecontrol.Globe.Action = EnumAction3D.SelectByRect;
        }
        private void questionGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (questionGrid.SelectedCells.Count > 0)
            {
                // Only the row of the first selected cell is used, and its code becomes the
                // selection the move buttons work on.
                DataGridViewRow dr = questionGrid.Rows[questionGrid.SelectedCells[0].RowIndex];
                selectLbl.Text = dr.Cells["问题图层编号"].Value.ToString();
            }
            GSOLayer glyr = globecontrol.Globe.Layers.GetLayerByCaption(shlayername);
            // The lookup goes by feature name, while the move buttons look features up by the "编号"
            // field value.
            GSOFeatures gfeatures = glyr != null ? glyr.GetFeatureByName(selectLbl.Text, true) : null;
            

            if (glyr != null)
            {
                for (int i = 0; i < gfeatures.Length; i++)
                {
                    if (gfeatures[i].Name == selectLbl.Text)
                    {
                        GSOFeature feature = gfeatures[i]; ;
                        if (feature != null)
                        {
                            if (feature.Geometry != null && feature.Geometry.Type == EnumGSOGeometryType.GeoPolyline3D)
                            {
                                GSOGeoPolyline3D theGeometry = (feature.Geometry as GSOGeoPolyline3D);
                                // 6378137 is the WGS84 equatorial radius in metres, so the length
                                // is a spatial length on that sphere.
                                double iLength = theGeometry.GetSpaceLength(true, 6378137);
                                // The segment runs from the start to half the length, so its final
                                // vertex is the line's midpoint; for example, a 200 m pipe gives a
                                // 0–100 m segment that ends 100 m along it.
                                GSOGeoPolyline3D fGeoPolyline3D = theGeometry.GetSegment(0, iLength / 2);

                                // The last point of the last part of the half segment is the
                                // midpoint, and the camera jumps there with an offset of 50 above
                                // ground.
                                GSOPoint3d fpt = fGeoPolyline3D[fGeoPolyline3D.PartCount - 1][fGeoPolyline3D[fGeoPolyline3D.PartCount - 1].Count - 1];
                                globecontrol.Globe.JumpToPosition(fpt, EnumAltitudeMode.RelativeToGround, 50);
                                
                                hlfeature = feature;
                                highlight();
                            }
                            else
                            {
                                // Non-polyline features are framed as a whole at distance 300 and
                                // are not flashed.
                                globecontrol.Globe.JumpToFeature(feature, 300);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets only the mode. count is left as it is, so a click during a flash carries on from
        /// the current tick. If the timer is already running, Start leaves it running.
        /// </summary>
        public void highlight()
        {
            flashflag = "single";
            timer1.Start();
        }

        #region 平移和升降
        /// <summary>
        /// Moves every feature whose "编号" equals the selected code. The east–west box gives the X
        /// shift and the south–north box the Y shift, in metres, with north and east positive.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (selectLbl.Text != "")
            {
                // Both boxes must pass isNumber, so only whole numbers, optionally negative, are
                // accepted; "1.5" is rejected.
                if (isNumber(moveXTxt.Text.Trim()) && isNumber(moveYTxt.Text.Trim()))
                {
                    double xnum = Convert.ToDouble(moveXTxt.Text.Trim());
                    double ynum = Convert.ToDouble(moveYTxt.Text.Trim());
                    GSOLayer glyr = globecontrol.Globe.Layers.GetLayerByCaption(shlayername);
                    if (glyr != null)
                    {
                        GSOFeatures gfeatures = glyr.GetFeatureByFieldValue("编号", selectLbl.Text, true);
                        for (int i = 0; i < gfeatures.Length; i++)
                        {
                            GSOFeature feature1 = gfeatures[i];
                            GSOGeometry fgeo = feature1.Geometry;
                            GSOPoint3d fpt = fgeo.GeoCenterPoint;
                            double x1 = fpt.X; double y1 = fpt.Y;
                            // Converts metres to degrees at about 110 km per degree of latitude:
                            // 110 m north gives 110/110/1000 = 0.001°.
                            double movey = (ynum / 110) / 1000;
                            // A degree of longitude shrinks with cos(latitude), so at 60° latitude
                            // 110 m east gives 110/110/(1000·0.5) = 0.002°.
                            double movex = (xnum / 110) / (1000 * Math.Cos(y1 * Math.PI / 180));
                            if (feature1 != null)
                            {
                                feature1.Geometry.MoveXY(movex, movey);
                            }
                        }
                        // Saves the layer once, after all matching features have been moved.
                        glyr.Save();
                    }
                    movex += xnum;
                    movey += ynum;
                    moveXLbl.Text = movex.ToString();
                    moveYLbl.Text = movey.ToString();
                }
                else
                {
                    MessageBox.Show("请输入数字");
                }
            }
            else
            {
                MessageBox.Show("请选择要修改的管线");
                return;
            }
        }

        /// <summary>
        /// Moves matching features vertically by the typed value, with no unit conversion; a
        /// negative value moves them down.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (selectLbl.Text != "")
            {
                if (isNumber(moveZTxt.Text.Trim()))
                {
                    double znum = Convert.ToDouble(moveZTxt.Text.Trim());
                    GSOLayer glyr = globecontrol.Globe.Layers.GetLayerByCaption(shlayername);
                    if (glyr != null)
                    {
                        GSOFeatures gfeatures = glyr.GetFeatureByFieldValue("编号", selectLbl.Text, true);
                        for (int i = 0; i < gfeatures.Length; i++)
                        {
                            GSOFeature feature1 = gfeatures[i];
                            if (feature1 != null)
                            {
                                feature1.Geometry.MoveZ(znum);
                            }
                        }
                        glyr.Save();
                        // Unlike the horizontal move, this also saves the layer's dataset.
                        glyr.Dataset.Save();
                    }
                    movez += znum;
                    moveUpLbl.Text = movez.ToString();
                }
                else
                {
                    MessageBox.Show("请输入数字");
                }
            }
            else
            {
                MessageBox.Show("请选择要修改的管线");
                return;
            }
        }

        /// <summary>
        /// Returns true only when the text is one or more digit characters. Empty text leaves money
        /// at 0 and returns false.
        /// </summary>
        private bool isNumber(string s)
        {
            int money = 0;
            char[] cc = null;
            if (s.Contains('-'))
            {
               // A text containing '-' is parsed before the digit check, and text that is not a
               // number returns false.
               double parsed;
               if (!double.TryParse(s, out parsed))
               {
                   return false;
               }
               // The sign is removed, so "-12" is checked as "12" and passes. "-1.5" becomes
               // "1.5", and its '.' makes money -1, so the result is false.
               s = Math.Abs(parsed).ToString();
               cc = s.ToCharArray();
               foreach (char c in cc)
               {
                   if (char.IsNumber(c))
                   {
                       money++;
                   }
                   else
                   {
                       money = -1;
                       break;
                   }
               }
            }
            else
            {
               // Any non-digit, including '.', sets money to -1 and stops the loop.
               cc = s.ToCharArray();
               foreach (char c in cc)
               {
                   if (char.IsNumber(c))
                   {
                       money++;
                   }
                   else
                   {
                       money = -1;
                       break;
                   }
               }
            }
            if (money > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #region 导出
        /// <summary>
        /// Exports the layer named by shlayername to a DXF file and writes .lprj and .prj
        /// projection files beside it. Any exception is passed to LogError and not shown to the
        /// user.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            string type = "";

            if (shlayername != null)
            {
                type = shlayername;

                try
                {
                    GSOLayer srclyr = globecontrol.Globe.Layers.GetLayerByCaption(type.Trim());
                    if (srclyr != null)
                    {
                        if (srclyr.GetAllFeatures().Length <= 0)
                        {
                            MessageBox.Show("要导出的图层为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        // The Proj4 string is set on the dataset before SaveAs, so the DXF is
                        // written with that projection.
                        srclyr.Dataset.ImportProjectionRefFromProj4(Utility.projectStr);

                        SaveFileDialog dilog = new SaveFileDialog();
                        dilog.Filter = "*.dxf|*.dxf";
                        dilog.FileName = srclyr.Caption;
                        if (dilog.ShowDialog() == DialogResult.OK)
                        {
                            if (srclyr.GetAllFeatures().Length > 0)
                            {
                                srclyr.SaveAs(dilog.FileName);

                                //CAD坐标系导出
                                string lprjpath = dilog.FileName.Substring(0, dilog.FileName.LastIndexOf(".")) + ".lprj";
                                string proj = "<Projects><Project><Index>0</Index><Type>prj4</Type><Param>" + Utility.projectStr + "</Param></Project></Projects>";
                                StreamWriter lprj = new StreamWriter(lprjpath, false);
                                lprj.Write(proj);
                                lprj.Close();

                                //创建prj文件
                                string prjpath = dilog.FileName.Substring(0,dilog.FileName.LastIndexOf(".")) + ".prj";
                                StreamWriter prj = new StreamWriter(prjpath, false);
                                prj.Write("");
                                prj.Close();
                                // The success message and closing the form only happen when the
                                // conversion reports success; on failure nothing is shown.
                                if (GSODataEngineUtility.ConvertProj4ToEsriPrjFile(Utility.projectStr, prjpath))
                                {
                                    MessageBox.Show("导出CAD完成！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                                    Close();
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("请选中要导出的图层！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }
                catch (Exception ex)
                {
                    LogError.PublishError(ex);
                }
            }
            else
            {
                MessageBox.Show("请选中要导出的图层！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
        #endregion
        /// <summary>
        /// Runs every 500 ms. Odd ticks turn the highlight on and even ticks turn it off, so 40
        /// ticks give 20 blinks over about 20 seconds. After that the timer stops and the highlight
        /// is left off.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            GSOFeature grow = hlfeature;
            if (grow == null)
                return;
            if (flashflag == "single")
            {
                if (count < 40)
                {
                    count++;
                    if (grow != null)
                    {
                        if (count % 2 != 0)
                        {
                            grow.HighLight = true;
                            globecontrol.Refresh();
                        }
                        else
                        {
                            grow.HighLight = false;
                            globecontrol.Refresh();
                        }
                    }
                }
                else
                {
                    timer1.Stop();
                    grow.HighLight = false;
                    count = 0;
                }
            }
        }

        /// <summary>
        /// mainfrm comes from the Owner cast in Load.
        /// </summary>
        private void FrmMnModify_FormClosed(object sender, FormClosedEventArgs e)
        {
            mainfrm.boolfrmModify = false;
        }
    }
}
