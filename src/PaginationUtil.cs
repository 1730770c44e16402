/*
 * Pages query results into a grid through one shared instance backed by static state. A caller
 * builds a SELECT with a GetQuerySql overload and its row count with the matching CountSql
 * overload, passes both to InitPagination, then calls FillDataGridView. Each fill wraps the query
 * so only rows _beginIndex to _beginIndex + _pagesize - 1 are fetched, hands them to the grid
 * delegate, updates the page label and shows or hides the navigation buttons. The button handlers
 * only move _beginIndex and refill, and ResetPagination returns to the first row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GeoScene.Data.Helper;
using System.Data.OleDb;
using System.Data;
using System.Globalization;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// All state is static, so every caller shares one query, one row count and one page position.
    /// </summary>
    class PaginationUtil
    {
        //总记录条数
        private static int _total = 0;
        //数据开始的索引
        private static int _beginIndex = 1;
        //每页显示的数据
        private static int _pagesize = 10;

        private static string _sql = "";

        /// <summary>
        /// The single instance; its button handlers are attached to the controls only when it is
        /// first created.
        /// </summary>
        private static PaginationUtil _singlePagination = null;
        private static string _queryInfo = "";
        private static string _layerName = "";
         
        /// <summary>
        /// Set only by the constructor, so the controls and grid delegate from the first
        /// InitPagination call stay in use for every later query.
        /// </summary>
        private static MainFrm.PageControlStuct _pageControl;
        private static MainFrm.DataGridViewDelegate _mInitDataGridViewX1; 

        //提供初始化具体SQL方法
        public static PaginationUtil InitPagination(string sql, int total, MainFrm.PageControlStuct pageControl, MainFrm.DataGridViewDelegate mInitDataGridViewX1,string queryInfo,string layerName)
        {
            // The first call creates the instance, which sets _pageControl, and only then attaches
            // the four click handlers. Later calls only replace the query, count, info text and
            // layer name, so handlers are never attached twice, and _beginIndex keeps its value
            // until ResetPagination is called.
            if (_singlePagination == null)
            {
                _singlePagination = new PaginationUtil(sql, total, pageControl, mInitDataGridViewX1, queryInfo, layerName);
                //环境变化初始化事件注册
                // 1.首页，每点击一次后重新查询数据库，并加载到表格中
                _pageControl.firstpage.Click += _singlePagination.FirstPageButtonClick;
                // 2.下页绑定
                _pageControl.nextpage.Click += _singlePagination.NextPageButtonClick;
                // 3.上页
                _pageControl.prepage.Click += _singlePagination.PrePageButtonClick;
                // 4.尾页
                _pageControl.lastpage.Click += _singlePagination.LastPageButtonClick;
                return _singlePagination;
            }
            else
            {
                _queryInfo = queryInfo;
                _layerName = layerName;
                _sql = sql;
                _total = total;
                
                return _singlePagination;
            }
        }

        private PaginationUtil(string sql, int total, MainFrm.PageControlStuct pageControl, MainFrm.DataGridViewDelegate mInitDataGridViewX1, string queryInfo, string layerName)
        {
            _pageControl = pageControl;
            _mInitDataGridViewX1 = mInitDataGridViewX1;
            _queryInfo = queryInfo;
            _layerName = layerName;
            //环境变化赋值
            _sql = sql;
            _total = total;
        }

        //3.封装通过页码索引查询并计算总页数
        public void FillDataGridView()
        {
            //分页查询SQL
            string pageSql = PageQuerySql(_sql, _beginIndex, _pagesize);
            //计算总页数
            ComputePageInfo(_beginIndex, _pagesize, _total);
            //通过OledbHelper进行查询和绑定数据到DataGridView表格上
            DataTable queryResult = OledbHelper.QueryTable(pageSql);
            // The grid delegate receives the page's table together with the query info and layer
            // name; the last argument is always true here.
            _mInitDataGridViewX1(queryResult,_queryInfo,_layerName,true);
            //控制按钮分页显示
            _pageControl.nextpage.Visible = !(_beginIndex + _pagesize - 1 >= _total);
            // Next and last hide once the page end reaches the total: begin 21 with page size 10
            // and total 25 gives 30 ≥ 25, so both hide.
            _pageControl.lastpage.Visible = !(_beginIndex + _pagesize - 1 >= _total);
            // First and previous show only when the page starts past row 1.
            _pageControl.firstpage.Visible = _beginIndex > 1;
            _pageControl.prepage.Visible = _beginIndex > 1;
        }

        //4.局部方法：封装SQL查询
        private static string PageQuerySql(string sql, int begin, int pageSize)
        {
            // Rows are numbered from 1 by rownum inside the wrapped query, and the bounds are
            // inclusive, so begin 11 with size 10 selects rows 11 to 20.
            int end = begin + pageSize - 1;
            string pageSql = "select * from (select rownum 序号,A.* from (" + sql + ") A) B where 序号 between " + begin + " and " + end;
            return pageSql;
        }

        //计算总页数
        private void ComputePageInfo(int begin, int pagesize, int total)
        {
            // This uses integer division: a total of 25 gives 24 / 10 + 1 = 3 pages, and a total
            // of 0 gives 1 because -1 / 10 truncates to 0. The current page is begin / pagesize +
            // 1, so begin 11 shows page 2.
            int pageCount = (total - 1) / pagesize + 1;
            int bx = begin / pagesize + 1;
            _pageControl.pageinfo.Text = "每页" + pagesize + "条，" + bx + "/" + pageCount + "页";
        }


        //重置
        public static void ResetPagination()
        {
            // Clears the count and returns to row 1; the query, controls and delegate stay as they
            // were set.
            _total = 0;
            _beginIndex = 1;
            
        }


        //页面逻辑
        //5.首页
        private void FirstPageButtonClick(object sender, EventArgs e)
        {
            _beginIndex = 1;
            FillDataGridView();
        }

        //6. 下页
        private void NextPageButtonClick(object sender, EventArgs e)
        {
            // Moves forward one page; FillDataGridView hides this button once the last row is on
            // screen.
            _beginIndex += _pagesize;
            FillDataGridView();
        }

        //7. 上页
        private void PrePageButtonClick(object sender, EventArgs e)
        {
            // Moves back one page; FillDataGridView hides this button while the first row is on
            // screen.
            _beginIndex -= _pagesize;
            FillDataGridView();
        }
        //8.尾页
        private void LastPageButtonClick(object sender, EventArgs e)
        {
            while (_beginIndex < _total - _pagesize + 1) _beginIndex += _pagesize;
            // The loop above steps in whole pages until the page holds the last row: with a total
            // of 25 the begin index goes 1, 11, 21 and stops at 21, since 21 ≥ 16.
            FillDataGridView();

        }

        //转义SQL字符串中的单引号
        private static string EscapeSqlValue(string value)
        {
            // Doubles single quotes so a value can sit inside a quoted literal, so a'b ends up as
            // 'a''b' once wrapped; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        //数值原样写入，其他输入按字符串常量写入
        private static string ToSqlLiteral(string value)
        {
            double number;
            // Text that parses as an invariant-culture number goes in unquoted, so 3.5 stays 3.5;
            // anything else, null included, becomes a quoted string literal.
            if (value != null && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return value;
            }
            return "'" + EscapeSqlValue(value) + "'";
        }

        /// <summary>
        /// 简单查询SQL语句
        /// </summary>
        /// <param name="filedObject">字段名称</param>
        /// <param name="filedValue">输入值</param>
        public static string GetQuerySql(GSOGlobeControl mGlobeControl,string layerName, string filedObject, string filedValue)
        {
            string sql = "";
            // With no field chosen the query returns the whole layer; otherwise it matches rows
            // whose field contains the value anywhere in it.
            if (filedObject == "")
            {
                //管线固定属性 
                sql = "select " + GetpipeLineFields.GetFields(layerName,mGlobeControl) + " from " + layerName;
            }
            else
            {
                sql = "select ";
                //管线固定属性
                sql += GetpipeLineFields.GetFields(layerName, mGlobeControl) + " from " + layerName + " where " + filedObject + " like '%" + EscapeSqlValue(filedValue) + "%'";
            }

            return sql;
            
        }

        //模糊查询SQL语句，区间查询
        public static string GetQuerySql(GSOGlobeControl mGlobeControl,string layerName, string filedObject,string mathT, string leftFiledValue,string rightFiledValue)
        {
            string sql = "";
            // The operator text 区间 means an open range, with the field above the left value and
            // below the right value. Any other mathT is placed between the field and the right
            // value as the operator itself, and the left value is then not used.
            if (mathT == "区间")
            {
                sql = "select " + GetpipeLineFields.GetFields(layerName, mGlobeControl) + " from " + layerName + " where " + filedObject + ">" + ToSqlLiteral(leftFiledValue) + "and " + filedObject + "<" + ToSqlLiteral(rightFiledValue);
            }
            else
            {
                sql = "select " + GetpipeLineFields.GetFields(layerName, mGlobeControl) + " from " + layerName + " where " + filedObject + mathT + ToSqlLiteral(rightFiledValue);
            }
            return sql;
        }

        //模糊查询SQL语句，有限枚举查询
        public static string GetQuerySql(GSOGlobeControl mGlobeControl,string layerName, string filedObject, List<string> filedValueList)
        {
            // The where clause starts with the always-false 1>2 so that each value can be appended
            // as an or-term. An empty list therefore matches no rows, and the value 无 stands for a
            // null field.
            string sql = "select " + GetpipeLineFields.GetFields(layerName, mGlobeControl) + " from " + layerName + " where 1>2 ";
            foreach (string s in filedValueList)
            {
                if (s == "无")
                {
                    sql = sql + " or " + filedObject + " is null";
                }
                else
                {
                    sql = sql + " or " + filedObject + " = '" + EscapeSqlValue(s) + "'";
                }
            }

            return sql;
        }







        /// <summary>
        /// 组合条件查询
        /// </summary>
        /// <param name="mGlobeControl"></param>
        /// <param name="layerName"></param>
        /// <param name="whereSql"></param>
        public static string GetQuerySql(GSOGlobeControl mGlobeControl, string layerName, string whereSql)
        {
            // whereSql is inserted as given after where, so the caller supplies the complete
            // condition.
            string sql = "";

            //管线固定属性 
            sql = "select " + GetpipeLineFields.GetFields(layerName, mGlobeControl) + " from " + layerName + " where " + whereSql;
            return sql;
        }

        //模糊查询计算总条数
        public static int CountSql(string layerName, string filedObject, string filedValue)
        {
            string sql = "";
            if (filedObject == "")
            {
                sql = "select count(1) from " + layerName;
            }
            else
            {
                sql = "select count(1) from " + layerName + " where " + filedObject + " like '%" + EscapeSqlValue(filedValue) + "%'";
            }
            // The count is read from the first column of the first returned row and parsed as an
            // int.
            DataTable dt = OledbHelper.QueryTable(sql);
            int x = Int32.Parse(dt.Rows[0].ItemArray[0].ToString());
            return x;
        }

        public static int CountSql(string layerName, string filedObject, string mathT, string leftFiledValue, string rightFiledValue)
        {
            string sql = "";
            if (mathT == "区间")
            {
                // Builds the same where clause as the matching GetQuerySql overload, so the count
                // agrees with the rows being paged.
                sql = "select count(1) from " + layerName + " where " + filedObject + ">" + ToSqlLiteral(leftFiledValue) + "and " + filedObject + "<" + ToSqlLiteral(rightFiledValue);
            }
            else
            {
                sql = "select count(1) from " + layerName + " where " + filedObject + mathT + ToSqlLiteral(rightFiledValue);
            }
            DataTable dt = OledbHelper.QueryTable(sql);
            int x = Int32.Parse(dt.Rows[0].ItemArray[0].ToString());
            return x;
        }

        public static int CountSql(string layerName, string filedObject, List<string> filedValueList)
        {
            // Uses the same always-false seed and or-terms as the enumeration query, so an empty
            // list counts 0.
            string sql = "select count(1) from " + layerName + " where  1>2 ";
            foreach (string s in filedValueList)
            {
                //如果为空
                if (s == "无")
                {
                    sql = sql + " or " + filedObject + " is null";
                }
                else
                {
                    sql = sql + " or " + filedObject + " = '" + EscapeSqlValue(s) + "'";
                }
            }

            //Sql语句查询
            DataTable dt = OledbHelper.QueryTable(sql);

            int x = Int32.Parse(dt.Rows[0].ItemArray[0].ToString());

            return x;
        }

        /// <summary>
        /// 组合查询
        /// </summary>
        /// <param name="layerName"></param>
        /// <param name="whereSql"></param>
        public static int CountSql(string layerName, string whereSql)
        {
            // Pairs with the combined-condition GetQuerySql and takes the same whereSql, so both
            // see identical rows.
            string sql = "select count(1) from " + layerName + " where " + whereSql;
            DataTable dt = OledbHelper.QueryTable(sql);
            int x = Int32.Parse(dt.Rows[0].ItemArray[0].ToString());
            return x;
        }
    }
}
