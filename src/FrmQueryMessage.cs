using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 传感器实时数据：the newest reading of the selected sensor (the rows the caller read, columns named by
    /// sensorConfig.xml), titled with the sensor layer. One window, refilled on each query.
    /// </summary>
    public partial class FrmQueryMessage : Office2007Form
    {
        private static FrmQueryMessage frm;

        public FrmQueryMessage()
        {
            InitializeComponent();
        }

        public static void ShowForm(Form owner, DataTable dt, string caption)
        {
            if (frm == null || frm.IsDisposed)
            {
                frm = new FrmQueryMessage();
                frm.Show(owner);
            }
            else if (frm.WindowState == FormWindowState.Minimized)
                frm.WindowState = FormWindowState.Normal;
            frm.Text = caption + " - 实时数据";
            frm.dgv_data.DataSource = dt;
            frm.Activate();
        }
    }
}
