/*
 * Lists applications of one kind from raldeza_application, either pending or already reviewed, and
 * lets the current user pass or reject the selected pending one. The kind comes from the title via
 * FrmAPP.AppKind. The reviewed flag picks the query and hides the review buttons. Each review
 * updates one row and always reloads the grid afterwards.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 待审核申请：列出一类（专题图/打印/拷贝）待审核的申请，审核人（Utility.userName）选中一条后通过或不通过。
    /// FrmAPPregion 用同一窗体列出已审核的申请。
    /// </summary>
    public partial class FrmAPPFORASK : Office2007Form
    {
        private string kind;
        private bool reviewed;

        public FrmAPPFORASK(string title)
            : this(title, false)
        {
        }

        /// <summary>
        /// reviewed: the applications already reviewed, without the review buttons.
        /// </summary>
        protected FrmAPPFORASK(string title, bool reviewed)
        {
            InitializeComponent();
            kind = FrmAPP.AppKind(title);
            this.reviewed = reviewed;
            // Example: the title "专题图审核" gives the kind "专题图" and the caption "专题图待审核申请".
            Text = kind + (reviewed ? "已审核申请" : "待审核申请");
            btn_pass.Visible = !reviewed;
            btn_reject.Visible = !reviewed;
        }

        private void FrmAPPFORASK_Load(object sender, EventArgs e)
        {
            reloadGrid();
        }

        private void reloadGrid()
        {
            // The column aliases are what the grid shows. review reads the id back through the
            // "编号" alias, so renaming that alias breaks reviewing.
            string sql = reviewed
                ? "select appid 编号,appuser 申请人,content 申请内容,apptime 申请时间,state 审核结果,reviewer 审核人,reviewtime 审核时间 from raldeza_application where appkind=:appkind and state<>'待审核' order by reviewtime desc"
                : "select appid 编号,appuser 申请人,content 申请内容,apptime 申请时间 from raldeza_application where appkind=:appkind and state='待审核' order by appid";
            try
            {
                dataGridViewX1.DataSource = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql,
                    new OracleParameter("appkind", kind)).Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取申请失败:" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 审核选中的申请（只改仍待审核的）
        /// </summary>
        private void review(string state)
        {
            // With no selected row, nothing happens.
            if (dataGridViewX1.CurrentRow == null)
                return;
            try
            {
                // The state='待审核' condition leaves an already reviewed row untouched, so reviewing
                // a stale row changes nothing and the reload shows its current state.
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "update raldeza_application set state=:state,reviewer=:reviewer,reviewtime=sysdate where appid=:appid and state='待审核'",
                    new OracleParameter("state", state), new OracleParameter("reviewer", Utility.userName),
                    new OracleParameter("appid", Convert.ToInt32(dataGridViewX1.CurrentRow.Cells["编号"].Value)));
            }
            catch (Exception ex)
            {
                MessageBox.Show("审核失败:" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs after a failure too, so the grid always reflects the database.
            reloadGrid();
        }

        private void btn_pass_Click(object sender, EventArgs e)
        {
            // This result and "未通过" are the values the reviewed list shows.
            review("已通过");
        }

        private void btn_reject_Click(object sender, EventArgs e)
        {
            review("未通过");
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
