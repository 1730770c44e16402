/*
 * Lists the objects linked to one marker record. On load it reads the comma-separated object
 * numbers and type codes stored for markId in table 标识器, pairs them by position, and adds a grid
 * row for each pair whose type code matches an entry in Utility.listPipelineType. Closing the form
 * raises showParentForm.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GeoScene.Data;
using GeoScene.Globe;
using System.Data.OracleClient;

namespace Zallavo
{
    public partial class FrmFlagDetail : Form
    {
        public event Handle showParentForm;  //声明委托事件
        public delegate void Handle();
        private DataTable dt = new DataTable();
        private String markId;


        #region 控制按钮
        private void FrmFlagDetail_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The event is invoked without a null check, so a handler must be attached before the
            // form closes.
            this.showParentForm();//触发委托事件
        }
        #endregion

        public FrmFlagDetail(GSOGlobeControl globeControl1, String id)
        {
            InitializeComponent();


            this.markId = id;
        }


        private void FrmFlagDetail_Load(object sender, EventArgs e)
        {
            string duixiangleixing = "";
            string duixiangbianhao = "";

            // A null id becomes an empty string, and quotes are doubled for the SQL literal.
            string sql = "select t.对象编号,t.对象类型 from 标识器 t where t.编号='" + (this.markId ?? "").Replace("'", "''") + "'";
            using (OracleDataReader dr = OracleUtils.ExecuteReader(OracleUtils.ConnectionString,
               System.Data.CommandType.Text, sql))
            {
                // If several rows match, the last one read wins; if none match, both strings stay
                // empty and each split yields one empty element.
                while (dr.Read()) //每读取一条中心的记录
                {
                    duixiangbianhao = dr.GetString(0);
                    duixiangleixing = dr.GetString(1);
                }
            }


            String[] s1 = duixiangleixing.Split(',');
            String[] s2 = duixiangbianhao.Split(',');
            int length = 0;
            // Only pairs present in both lists are used: types "A,B,C" with numbers "1,2" give two
            // pairs, and C is dropped.
            if (s1.Length > s2.Length)
            {
                length = s2.Length;
            }
            else
            {
                length = s1.Length;
            }
            for (int i = 0; i < length; i++)
            {
                // Every list entry whose code matches adds its own row, so a code listed twice
                // yields two rows.
                for (int j = 0; j < Utility.listPipelineType.Count; j++)
                {
                    if (Utility.listPipelineType[j].code == s1[i])
                    {
                        int index = this.dataGridViewX_markDetail.Rows.Add();
                        this.dataGridViewX_markDetail.Rows[index].Cells[0].Value = Utility.listPipelineType[j].type;
                        this.dataGridViewX_markDetail.Rows[index].Cells[1].Value = s2[i].ToString();
                        this.dataGridViewX_markDetail.Rows[index].Cells[2].Value = Utility.listPipelineType[j].name;
                    }
                }
            }

        }

    }
}
