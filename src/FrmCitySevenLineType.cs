using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 绘制城市七线: which of the seven city lines is drawn next (its name is also the caption of its layer, loaded
    /// from 城市七线\*.lgd) and the name the drawn line gets.
    /// </summary>
    public partial class FrmCitySevenLineType : Office2007Form
    {
        public string citySevenLineType = "";
        public string citySevenLineName = "";

        public FrmCitySevenLineType()
        {
            InitializeComponent();
            cmb_type.SelectedIndex = 0;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            string name = txt_name.Text.Trim();
            errorProvider1.SetError(txt_name, name == "" ? "请输入名称" : "");
            if (name == "")
                return;
            citySevenLineType = cmb_type.Text;
            citySevenLineName = name;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
