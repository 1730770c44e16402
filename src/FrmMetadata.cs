/*
 * Maintains rows of raldeza_metadata through a grid and a set of edit controls. The grid shows
 * every row ordered by MDID, and selecting a row copies its fields into the controls. The add,
 * edit and delete buttons write the controls back through parameterized SQL, then reload the grid.
 * Query and ShowTable are internal static, so another form reuses the same column list and
 * headers. Values builds one parameter set shared by insert and update, and LoadRecords reselects
 * the affected row after each write.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 元数据基本管理：数据集元数据记录（raldeza_metadata）的新增、修改、删除。
    /// </summary>
    public partial class FrmMetadata : Office2007Form
    {
        /// <summary>
        /// Column order matters: ShowTable pairs it index by index with Headers, and the handlers
        /// read cells by position (0 = MDID, 1 = name, 6 = produce date, 9 = remark).
        /// </summary>
        internal const string Columns = "MDID,DATASETNAME,DATATYPE,COORDSYS,DATASOURCE,PRODUCER,PRODUCEDATE,RECORDER,UPDATETIME,REMARK";
        internal static readonly string[] Headers = { "编号", "数据集名称", "数据类型", "坐标系", "数据来源", "生产单位", "生产日期", "录入人", "更新时间", "备注" };

        public FrmMetadata()
        {
            InitializeComponent();
            // Each .prj file in the Coordinate Systems folder under the startup directory becomes
            // a choice, named without its extension; if the folder is absent the list stays empty.
            string dir = Application.StartupPath + "\\Coordinate Systems";
            if (System.IO.Directory.Exists(dir))
                foreach (string prj in System.IO.Directory.GetFiles(dir, "*.prj"))
                    cmbCoordSys.Items.Add(System.IO.Path.GetFileNameWithoutExtension(prj));
            // -1 matches no MDID, so the loop in LoadRecords selects nothing.
            LoadRecords(-1);
        }

        /// <summary>
        /// 元数据表的记录，列标题为中文
        /// </summary>
        internal static DataTable Query(string where, params OracleParameter[] ps)
        {
            // The where text is appended right after the table name, so callers must start it with
            // a space, as in " order by MDID"; only the first table of the result is used.
            DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text,
                "select " + Columns + " from raldeza_metadata" + where, ps).Tables[0];
            return dt;
        }

        internal static void ShowTable(DataGridView grid, DataTable dt)
        {
            grid.DataSource = dt;
            // Headers are set by position and the loop stops at the shorter of the two, so any
            // extra column keeps its database name.
            for (int i = 0; i < grid.Columns.Count && i < Headers.Length; i++)
                grid.Columns[i].HeaderText = Headers[i];
        }

        /// <summary>
        /// 重新读取全部记录，并选中编号为 id 的一行
        /// </summary>
        private void LoadRecords(int id)
        {
            ShowTable(dgvMetadata, Query(" order by MDID"));
            // Every row whose MDID equals id is selected and made current on column 1; for -1 or
            // an absent ID the loop changes nothing.
            foreach (DataGridViewRow row in dgvMetadata.Rows)
                if (Convert.ToInt32(row.Cells[0].Value) == id)
                {
                    row.Selected = true;
                    dgvMetadata.CurrentCell = row.Cells[1];
                }
        }

        private void dgvMetadata_SelectionChanged(object sender, EventArgs e)
        {
            // With nothing selected the controls keep their previous text.
            if (dgvMetadata.SelectedRows.Count == 0) return;
            DataGridViewRow row = dgvMetadata.SelectedRows[0];
            txtName.Text = row.Cells[1].Value.ToString();
            cmbType.Text = row.Cells[2].Value.ToString();
            cmbCoordSys.Text = row.Cells[3].Value.ToString();
            txtSource.Text = row.Cells[4].Value.ToString();
            txtProducer.Text = row.Cells[5].Value.ToString();
            // The date is copied only when the cell holds a DateTime, so a null date leaves the
            // picker unchanged.
            if (row.Cells[6].Value is DateTime) dtProduce.Value = (DateTime)row.Cells[6].Value;
            txtRemark.Text = row.Cells[9].Value.ToString();
        }

        private OracleParameter[] Values()
        {
            // Names match the placeholders in the insert and update; recorder comes from
            // Utility.userName rather than a control, and the produce date drops its time part.
            return new[] {
                new OracleParameter("name", txtName.Text.Trim()), new OracleParameter("type", cmbType.Text.Trim()),
                new OracleParameter("coord", cmbCoordSys.Text.Trim()), new OracleParameter("src", txtSource.Text.Trim()),
                new OracleParameter("producer", txtProducer.Text.Trim()), new OracleParameter("pdate", dtProduce.Value.Date),
                new OracleParameter("recorder", Utility.userName), new OracleParameter("remark", txtRemark.Text.Trim()) };
        }

        private bool NameGiven()
        {
            // On an empty trimmed name this warns, focuses the box and returns false, and callers
            // stop.
            if (txtName.Text.Trim() != "") return true;
            MessageBox.Show("数据集名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtName.Focus();
            return false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!NameGiven()) return;
            try
            {
                // MDID is left for the database to fill and UPDATETIME uses sysdate. The new row
                // is then found as the largest MDID with that name: if rows 3 and 7 share it, 7 is
                // selected.
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "insert into raldeza_metadata(DATASETNAME,DATATYPE,COORDSYS,DATASOURCE,PRODUCER,PRODUCEDATE,RECORDER,UPDATETIME,REMARK) values(:name,:type,:coord,:src,:producer,:pdate,:recorder,sysdate,:remark)", Values());
                LoadRecords(Convert.ToInt32(OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "select max(MDID) from raldeza_metadata where DATASETNAME=:name", new OracleParameter("name", txtName.Text.Trim()))));
            }
            catch (Exception ex)
            {
                // A failure in either statement or the conversion ends here, without reloading the
                // grid.
                MessageBox.Show("保存失败:" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dgvMetadata.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择要修改的记录！", "提示");
                return;
            }
            if (!NameGiven()) return;
            int id = Convert.ToInt32(dgvMetadata.SelectedRows[0].Cells[0].Value);
            try
            {
                OracleParameter[] values = Values();
                // The update needs the same eight values plus :id, so they are copied into an
                // array one slot longer with id last.
                OracleParameter[] ps = new OracleParameter[values.Length + 1];
                values.CopyTo(ps, 0);
                ps[values.Length] = new OracleParameter("id", id);
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "update raldeza_metadata set DATASETNAME=:name,DATATYPE=:type,COORDSYS=:coord,DATASOURCE=:src,PRODUCER=:producer,PRODUCEDATE=:pdate,RECORDER=:recorder,UPDATETIME=sysdate,REMARK=:remark where MDID=:id", ps);
                LoadRecords(id);
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败:" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvMetadata.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择要删除的记录！", "提示");
                return;
            }
            DataGridViewRow row = dgvMetadata.SelectedRows[0];
            // Nothing is deleted unless the user answers OK.
            if (MessageBox.Show("确定删除“" + row.Cells[1].Value + "”的元数据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                "delete from raldeza_metadata where MDID=:id", new OracleParameter("id", Convert.ToInt32(row.Cells[0].Value)));
            LoadRecords(-1);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
