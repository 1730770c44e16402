using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 部门信息：FrmRegionMgr 新增（id = -1，上级 parentId，类型 regionTypeId）或改名 raldeza_region 的一个部门。
    /// </summary>
    public partial class FrmRegion : Office2007Form
    {
        private int regionTypeId;
        private int parentId;
        private int id;

        public FrmRegion(int regionTypeId, int parentId, int id, string name)
        {
            InitializeComponent();
            this.regionTypeId = regionTypeId;
            this.parentId = parentId;
            this.id = id;
            textBoxX1.Text = name;
        }

        private void FrmRegion_Load(object sender, EventArgs e)
        {
            Text = id == -1 ? "添加部门" : "修改部门信息";
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (textBoxX1.Text.Trim() == "")
            {
                MessageBox.Show("部门名称不能为空！", "提示");
                textBoxX1.Focus();
                return;
            }
            string sql = id == -1 ? "insert into raldeza_region(\"name\",\"parent\",\"rid\") values(:name,:parent,:rid)"
                : "update raldeza_region set \"name\"=:name where \"id\"=:id";
            try
            {
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, sql,
                    new OracleParameter("name", textBoxX1.Text.Trim()), new OracleParameter("parent", parentId),
                    new OracleParameter("rid", regionTypeId), new OracleParameter("id", id));
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
