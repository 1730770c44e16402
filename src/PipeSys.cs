/*
 * Holds one globe control and one Pipe instance, shared by the whole program. Attach must run
 * first: it creates both and adds the globe control to the given control collection. The getters
 * then return the globe's current selection or the stored instances. The selection getters
 * dereference the globe control, so they fail if Attach has not run.
 */
using System.Windows.Forms;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    internal static class PipeSys
    {
        internal static GSOGlobeControl m_globeCtrl;
        internal static Pipe m_pipeFunc;

        internal static void Attach(Control.ControlCollection control)
        {
            m_globeCtrl = new GSOGlobeControl();
            m_pipeFunc = new Pipe();
            control.Add(m_globeCtrl);
        }

        internal static GSOLayer getSelectedLayer()
        {
            return m_globeCtrl.Globe.SelectedObjectLayer;
        }

        internal static GSOFeature getSelectedFeature()
        {
            return m_globeCtrl.Globe.SelectedObject;
        }

        internal static GSOGlobeControl getGlobeCtrl()
        {
            return m_globeCtrl;
        }

        internal static Pipe getPipe()
        {
            return m_pipeFunc;
        }
    }
}
