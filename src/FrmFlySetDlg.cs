/*
 * Three numeric boxes are exposed as double properties for the caller to read and preset. Each
 * setter clamps the value into its box's range, and the dialog closes through the buttons'
 * DialogResult.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 自定义飞行设置：沿线飞行的离线高度、飞行速度和转弯速度（MainFrm 在确定后交给 FlyEyeAlongWithLine）。
    /// </summary>
    public partial class FrmFlySetDlg : Office2007Form
    {
        public FrmFlySetDlg()
        {
            InitializeComponent();
        }

        public double dFlyAboveLine
        {
            get { return (double)num_above.Value; }
            set { num_above.Value = inRange(num_above, value); }
        }

        public double dFlyAloneLineSpeed
        {
            get { return (double)num_speed.Value; }
            set { num_speed.Value = inRange(num_speed, value); }
        }

        public double dFlyAloneLineRotateSpeed
        {
            get { return (double)num_rotate.Value; }
            set { num_rotate.Value = inRange(num_rotate, value); }
        }

        /// <summary>
        /// NumericUpDown.Value throws outside Minimum..Maximum, so the value is clamped first;
        /// 20000 becomes 10000. A NaN or a double beyond decimal's range still fails in the cast.
        /// </summary>
        private static decimal inRange(NumericUpDown box, double value)
        {
            return Math.Max(box.Minimum, Math.Min(box.Maximum, (decimal)value));
        }
    }
}
