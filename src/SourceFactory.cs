/*
 * Declares four named values for the ways a tracked polyline can end.
 */
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    public enum EnumTrackPolylineEndMode
    {
        Default_Analysis,
        HDM_Analysis,
        DLDM_Analysis,
        JXPM_Analysis
    }
}
