/*
 * Runs pipe-network analyses on GeoScene layers and shows the results on the globe: upstream or
 * downstream tracing, connectivity between two pipes, valve closing, a particle effect at a pipe's
 * midpoint, and flow-direction arrows over a whole layer. The network analyses find a network
 * dataset in the layer's data source by appending "Network" to the dataset's name, then map the
 * returned IDs back to features of a layer. Results are kept in static fields. Each analysis first
 * calls its matching Clear method to undo the highlighting, arrows or labels, so one result of
 * each kind is shown at a time. All of this state is static and shared by every caller.
 */
using System;
using System.Linq;
using GeoScene.Engine;
using GeoScene.Data;
using GeoScene.Globe;
using System.Drawing;
using System.Windows.Forms;

namespace Zallavo
{
    public class NetworkAnalysisTool
    {
        /// <summary>
        /// Features from the last trace. ClearTraceUpDownAnalysis turns their highlight and arrows
        /// off and resets this field to null.
        /// </summary>
        static GSOFeatures traceUpDownFeats;
        /// <summary>
        /// Features of the last connectivity result, cleared the same way by
        /// ClearConnexityAnalysis.
        /// </summary>
        static GSOFeatures connectFeats;
        /// <summary>
        /// Valve features returned by the last valve-closing analysis. ClearValvesAnalysis blanks
        /// their label text.
        /// </summary>
        static GSOFeatures closeValveFeats;
        /// <summary>
        /// Layer whose arrows FlowDirectionAnalysis last turned on; null means there is nothing to
        /// clear.
        /// </summary>
        static GSOLayer flowLayer;

        /// <summary>
        /// Does nothing when no trace is stored. Only polylines with a 3D line style have their
        /// arrow hidden; other geometry just loses its highlight.
        /// </summary>
        public static void ClearTraceUpDownAnalysis()
        {
            if (traceUpDownFeats != null)
            {
                for (int i = 0; i < traceUpDownFeats.Length; i++)
                {
                    traceUpDownFeats[i].HighLight = false;
                    GSOGeoPolyline3D line = traceUpDownFeats[i].Geometry as GSOGeoPolyline3D;
                    if (line != null)
                    {
                        GSOLineStyle3D style = line.Style as GSOLineStyle3D;
                        if (style != null)
                        {
                            style.ArrowVisible = false;
                        }
                    }
                }
                // Reset so that a second call does not touch the same features again.
                traceUpDownFeats = null;
            }
        }

        /// <summary>
        /// isUp selects upstream (true) or downstream (false). The two wrappers below only fix this
        /// flag.
        /// </summary>
        public static void TraceUpDownAnalysis(bool isUp, GSOFeature selFeature, GSOLayer selLayer)
        {
            // The previous trace is undone before the field is overwritten; otherwise its features
            // would stay highlighted with no reference left to clear them.
            ClearTraceUpDownAnalysis();
            GSODataset ds = selLayer.Dataset;
            // The network can only be found through a data source, so layers without one stop here
            // with a message.
            if (ds == null || ds.DataSource == null)
            {
                MessageBox.Show("选中管线所在图层不是数据库图层！", "提示");
                return;
            }
            string str = ds.Name;
            // The topology lives in a sibling dataset named after the layer's dataset, e.g.
            // dataset Water leads to WaterNetwork.
            GSONetworkDataset nds = ds.DataSource.GetDatasetByName(str + "Network") as GSONetworkDataset;
            if (nds == null)
            {
                MessageBox.Show("选中管线所在图层没有创建拓扑！", "提示");
                return;
            }
            int[] traceFeaIds;
            // The IDs come back through the out array and are resolved against selLayer, so they
            // must be feature IDs of that same layer.
            nds.TraceUpDownAnalysis(selFeature.ID, out traceFeaIds, isUp, false, true);
            traceUpDownFeats = selLayer.GetFeaturesByIDs(traceFeaIds);
            // A null result is reported as no upstream or downstream. The field stays null, so the
            // next Clear has nothing to undo.
            if (traceUpDownFeats == null)
            {
                MessageBox.Show(isUp ? "没有上游" : "没有下游");
                return;
            }
            for (int i = 0; i < traceUpDownFeats.Length; i++)
            {
                traceUpDownFeats[i].HighLight = true;
                GSOGeoPolyline3D line = traceUpDownFeats[i].Geometry as GSOGeoPolyline3D;
                GSOLineStyle3D style = line.Style as GSOLineStyle3D;
                if (line != null)
                {

                    
                    // An arrow style is created only when missing, so an existing one keeps its
                    // own settings. A new one gets a 2x6 body, an 8x10 head and a red outline.
                    if (style != null && style.ArrowStyle == null)
                    {
                        style.ArrowStyle = new GSOArrowStyle();
                        style.ArrowStyle.BodyWidth = 2;
                        style.ArrowStyle.BodyLen = 6;
                        style.ArrowStyle.HeadWidth = 8;
                        style.ArrowStyle.HeadLen = 10;
                        style.ArrowStyle.OutlineVisible = true;
                        style.ArrowStyle.OutlineColor = Color.Red;
                        // Halves the speed that the new arrow style starts with, which slows its
                        // animation.
                        style.ArrowStyle.Speed = style.ArrowStyle.Speed / 2;
                    }
                    if (style != null)
                    {
                        // Arrows are shown and animated on every traced line with a 3D line style,
                        // whether its arrow style is new or existing.
                        style.ArrowVisible = true;
                        style.ArrowStyle.Play();
                    }
                }
            }
        }

        public static void TraceUpAnalysis(GSOFeature selFeature, GSOLayer selLayer)
        {
            TraceUpDownAnalysis(true, selFeature, selLayer);
        }

        public static void TraceDownAnalysis(GSOFeature selFeature, GSOLayer selLayer)
        {
            TraceUpDownAnalysis(false, selFeature, selLayer);
        }

        /// <summary>
        /// Mirrors ClearTraceUpDownAnalysis for connectivity results.
        /// </summary>
        public static void ClearConnexityAnalysis()
        {
            if (connectFeats != null)
            {
                for (int i = 0; i < connectFeats.Length; i++)
                {
                    connectFeats[i].HighLight = false;
                    GSOGeoPolyline3D line = connectFeats[i].Geometry as GSOGeoPolyline3D;
                    if (line != null)
                    {
                        GSOLineStyle3D style = line.Style as GSOLineStyle3D;
                        if (style != null)
                        {
                            style.ArrowVisible = false;
                        }
                    }
                }
                connectFeats = null;
            }
        }

        //连通性分析
        public static void ConnexityAnalysis(GSOFeature feat0, GSOFeature feat1, GSOLayer layer)
        {
            ClearConnexityAnalysis();
            GSOGeoPolyline3D line0 = feat0.Geometry as GSOGeoPolyline3D;
            GSOGeoPolyline3D line1 = feat1.Geometry as GSOGeoPolyline3D;
            // Both features must be styled 3D polylines. Otherwise only a prompt to select pipes
            // is shown, and the previous result stays cleared.
            if (line0 != null && line1 != null && line0.Style!=null &&line1.Style!=null)
            {
                // The network is looked up from the layer passed in, and the path IDs are resolved
                // in that layer, so both features are expected to belong to it.
                GSODataset ds = layer.Dataset;
                if (ds == null || ds.DataSource == null)
                {
                    MessageBox.Show("选中管线所在图层不是数据库图层！", "提示");
                    return;
                }
                string str = ds.Name;
                GSONetworkDataset nds = ds.DataSource.GetDatasetByName(str + "Network") as GSONetworkDataset;
                if (nds == null)
                {
                    MessageBox.Show("该图层没有创建网络拓扑，请先创建网络拓扑信息再进行分析！", "提示");
                    return;
                }
                int[] connectfeats;
                nds.ConnexityAnalysis(feat0.ID, feat1.ID, out connectfeats, false, true);
                connectFeats = layer.GetFeaturesByIDs(connectfeats);
                
                // A null array and an empty array both count as not connected. The message names
                // both feature IDs.
                if (connectFeats == null || connectFeats.Length<1)
                {
                    string str0 = "管线：" + feat0.ID;
                    string str1 = "管线：" + feat1.ID;
                    MessageBox.Show(str0 + " 与 " + str1 + " 不连通", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (connectFeats != null)
                {
                    for (int i = 0; i < connectFeats.Length; i++)
                    {
                        connectFeats[i].HighLight = true;
                        GSOGeoPolyline3D line = connectFeats[i].Geometry as GSOGeoPolyline3D;
                        if (line != null)
                        {
                            GSOLineStyle3D style = line.Style as GSOLineStyle3D;
                            if (style != null)
                            {
                                if (style.ArrowStyle == null)
                                {
                                    style.ArrowStyle = new GSOArrowStyle();
                                }
                                // Unlike the trace, the body length is set to 8 even on an
                                // existing arrow style, and the other arrow settings are left as
                                // they are.
                                style.ArrowStyle.BodyLen = 8;
                                style.ArrowVisible = true;
                                style.ArrowStyle.Play();
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("请选择管线！！");
            }
        }

        /// <summary>
        /// Blanks the label text of each stored valve feature, then forgets those features.
        /// </summary>
        public static void ClearValvesAnalysis()
        {
            if (closeValveFeats != null)
            {
                for (int i = 0; i < closeValveFeats.Length; i++)
                {
                    GSOFeature feature = closeValveFeats[i];
                    feature.Label.Text = "";
                }
                closeValveFeats = null;
            }
        }

        //关阀分析
        public static GSOFeatures CloseValvesAnalysis(GSOFeature selFeature, GSOLayer selLayer, GSOLayer valLayer)
        {
            ClearValvesAnalysis();
            // A missing layer, data source, feature or geometry, or a geometry that is not a 3D
            // polyline, returns null without any message, unlike the missing-topology case.
            if (selLayer == null || selLayer.Dataset == null || selLayer.Dataset.DataSource == null || selFeature == null
                || selFeature.Geometry == null || selFeature.Geometry.Type != EnumGeoType.GeoPolyLine3D)
            {
                return null;
            }

            GSODataset ds = selLayer.Dataset;
            GSONetworkDataset nds = ds.DataSource.GetDatasetByName(ds.Name + "Network") as GSONetworkDataset;
            if (nds == null)
            {
                MessageBox.Show("该图层没有创建网络拓扑，请先创建网络拓扑信息再进行分析！", "提示");
                return null;
            }
            int[] closeValveFids = null;
            int[] closeValveLids = null;
            // Exceptions from the network call are shown to the user and turned into a null
            // result; the previous result has already been cleared by then.
            try
            {
                nds.CloseValveAnalysis(selFeature.ID, out closeValveFids, out closeValveLids, false, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
            // Only the second out array is used. Its IDs are resolved in valLayer, not selLayer,
            // and the returned collection is the same object that ClearValvesAnalysis later works
            // on.
            closeValveFeats = valLayer.GetFeaturesByIDs(closeValveLids);
            return closeValveFeats;
        }

        /// <summary>
        /// Removes at most one particle feature: the first one found under the fixed
        /// particle-feature name in the memory layer.
        /// </summary>
        public static void ClearExplodeAnalysis(GSOGlobeControl globeControl)
        {
            GSOFeatures foerms = globeControl.Globe.MemoryLayer.GetFeatureByName("粒子要素", true);
            if ((foerms != null) && (foerms.Length != 0))
            {
                globeControl.Globe.MemoryLayer.RemoveFeatureByID(foerms[0].ID);
            }
        }

        public static void ExplodeAnalysis(GSOGlobeControl globeControl,GSOFeature selfeature,GSOLayer sellayer)
        {
            ClearExplodeAnalysis(globeControl);
            GSOGeoPolyline3D line = selfeature.Geometry as GSOGeoPolyline3D;
            if (line != null && line.Style != null)
            {

                GSOPipeLineStyle3D pStyle = line.Style as GSOPipeLineStyle3D;
                GSOPoint3d position;
                position = new GSOPoint3d();
                // The total 3D length is halved so that the line can be cut at its midpoint.
                double length = line.GetSpaceLength(true, 6378137);

                GSOGeoPolyline3D linepart1 = line.GetSegment(0, length / 2);
                // The last point of the last part of the first half is the pipe's midpoint; e.g. a
                // 100 m line is cut at 50 m and that end point is used.
                GSOPoint3d templat = linepart1[linepart1.PartCount - 1][linepart1[linepart1.PartCount - 1].Count - 1];
                position.X = templat.X;
                position.Y = templat.Y;
                position.Z = templat.Z;
                if (pStyle != null)
                {
                    // For pipe styles, the effect is raised by twice the radius so that it sits
                    // above the pipe rather than on its centre line.
                    position.Z += pStyle.Radius * 2;
                }
                // The layer caption decides the effect: a caption containing the character 气 gets
                // fire, and any other caption gets a fountain.
                if (sellayer.Caption.Contains("气"))
                {
                    AddFire(position.X, position.Y, position.Z, globeControl);
                }
                else
                {
                    AddFountain(position.X, position.Y, position.Z, globeControl);
                }
            }
            else
            {
                MessageBox.Show("请选择管线！！");
            }
        }

        /// <summary>
        /// Replaces any existing particle feature so only one effect is shown, then builds a ring
        /// emitter at the given absolute position.
        /// </summary>
        public static void AddFire(double x, double y, double z, GSOGlobeControl globeControl1)
        {
            GSOFeatures foerms = globeControl1.Globe.MemoryLayer.GetFeatureByName("粒子要素",true);
            if(foerms.Length>0)globeControl1.Globe.MemoryLayer.RemoveFeatureByID(foerms[0].ID);

            // Textures are read relative to the application's startup folder.
            string f = Application.StartupPath + "/Resource";
            GSOGeoParticle iElement = new GSOGeoParticle();
            iElement.SetPosition(x, y, z);
            iElement.AltitudeMode = EnumAltitudeMode.Absolute;


            GSORingParticleEmitter emitter = new GSORingParticleEmitter();
            emitter.TexturePath = f + "/ParticleImage/flare1.png";
            emitter.SetSizeFix(1.0f, 1.0f);
            emitter.VelFix = 1.0f;
            emitter.VelRnd = 5.0f;
            emitter.AngleXYFix = 0;
            emitter.AngleXYRnd = 180;
            emitter.AngleXZFix = 90;
            emitter.AngleXZRnd = 0;
            emitter.LifeFix = 0.5f;
            emitter.LifeRnd = 0.0f;
            emitter.RotFix = 0.0f;
            emitter.RotRnd = 0.0f;
            emitter.RotVelFix = 0.0f;
            emitter.RotVelRnd = 0.0f;
            emitter.EmitPerSec = 100;
            emitter.IsLumAdded = true;

            emitter.ColorRndStart = Color.White;
            emitter.ColorRndEnd = Color.Red;
            
            GSOColorParticleEffector colorEffector = new GSOColorParticleEffector();
            colorEffector.SetColorChanged(0.0f, -1f, -1f, 0f);
            colorEffector.StartTime = 0.0f;
            colorEffector.EndTime = -1.0f;
            emitter.AddEffector(colorEffector);

            iElement.AddEmitter(emitter);
            iElement.Play();

            // The particle geometry is wrapped in a feature with the fixed name. That name is how
            // ClearExplodeAnalysis and the next AddFire or AddFountain call find and remove it.
            GSOFeature feat = new GSOFeature();
            feat.Geometry = iElement;
            feat.Name = "粒子要素";
            globeControl1.Globe.MemoryLayer.AddFeature(feat);
        }

        /// <summary>
        /// Uses the same replace-then-add pattern as AddFire, but with a point emitter, gravity, a
        /// longer particle life and a different texture.
        /// </summary>
        public static void AddFountain(double x, double y, double z, GSOGlobeControl globeControl1)
        {
            GSOFeatures foerms = globeControl1.Globe.MemoryLayer.GetFeatureByName("粒子要素", true);
            if (foerms.Length > 0) globeControl1.Globe.MemoryLayer.RemoveFeatureByID(foerms[0].ID);

            string f = Application.StartupPath + "/Resource";
            GSOGeoParticle iElement = new GSOGeoParticle();
            iElement.SetPosition(x, y, z);
            iElement.AltitudeMode = EnumAltitudeMode.Absolute;
            GSOPointParticleEmitter pemitter = new GSOPointParticleEmitter();
            pemitter.TexturePath = f + "/ParticleImage/test.png";
            pemitter.SetSizeFix(0.5f, 2.0f);
            pemitter.VelFix = 10.0f;
            pemitter.VelRnd = 2.0f;
            pemitter.GravityAcc = 9.8f;
            pemitter.AngleXYFix = 0.0f;
            pemitter.AngleXYRnd = 180;
            pemitter.AngleXZFix = 88.0f;
            pemitter.AngleXZRnd = 2.0f;
            pemitter.LifeFix = 5.0f;
            pemitter.LifeRnd = 1.0f;
            pemitter.RotFix = 0.0f;
            pemitter.RotRnd = 0.0f;
            pemitter.RotVelFix = 0.0f;
            pemitter.RotVelRnd = 0.0f;
            pemitter.EmitPerSec = 1000f;
            pemitter.ColorRndStart = Color.FromArgb(33, 255, 255, 255);
            pemitter.ColorRndEnd = Color.FromArgb(11, 255, 255, 255);
            pemitter.IsLumAdded = false;

            iElement.AddEmitter(pemitter);
            iElement.Play();

            GSOFeature feat = new GSOFeature();
            feat.Geometry = iElement;
            feat.Name = "粒子要素";
            globeControl1.Globe.MemoryLayer.AddFeature(feat);
        }

        /// <summary>
        /// Turns off highlight and arrows on every feature of the remembered layer, not just those
        /// that had arrows turned on.
        /// </summary>
        public static void ClearFlowDirectionAnalysis()
        {
            if (flowLayer == null)
            {
                return;
            }
            GSOFeatures feats =flowLayer.GetAllFeatures();
            if (feats != null)
            {
                for (int i = 0; i < feats.Length; i++)
                {
                    feats[i].HighLight = false;
                    GSOGeoPolyline3D line = feats[i].Geometry as GSOGeoPolyline3D;
                    if (line != null)
                    {
                        GSOLineStyle3D style = line.Style as GSOLineStyle3D;
                        if (style != null)
                        {
                            style.ArrowVisible = false;
                        }
                    }
                }
            }
            flowLayer = null;
        }

        /// <summary>
        /// Clearing comes first, so calling this with null just removes the previous flow arrows.
        /// </summary>
        public static void FlowDirectionAnalysis(GSOLayer layer)
        {
            ClearFlowDirectionAnalysis();
            if (layer == null)
            {
                return;
            }
            GSOFeatures feats =layer.GetAllFeatures();
            if (feats == null||feats.Length==0) return;
            for (int i = 0; i < feats.Length; i++)
            {
                GSOFeature feat = feats[i];
                // The style is read straight from the geometry, so any geometry with a 3D line
                // style gets arrows, not only polylines.
                GSOLineStyle3D style = feat.Geometry.Style as GSOLineStyle3D;
                if (style != null)
                {
                    if (style.ArrowStyle == null)
                    {
                        style.ArrowStyle = new GSOArrowStyle();
                    }
                    // Arrow settings are overwritten on every call, with a fixed speed of 25
                    // rather than a halved starting speed.
                    style.ArrowStyle.BodyWidth = 2;
                    style.ArrowStyle.BodyLen = 6;
                    style.ArrowStyle.HeadWidth =8;
                    style.ArrowStyle.HeadLen = 10;
                    style.ArrowStyle.OutlineVisible = true;
                    style.ArrowStyle.OutlineColor = Color.Red;
                    style.ArrowStyle.Speed = 25;
                    style.ArrowStyle.Play();
                    style.ArrowVisible = true;
                    // Only this analysis marks the geometry as modified after changing its arrow
                    // style.
                    feat.Geometry.SetModified(true);
                }

            }
            // The layer is remembered only after a non-empty layer has been processed; a null or
            // empty layer leaves the field null.
            flowLayer = layer;

        }


    }
}
