/*
 * Dialog that collects pit parameters and hands them back through three public fields after OK.
 * The three-argument constructor serves digging along a line, with a choice between depth and
 * pit-bottom elevation plus a width. The parameterless one reuses it with the default depth and
 * hides the mode and width controls.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 开挖设置：沿线开挖的开挖深度或坑底高程及沿线开挖宽度；无参构造为多边形开挖，只问开挖深度。
    /// MainFrm 在确定后用这些值建 GSOGeoPit。
    /// </summary>
    public partial class FrmDigPitSetting : Office2007Form
    {
        public double m_dDigPitValue;
        public bool m_bDigPitByDepth = true;
        public double m_dDigPitWidthAlongLine;

        private const double defaultDepth = 3;

        /// <summary>
        /// 多边形开挖：只有开挖深度
        /// </summary>
        public FrmDigPitSetting() : this(defaultDepth, true, 0)
        {
            Text = "多边形开挖";
            rb_depth.Visible = rb_bottom.Visible = false;
            labelX2.Visible = num_width.Visible = false;
        }

        /// <summary>
        /// 沿线开挖
        /// </summary>
        /// <param name="value">开挖深度或坑底高程</param>
        /// <param name="byDepth">true：value 为深度</param>
        /// <param name="widthAlongLine">沿线开挖宽度</param>
        public FrmDigPitSetting(double value, bool byDepth, double widthAlongLine)
        {
            InitializeComponent();
            // Changing rb_depth fires rb_depth_CheckedChanged, which resets the lower limit before
            // the values below are clamped, so a negative bottom elevation survives.
            rb_depth.Checked = byDepth;
            rb_bottom.Checked = !byDepth;
            num_value.Value = inRange(num_value, value);
            num_width.Value = inRange(num_width, widthAlongLine);
        }

        /// <summary>
        /// 深度须大于0，坑底高程可正可负
        /// </summary>
        private void rb_depth_CheckedChanged(object sender, EventArgs e)
        {
            labelX1.Text = rb_depth.Checked ? "开挖深度(米)" : "坑底高程(米)";
            // Switching back to depth pulls any value below 0.1, such as a negative elevation, up
            // to 0.1.
            num_value.Minimum = rb_depth.Checked ? 0.1m : -10000m;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            m_dDigPitValue = (double)num_value.Value;
            m_bDigPitByDepth = rb_depth.Checked;
            m_dDigPitWidthAlongLine = (double)num_width.Value;
            DialogResult = DialogResult.OK;
        }

        private static decimal inRange(NumericUpDown box, double value)
        {
            // Clamps to the box's limits; e.g. the width 0 passed by the parameterless constructor
            // becomes num_width.Minimum.
            return Math.Max(box.Minimum, Math.Min(box.Maximum, (decimal)value));
        }
    }
}
