/*
 * Adds a row to the equipment table or edits an existing one. Both constructors first fill the
 * owner combo with patroler usernames through InitForm. The four-argument constructor then loads
 * an existing row's values, keeping its id in a hidden label. When saving, an empty id means an
 * insert and any other id means an update. Both paths raise reloadGrid so the caller can refresh
 * its grid.
 */
using DevComponents.DotNetBar;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Zallavo
{
        public partial class FrmEquipmentEdit : Office2007Form
    {

        /// <summary>
        /// Raised after each insert or update statement runs, before the form is reset and the
        /// success message is shown.
        /// </summary>
        public event ReloadEquipmentGrid reloadGrid;
        public FrmEquipmentEdit()
        {
            try
            {
                InitializeComponent();
                InitForm();
            }
            catch (Exception er)
            {
                MessageBox.Show("窗体加载失败:" + er.ToString(), "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public FrmEquipmentEdit(string dbid,string macid,string username,string descn)
        {
            try
            {
                InitializeComponent();
                InitForm();
                 // InitForm must run first, because SelectedValue can only match a username once
                 // the combo is bound to the table.
                 labDBID.Text = dbid;
                 txtMacId.Text = macid;
                 comboPerson.SelectedValue = username;
                 txtDescn.Text = descn;
            }
            catch (Exception er)
            {
                MessageBox.Show("窗体加载失败:" + er.ToString(), "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void InitForm()
        {
            string getValue = "select t.username from patroler t";
            // Both DisplayMember and ValueMember are set to username, so SelectedValue holds the
            // username string itself.
            DataTable table = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, getValue).Tables[0];
            comboPerson.DataSource = table;

        }
        /// <summary>
        /// 重置窗体
        /// </summary>
        private void restForm()
        {
            // After an insert this clears the fields so another device can be entered, and moves
            // the owner back to the first list entry.
            txtDescn.Text = "";
            txtMacId.Text = "";
            comboPerson.SelectedIndex = 0;
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // A value such as a'b becomes a''b, so it stays a single literal inside the quoted
            // SQL.
            return value == null ? null : value.Replace("'", "''");
        }
        private void btnSaveDev_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtMacId.Text))
            {
                MessageBox.Show("MAC地址不能为空！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtMacId.Focus();
            }
            else if (string.IsNullOrEmpty(comboPerson.Text) || comboPerson.SelectedValue == null)
            {
                MessageBox.Show("设备所有人不能为空！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                comboPerson.Focus();
            }
            else
            {
                try
                {
                    // A blank hidden id selects the insert path, and new rows always get status
                    // USING.
                    if (string.IsNullOrEmpty(labDBID.Text.Trim()))
                    {
                        //添加
                        string insetSql = "insert into equipment t (t.descirption,t.macid,t.owner,t.status) values ('" + EscapeSql(txtDescn.Text.Trim()) + "','" + EscapeSql(txtMacId.Text.Trim()) + "','"+EscapeSql(comboPerson.SelectedValue.ToString())+"','USING')";
                        OracleUtils.ExecuteNonQuery(OracleUtils.ConnectionString, CommandType.Text, insetSql);
                        //调用委托，刷新Grid
                        reloadGrid();
                    }
                    else
                    {
                        //更新
                        string updateSql = "update equipment t set t.descirption='" + EscapeSql(txtDescn.Text.Trim()) + "',t.macid='" + EscapeSql(txtMacId.Text.Trim()) + "',t.owner='" +EscapeSql(Convert.ToString(comboPerson.SelectedValue))+ "' where t.dbid=" + long.Parse(labDBID.Text.Trim());
                        // The id is parsed as a long, so a non-numeric label throws and lands in
                        // the catch below.
                        OracleUtils.ExecuteNonQuery(OracleUtils.ConnectionString, CommandType.Text, updateSql);
                        //调用委托，刷新Grid
                        reloadGrid();
                        // Only the update closes the form, while an insert keeps it open. restForm
                        // and the success message below still run on both paths.
                        this.Close();
                    }
                    restForm();
                    MessageBox.Show("探测仪信息保存成功！", "结果", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception msg)
                {
                    MessageBox.Show("探测仪信息保存失败:"+msg.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
