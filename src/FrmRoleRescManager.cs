/*
 * Lets a user assign resources to a role stored in Oracle tables, using two list boxes: the left
 * one holds resources the role lacks, the right one those it has. On load the lists are filled
 * with no role chosen, and the role combo is filled. Picking a role reloads both lists from that
 * role's comma-separated gid column. The four arrow buttons only move items between the lists in
 * memory. Nothing is written until the OK button joins the right list back into one
 * comma-separated string and updates the role's row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data.OracleClient;

namespace Zallavo
{
    /// <summary>
    /// 角色资源管理
    /// </summary>
    public partial class FrmRoleRescManager : Office2007Form
    {
        /// <summary>
        /// Static flag that is true from Load until FormClosing, so it is shared by every instance
        /// of this form.
        /// </summary>
        public static bool IS_OPEN = false;

        public FrmRoleRescManager()
        {
            InitializeComponent();
        }

        private void FrmRoleRescManager_Load(object sender, EventArgs e)
        {
            IS_OPEN = true;
            // An empty role gives an empty right list and every resource of the GHFX system in the
            // left list. This runs before the combo is filled, so no role is selected yet.
            initForm(string.Empty);
            initCombox();
            // Users whose role data does not contain the "角色授权" entry can browse assignments but
            // get no OK button, so they cannot save.
            if (Utility.userRole.IndexOf("角色授权") == -1)
            {
                btn_ok.Visible = false;
            }
        }

        private void FrmRoleRescManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            IS_OPEN = false;
        }
        /// <summary>
        /// 初始化下拉菜单
        /// </summary>
        private void initCombox()
        {
            // Each role name of the GHFX system becomes one combo item, in name order.
            string sql = "select nt from raldeza_userroletest where sysname='GHFX' order by nt";
            using (OracleDataReader dr = OracleUtils.ExecuteReader(OracleUtils.ConnectionString, CommandType.Text, sql))
            {
                while (dr.Read())
                {
                    combo_role.Items.Add(dr[0]);
                }
            }
        }
        /// <summary>
        /// 初始化表单
        /// </summary>
        private void initForm(string role)
        {
            // Clears both lists, then fills the right list from the role's stored resources and
            // the left list with every GHFX resource not among them.
            try
            {
                listBox_left.Items.Clear();
                listBox_right.Items.Clear();

                string gids;
                if (string.IsNullOrEmpty(role))
                {
                    gids = string.Empty;
                }
                else
                {
                    // Single quotes are doubled so a role name that contains one stays inside the
                    // SQL literal.
                    string sqlgid = "select gid from raldeza_userroletest where nt='" + role.Replace("'", "''") + "' and sysname='GHFX'";
                    gids = (OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, sqlgid)).ToString();
                }


                StringBuilder sbInstr = new StringBuilder();//判断
                string resc;//资源
                //根据角色初始化右边列表
                if (!string.IsNullOrEmpty(gids))
                {
                    sbInstr.Append("'");
                    string[] gid = gids.Split(',');
                    for (int i = 0; i < gid.Length; i++)
                    {
                        resc = gid[i];
                        sbInstr.Append(resc.Replace("'", "''")).Append("','");
                        listBox_right.Items.Add(resc);
                    }
                    sbInstr.Remove(sbInstr.Length - 2, 2);
                }

                //取左边列表
                string sql;
                // With no stored resources the builder stays empty, and the query takes every
                // resource instead of using an empty NOT IN list.
                if (sbInstr.Length > 0)
                {
                    sql = "select resc from raldeza_userresctest where resc not in (" + sbInstr + ") and sysname='GHFX'";
                }
                else
                {
                    sql = "select resc from raldeza_userresctest where sysname='GHFX'";
                }
                using (OracleDataReader dr = OracleUtils.ExecuteReader(OracleUtils.ConnectionString, CommandType.Text, sql))
                {
                    while (dr.Read())
                    {
                        listBox_left.Items.Add(dr[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("表单初始化失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void combo_role_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every role change rebuilds both lists, so unsaved moves made for the previous role
            // are lost.
            initForm(combo_role.Text.Trim());
        }

        private void btn_left_all_Click(object sender, EventArgs e)
        {
            // The loop only reads the left list and clears it afterwards, because removing items
            // from a collection while a foreach walks it would throw.
            foreach (var item in listBox_left.Items)
            {
                listBox_right.Items.Add(item);
            }
            listBox_left.Items.Clear();
        }

        private void btn_left_Click(object sender, EventArgs e)
        {
            if (listBox_left.SelectedItem != null)
            {
                listBox_right.Items.Add(listBox_left.SelectedItem);
            }
            // If nothing is selected, SelectedItem is null, no item is copied, and the Remove call
            // gets null.
            listBox_left.Items.Remove(listBox_left.SelectedItem);
        }

        private void btn_right_Click(object sender, EventArgs e)
        {
            if (listBox_right.SelectedItem != null)
            {
                listBox_left.Items.Add(listBox_right.SelectedItem);
            }
            listBox_right.Items.Remove(listBox_right.SelectedItem);
        }

        private void btn_right_all_Click(object sender, EventArgs e)
        {
            foreach (var item in listBox_right.Items)
            {
                listBox_left.Items.Add(item);
            }
            listBox_right.Items.Clear();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(combo_role.Text.Trim()))
                {
                    MessageBox.Show("角色不能为空！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    combo_role.Focus();
                    return;
                }
               
                // At least one resource must be chosen; an empty right list is never saved.
                if (listBox_right.Items.Count <= 0)
                {
                    MessageBox.Show("请选资源不能为空！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                StringBuilder sb = new StringBuilder();
                // Items "A" and "B" are joined as "A,B,", and the last comma is removed to give
                // "A,B". This is the same format that initForm splits on commas.
                foreach (string item in listBox_right.Items)
                {
                    sb.Append(item).Append(",");
                }
                sb.Remove(sb.Length - 1, 1);
                // The whole gid value is replaced, so the role ends up with exactly the resources
                // in the right list.
                string updatesql = "update raldeza_userroletest set gid='" + sb.ToString().Replace("'", "''") + "' where nt='" + combo_role.Text.Trim().Replace("'", "''") + "' and sysname='GHFX'";
                OracleUtils.ExecuteNonQuery(OracleUtils.ConnectionString, CommandType.Text, updatesql);
                MessageBox.Show("授权成功！", "结果", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("授权失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
