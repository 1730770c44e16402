/*
 * Maps a pair of pipe-layer names to a spacing value by keyword matching. CalculateDistance puts
 * the first name, then the second, into one of six groups (water supply, sewage or rain, heat,
 * gas, communications, power) and reads the value for that pair from nested if/else chains.
 * Matching is by substring, so any name that merely contains a keyword counts. The static shLayer
 * field holds one layer shared across the program and starts as null.
 */
using System;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Display;
using GeoScene.Globe;
using GeoScene.Visualize;
namespace Zallavo
{
    /// <summary>
    /// Holds no instance state: both members are static, so callers use the class name and every
    /// caller sees the same shLayer value, which must be checked for null before use.
    /// </summary>
    class ClassYJSHModel
    {
        /// <summary>
        /// 安全距离计算
        /// </summary>
        /// <param name="shLayerName"></param>
        /// <param name="pipeLineName"></param>
        /// <returns></returns>
        public static double CalculateDistance(string shLayerName, string pipeLineName)
        {
            // 1.0 is the fallback when either name matches no group: a first name with no keyword,
            // or a water-supply layer against a pipe name with none of the listed keywords, both
            // return 1.0. A null shLayerName throws at the first Contains call; a null
            // pipeLineName throws only once the first name has matched a group.
            double distance = 1.0;

            // Groups are tried in order and the first match wins, so a first name holding both the
            // water-supply and sewage keywords is treated as water supply. The table is symmetric:
            // swapping the two arguments gives the same value whenever both names fall in a group,
            // e.g. water supply with sewage is 0.4 either way.
            if (shLayerName.Contains("给水"))
            {
                if (pipeLineName.Contains("给水"))
                {
                    distance = 0.15;
                }
                else if (pipeLineName.Contains("污水") || pipeLineName.Contains("雨水"))
                {
                    distance = 0.4;
                }
                else if (pipeLineName.Contains("热力"))
                {
                    distance = 0.15;
                }
                else if (pipeLineName.Contains("燃气") || pipeLineName.Contains("天然气"))
                {
                    distance = 0.15;
                }
                else if (pipeLineName.Contains("电信") || pipeLineName.Contains("电通") || pipeLineName.Contains("联通") || pipeLineName.Contains("移动") || pipeLineName.Contains("网通") || pipeLineName.Contains("共通") || pipeLineName.Contains("电视"))
                {
                    // In the water-supply row only communications gives 0.5; sewage or rain gives
                    // 0.4 and every other group 0.15.
                    distance = 0.5;
                }
                else if (pipeLineName.Contains("电力") || pipeLineName.Contains("供电") || pipeLineName.Contains("路灯"))
                {
                    distance = 0.15;
                }
            }
            else if (shLayerName.Contains("污水") || shLayerName.Contains("雨水"))
            {
                if (pipeLineName.Contains("给水"))
                {
                    distance = 0.4;
                }
                else if (pipeLineName.Contains("污水") || pipeLineName.Contains("雨水"))
                {
                    distance = 0.15;
                }
                else if (pipeLineName.Contains("热力"))
                {
                    distance = 0.15;
                }
                else if (pipeLineName.Contains("燃气") || pipeLineName.Contains("天然气"))
                {
                    distance = 0.15;
                }
                else if (pipeLineName.Contains("电信") || pipeLineName.Contains("电通") || pipeLineName.Contains("联通") || pipeLineName.Contains("移动") || pipeLineName.Contains("网通") || pipeLineName.Contains("共通") || pipeLineName.Contains("电视"))
                {
                    // In the sewage or rain row only communications and power give 0.5; water
                    // supply gives 0.4 and the rest 0.15.
                    distance = 0.5;
                }
                else if (pipeLineName.Contains("电力") || pipeLineName.Contains("供电") || pipeLineName.Contains("路灯"))
                {
                    distance = 0.5;
                }
            }
            else if (shLayerName.Contains("热力"))
            {
                if (pipeLineName.Contains("给水"))
                {
                    distance = 0.15;
                }
                else if (pipeLineName.Contains("污水") || pipeLineName.Contains("雨水"))
                {
                    distance = 0.15;
                }
                else if (pipeLineName.Contains("热力"))
                {
                    distance = 0.15;
                }
                else if (pipeLineName.Contains("燃气") || pipeLineName.Contains("天然气"))
                {
                    distance = 0.15;
                }
                else if (pipeLineName.Contains("电信") || pipeLineName.Contains("电通") || pipeLineName.Contains("联通") || pipeLineName.Contains("移动") || pipeLineName.Contains("网通") || pipeLineName.Contains("共通") || pipeLineName.Contains("电视"))
                {
                    distance = 0.15;
                }
                else if (pipeLineName.Contains("电力") || pipeLineName.Contains("供电") || pipeLineName.Contains("路灯"))
                {
                    // Heat is 0.15 against every group but power, which gives 0.5.
                    distance = 0.5;
                }
            }
            else if (shLayerName.Contains("燃气") || shLayerName.Contains("天然气"))
            {
                if (pipeLineName.Contains("给水"))
                {
                    distance = 0.15;
                }
                else if (pipeLineName.Contains("污水") || pipeLineName.Contains("雨水"))
                {
                    distance = 0.15;
                }
                else if (pipeLineName.Contains("热力"))
                {
                    distance = 0.15;
                }
                else if (pipeLineName.Contains("燃气") || pipeLineName.Contains("天然气"))
                {
                    distance = 0.15;
                }
                else if (pipeLineName.Contains("电信") || pipeLineName.Contains("电通") || pipeLineName.Contains("联通") || pipeLineName.Contains("移动") || pipeLineName.Contains("网通") || pipeLineName.Contains("共通") || pipeLineName.Contains("电视"))
                {
                    distance = 0.5;
                }
                else if (pipeLineName.Contains("电力") || pipeLineName.Contains("供电") || pipeLineName.Contains("路灯"))
                {
                    distance = 0.5;
                }
            }
            else if (shLayerName.Contains("电信") || shLayerName.Contains("电通") || shLayerName.Contains("联通") || shLayerName.Contains("移动") || shLayerName.Contains("网通") || shLayerName.Contains("共通") || shLayerName.Contains("电视"))
            {
                if (pipeLineName.Contains("给水"))
                {
                    distance = 0.5;
                }
                else if (pipeLineName.Contains("污水") || pipeLineName.Contains("雨水"))
                {
                    distance = 0.5;
                }
                else if (pipeLineName.Contains("热力"))
                {
                    distance = 0.15;
                }
                else if (pipeLineName.Contains("燃气") || pipeLineName.Contains("天然气"))
                {
                    distance = 0.5;
                }
                else if (pipeLineName.Contains("电信") || pipeLineName.Contains("电通") || pipeLineName.Contains("联通") || pipeLineName.Contains("移动") || pipeLineName.Contains("网通") || pipeLineName.Contains("共通") || pipeLineName.Contains("电视"))
                {
                    // 0.25 appears only here, for communications against communications.
                    distance = 0.25;
                }
                else if (pipeLineName.Contains("电力") || pipeLineName.Contains("供电") || pipeLineName.Contains("路灯"))
                {
                    distance = 0.5;
                }
            }
            else if (shLayerName.Contains("电力") || shLayerName.Contains("供电"))
            {
                // Unlike the pipe-side power test, the layer-side test has no street-lighting
                // keyword, so a first name with only that keyword matches no group and falls
                // through to 1.0.
                if (pipeLineName.Contains("给水"))
                {
                    // Power against water supply is the only 0.15 in the power row; every other
                    // matched pipe gives 0.5.
                    distance = 0.15;
                }
                else if (pipeLineName.Contains("污水") || pipeLineName.Contains("雨水"))
                {
                    distance = 0.5;
                }
                else if (pipeLineName.Contains("热力"))
                {
                    distance = 0.5;
                }
                else if (pipeLineName.Contains("燃气") || pipeLineName.Contains("天然气"))
                {
                    distance = 0.5;
                }
                else if (pipeLineName.Contains("电信") || pipeLineName.Contains("电通") || pipeLineName.Contains("联通") || pipeLineName.Contains("移动") || pipeLineName.Contains("网通") || pipeLineName.Contains("共通") || pipeLineName.Contains("电视"))
                {
                    distance = 0.5;
                }
                else if (pipeLineName.Contains("电力") || pipeLineName.Contains("供电") || pipeLineName.Contains("路灯"))
                {
                    distance = 0.5;
                }
            }

            // Either the value of the matched pair or the 1.0 set at the start when nothing
            // matched.
            return distance;
        }
        /// <summary>
        /// 全局变量保存当前选中的测试图层
        /// </summary>
        public static GSOLayer shLayer = null;
    }

}
