/*
 * Computes follower motion for a cam step. GetPoints samples the step at a set angle spacing and
 * scales Law's normalized displacement into lift. Law returns position, velocity and acceleration,
 * either in closed form or from the laws table. For table laws, Half integrates the first-half
 * acceleration segments and the second half is mirrored.
 */
using System;
using System.Collections.Generic;

namespace Interop.Office.Core
{
    /// <summary>
    /// 从动件运动规律: 按精度在阶段内取点, 计算位移 (及速度、加速度)
    /// </summary>
    public class TLMethod
    {
        /// <summary>
        /// 加速度段的种类: 常值、零、正弦上升 (1/4 波)、余弦下降 (1/4 波)、正弦半波
        /// </summary>
        private const int Const = 0, Zero = 1, Rise = 2, Fall = 3, HalfSine = 4;

        /// <summary>
        /// 等速段组合规律中加速 (减速) 段各占的行程比例
        /// </summary>
        private const double Blend = 0.25;

        /// <summary>
        /// 各规律前半行程的加速度段 {种类, 宽度} (宽度之和为 1/2), 后半行程与之反对称
        /// </summary>
        private static readonly Dictionary<string, double[,]> laws = new Dictionary<string, double[,]>
        {
            { "等加速（抛物线）", new double[,] { { Const, 0.5 } } },
            { "余弦加速度（简谐）", new double[,] { { Fall, 0.5 } } },
            { "正弦加速度（摆线）", new double[,] { { HalfSine, 0.5 } } },
            { "抛物线-直线-抛物线", new double[,] { { Const, Blend }, { Zero, 0.5 - Blend } } },
            { "简谐-直线-简谐", new double[,] { { Fall, Blend }, { Zero, 0.5 - Blend } } },
            { "摆线-直线-摆线", new double[,] { { HalfSine, Blend }, { Zero, 0.5 - Blend } } },
            { "摆线-抛物线-摆线（改进梯形加速度）", new double[,] { { Rise, 0.125 }, { Const, 0.25 }, { Fall, 0.125 } } },
            { "改进正弦加速度", new double[,] { { Rise, 0.125 }, { Fall, 0.375 } } }
        };

        /// <summary>
        /// 计算阶段的点 (写入 step.P): precision 为取点间隔 (°); isSwing 为摆动从动件, 升程 (摆角) 以弧度给出。
        /// 停止阶段为起止两点 (绝对角度), 运动阶段至少三点 (相对起始角)
        /// </summary>
        public void GetPoints(OneStep step, string precision, bool isSwing)
        {
            double k = isSwing ? Math.PI / 180.0 : 1.0;
            if (step.bLine_Stop)
            {
                step.P = new double[,] { { step.dStartAngle, step.dHStart * k }, { step.dEndAngle, step.dHEnd * k } };
                return;
            }
            double span = step.dAngles;
            // At least two intervals, so a motion step has three or more rows: 120° at precision
            // "1" gives 121 rows, while 1° at precision "5" gives ceil(0.2) = 1, which is raised
            // to 2.
            int n = Math.Max(2, (int)Math.Ceiling(span / Convert.ToDouble(precision)));
            step.P = new double[n + 1, 2];
            for (int i = 0; i <= n; i++)
            {
                double t = (double)i / n;
                step.P[i, 0] = t * span;
                // Interpolating from start lift to end lift serves rises and returns alike.
                step.P[i, 1] = (step.dHStart + (step.dHEnd - step.dHStart) * Law(step.LineName, t)[0]) * k;
            }
        }

        /// <summary>
        /// 归一化的运动规律: t 为阶段内转角比例 (0~1), 返回 { 位移, 速度, 加速度 } (行程为 1, 对 t 求导)
        /// </summary>
        public static double[] Law(string name, double t)
        {
            switch (name)
            {
                case "停止":
                    return new double[] { 0, 0, 0 };
                case "等速（直线）":
                    return new double[] { t, 1, 0 };
                case "3-4-5次多项式":
                    return new double[] { t * t * t * (10 - 15 * t + 6 * t * t), 30 * t * t * (1 - t) * (1 - t), 60 * t * (1 - t) * (1 - 2 * t) };
                case "4-5-6-7次多项式":
                    return new double[] { t * t * t * t * (35 - 84 * t + 70 * t * t - 20 * t * t * t), 140 * Math.Pow(t * (1 - t), 3), 420 * Math.Pow(t * (1 - t), 2) * (1 - 2 * t) };
            }
            double[,] segs = laws[name];
            // Scales the curve so displacement at mid-stroke is exactly 0.5. For the parabolic law
            // Half gives 0.125 at 0.5, so amp = 4, with peak acceleration 4 and peak velocity 2.
            double amp = 0.5 / Half(segs, 0.5)[0];
            if (t <= 0.5)
            {
                double[] h = Half(segs, t);
                return new double[] { amp * h[0], amp * h[1], amp * h[2] };
            }
            // The second half mirrors the first: displacement is 1 minus the mirrored value,
            // velocity is the same and acceleration is negated. For the parabolic law at t = 0.75
            // this gives 1 − 4·0.03125 = 0.875.
            double[] m = Half(segs, 1 - t);
            return new double[] { 1 - amp * m[0], amp * m[1], -amp * m[2] };
        }

        /// <summary>
        /// 前半行程 (t ≤ 1/2) 按单位峰值加速度逐段积分, 返回 { 位移, 速度, 加速度 }
        /// </summary>
        private static double[] Half(double[,] segs, double t)
        {
            double s = 0, v = 0, t0 = 0;
            int last = segs.GetLength(0) - 1;
            for (int i = 0; ; i++)
            {
                int kind = (int)segs[i, 0];
                double w = segs[i, 1];
                // Only the part of this segment up to t is integrated; segments that lie before t
                // are taken at full width.
                double u = Math.Min(t - t0, w);
                // Half-sine segments span half a wave over their width, and rise and fall segments
                // a quarter wave, so each peaks at 1.
                double k = kind == HalfSine ? Math.PI / w : Math.PI / (2 * w);
                double a, dv, ds;
                switch (kind)
                {
                    case Const: a = 1; dv = u; ds = u * u / 2; break;
                    case Zero: a = 0; dv = 0; ds = 0; break;
                    case Fall: a = Math.Cos(k * u); dv = Math.Sin(k * u) / k; ds = (1 - Math.Cos(k * u)) / (k * k); break;
                    default: a = Math.Sin(k * u); dv = (1 - Math.Cos(k * u)) / k; ds = (u - Math.Sin(k * u) / k) / k; break;
                }
                // Adds the velocity carried from earlier segments over u, plus this segment's own
                // integral, so a Zero segment moves at constant speed.
                s += v * u + ds;
                v += dv;
                // Returns in the segment that holds t, or at the last one.
                if (t - t0 <= w || i == last)
                    return new double[] { s, v, a };
                t0 += w;
            }
        }
    }
}
