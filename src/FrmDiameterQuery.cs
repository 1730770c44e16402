using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using GeoScene.Globe;

namespace Zallavo
{
    public partial class FrmDiameterQuery : Office2007Form
    {
    }
}
