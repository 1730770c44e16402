/*
 * Pages an in-memory list of features into a grid, ten rows at a time, through one shared
 * instance. All state is static. InitPagination creates the instance on the first call and hooks
 * the four page buttons once. Later calls only swap in the new query data. ResetPagination must
 * run before a new result set so the page start returns to 1. FillDataGridView then builds the
 * current page's table, updates the page label, hands the table to the delegate and shows or hides
 * the buttons.
 */
using System;
using System.Data;
using GeoScene.Data;

namespace Zallavo
{
    class PaginationFeaturesUtil
    {
        /// <summary>
        /// These are taken only from the first InitPagination call; the page control and delegate
        /// passed in later calls are ignored.
        /// </summary>
        private static MainFrm.PageControlStuct _pageControl;
        private static MainFrm.DataGridViewDelegate _mInitDataGridViewX1;

        private static int _total = 0;
        /// <summary>
        /// This is the 1-based index of the first row on the current page. It moves in steps of
        /// _pagesize, giving 1, 11, 21 and so on.
        /// </summary>
        private static int _beginIndex = 1;
        private static int _pagesize = 10;
        private static GSOFeatures _features;
        private static string[] _fields;
        private static PaginationFeaturesUtil _singlePagination = null;

        private static string _queryInfo = "";
        private static string _layerName = "";


        public static PaginationFeaturesUtil InitPagination(int total, MainFrm.PageControlStuct pageControl,
            MainFrm.DataGridViewDelegate mInitDataGridViewX1, string queryInfo, string layerName, GSOFeatures features, string[] fields)
        {
            // The click handlers are attached only here, so repeated calls never add a second
            // handler per button.
            if (_singlePagination == null)
            {
                _singlePagination = new PaginationFeaturesUtil(total, pageControl, mInitDataGridViewX1, queryInfo, layerName, features, fields);

                _pageControl.firstpage.Click += new EventHandler(_singlePagination.FirstPageButtonClick);
                _pageControl.nextpage.Click += new EventHandler(_singlePagination.NextPageButtonClick);
                _pageControl.prepage.Click += new EventHandler(_singlePagination.PrePageButtonClick);
                _pageControl.lastpage.Click += new EventHandler(_singlePagination.LastPageButtonClick);

                return _singlePagination;

            }
            else
            {
                // The page position is not touched here, so callers rely on ResetPagination to
                // start at page 1.
                _queryInfo = queryInfo;
                _layerName = layerName;
                _features = features;
                _fields = fields;
                _total = total;
                return _singlePagination;

            }
        }

        private PaginationFeaturesUtil(int total, MainFrm.PageControlStuct pageControl,
            MainFrm.DataGridViewDelegate mInitDataGridViewX1, string queryInfo, string layerName, GSOFeatures features, string[] fields)
        {
            _pageControl = pageControl;
            _mInitDataGridViewX1 = mInitDataGridViewX1;
            _queryInfo = queryInfo;
            _layerName = layerName;
            _total = total;
            _features = features;
            _fields = fields;
        }

        public void FillDataGridView()
        {
            DataTable dt = ConvertGsoFeatures2DataTable(_features, _fields, _beginIndex, _pagesize);

            //增加更新页码信息，
            ComputePageInfo(_beginIndex, _pagesize, _total);

            _mInitDataGridViewX1(dt, _queryInfo, _layerName, true);

            //增加更新页眉，页脚信息
            _pageControl.nextpage.Visible = ((_beginIndex + _pagesize - 1) < _total);
            _pageControl.lastpage.Visible = ((_beginIndex + _pagesize - 1) < _total);
            // First and Previous show on every page after the first; since begin steps by the page
            // size from 1, Previous never goes below 1.
            _pageControl.firstpage.Visible = (_beginIndex > 1);
            _pageControl.prepage.Visible = (_beginIndex > 1);
        }

        //计算总页数，当前页
        private void ComputePageInfo(int begin, int pagesize, int total)
        {
            // Integer division gives the page count: total 25 gives 24/10+1 = 3. Total 0 gives
            // -1/10+1 = 1, because C# truncates toward zero.
            int totalpages = (total - 1) / pagesize + 1;
            // With begin at 1, 11 or 21 and a page size of 10, this gives pages 1, 2 and 3.
            int currpage = (begin / pagesize) + 1;
            _pageControl.pageinfo.Text = "每页" + pagesize + "条，" + currpage + "/" + totalpages + "页";
        }

        public static DataTable ConvertGsoFeatures2DataTable(GSOFeatures features, string[] field, int begin, int pagesize)
        {
            // With no features or no field names the result is null, not an empty table.
            if (features == null || features.Length == 0 || field.Length == 0) return null;

            DataTable dt = new DataTable();

            foreach (string f in field)
            {
                // Every column is typed as string, since each value is read with GetFieldAsString.
                dt.Columns.Add(f, System.Type.GetType("System.String"));
            }

            // This converts the 1-based begin to a 0-based index. For example, begin 21 with 25
            // features reads indices 20 to 24, which is five rows.
            int start = Math.Max(begin - 1, 0);
            for (int i = start; i < features.Length && i < start + pagesize; i++)
            {
                GSOFeature feature = features[i];

                string[] mfield = new string[field.Length];

                for (int n = 0; n < field.Length; n++)
                {
                    string value = feature.GetFieldAsString(field[n]);
                    mfield[n] = value;
                }

                // The row values follow the order of the field array, which is the same order as
                // the columns.
                dt.Rows.Add(mfield);
            }

            return dt;
        }

        //加载新要素查询列表前，重置配置
        public static void ResetPagination()
        {
            _total = 0;
            _beginIndex = 1;
        }

        private void FirstPageButtonClick(object sender, EventArgs e)
        {
            _beginIndex = 1;
            FillDataGridView();
        }

        private void NextPageButtonClick(object sender, EventArgs e)
        {
            _beginIndex += _pagesize;
            FillDataGridView();
        }

        private void PrePageButtonClick(object sender, EventArgs e)
        {
            _beginIndex -= _pagesize;
            FillDataGridView();
        }

        private void LastPageButtonClick(object sender, EventArgs e)
        {
            // This steps forward a page at a time until begin reaches total - pagesize + 1. For
            // total 25 the threshold is 16, so begin goes 1, 11, 21. For total 20 it stops at 11,
            // showing rows 11 to 20.
            while (_beginIndex < _total - _pagesize + 1)
                _beginIndex += _pagesize;
            FillDataGridView();
        }


    }
}
