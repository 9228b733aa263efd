/*
 * Plots displacement, velocity and acceleration against cam angle. The constructor walks the step
 * chain from the given step and turns each computed step's points into rows of angle and three
 * values. OnPaint draws each value in its own third of the window, scaled to its own range.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Interop.Office.Core
{
    /// <summary>
    /// 运动曲线: 按各阶段的点画出位移、速度、加速度曲线 (速度、加速度为对凸轮转角 (弧度) 的导数)
    /// </summary>
    public class tulun_line2 : Form
    {
        /// <summary>
        /// 曲线上的点: { 转角 (°), 位移, 速度, 加速度 }
        /// </summary>
        public readonly List<double[]> Curves = new List<double[]>();

        private readonly bool isSwing;

        public tulun_line2(OneStep firstStep, bool isSwing)
        {
            this.isSwing = isSwing;
            Text = "运动曲线";
            ClientSize = new Size(640, 560);
            BackColor = Color.White;
            StartPosition = FormStartPosition.CenterParent;
            DoubleBuffered = true;
            ResizeRedraw = true;
            // 摆动时点的升程为弧度, 显示为角度
            double k = isSwing ? Math.PI / 180.0 : 1.0;
            for (OneStep step = firstStep; step != null; step = step.Next)
            {
                if (step.P == null)
                    continue;
                int n = step.P.GetLength(0) - 1;
                double dh = step.dHEnd - step.dHStart;
                double beta = step.dAngles * Math.PI / 180.0;
                for (int i = 0; i <= n; i++)
                {
                    // Only stop steps have two rows (four elements). Their angles are already
                    // absolute and their velocity and acceleration are zero; motion steps have at
                    // least three rows.
                    if (step.P.Length <= 4)
                    {
                        Curves.Add(new double[] { step.P[i, 0], step.P[i, 1] / k, 0, 0 });
                        continue;
                    }
                    double[] f = TLMethod.Law(step.LineName, (double)i / n);
                    // Law's derivatives are per unit stroke and per unit step fraction. They are
                    // scaled by the lift change and divided by the step angle in radians, squared
                    // for acceleration: a 10 mm parabolic rise over 90° peaks at 10·2/1.571 = 12.7
                    // mm/rad.
                    Curves.Add(new double[] { step.P[i, 0] + step.dStartAngle, step.P[i, 1] / k, dh * f[1] / beta, dh * f[2] / (beta * beta) });
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            string unit = isSwing ? "°" : "mm";
            string[] names = { "位移 (" + unit + ")", "速度 (" + unit + "/rad)", "加速度 (" + unit + "/rad²)" };
            int h = ClientSize.Height / 3;
            for (int c = 0; c < 3; c++)
            {
                Rectangle r = new Rectangle(60, c * h + 22, ClientSize.Width - 80, h - 44);
                g.DrawRectangle(Pens.Gray, r);
                g.DrawString(names[c], Font, Brushes.Black, 4, c * h + 4);
                // DrawLines needs two or more points, so with fewer points only the frames and
                // titles appear.
                if (Curves.Count < 2)
                    continue;
                // min and max start at zero, so every range includes zero and the zero line stays
                // inside the frame.
                double a0 = Curves[0][0], a1 = Curves[Curves.Count - 1][0], min = 0, max = 0;
                foreach (double[] p in Curves)
                {
                    min = Math.Min(min, p[c + 1]);
                    max = Math.Max(max, p[c + 1]);
                }
                // A flat curve or a single angle would divide by zero, so the range is widened to
                // 1.
                if (max - min < 1e-9) max = min + 1;
                if (a1 - a0 < 1e-9) a1 = a0 + 1;
                PointF[] pts = new PointF[Curves.Count];
                for (int i = 0; i < pts.Length; i++)
                {
                    pts[i] = new PointF((float)(r.Left + (Curves[i][0] - a0) / (a1 - a0) * r.Width),
                        (float)(r.Bottom - (Curves[i][c + 1] - min) / (max - min) * r.Height));
                }
                // Height of the value zero: with min −2, max 6 and a 100-pixel frame, it sits 25
                // pixels above the bottom.
                float zero = (float)(r.Bottom + min / (max - min) * r.Height);
                g.DrawLine(Pens.LightGray, r.Left, zero, r.Right, zero);
                g.DrawLines(Pens.Blue, pts);
                g.DrawString(max.ToString("0.##"), Font, Brushes.Black, 2, r.Top);
                g.DrawString(min.ToString("0.##"), Font, Brushes.Black, 2, r.Bottom - Font.Height);
                g.DrawString(a0 + "°", Font, Brushes.Black, r.Left, r.Bottom + 2);
                g.DrawString(a1 + "°", Font, Brushes.Black, r.Right - 30, r.Bottom + 2);
            }
        }
    }
}
