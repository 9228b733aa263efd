using System.Windows.Forms;

namespace Interop.Office.Core
{
    /// <summary>
    /// 凸轮运动的一个阶段 (推程、停止、回程), 各阶段用 Next/Preview 连成双向链表
    /// </summary>
    public class OneStep
    {
        public OneStep(OneStep next, OneStep preview)
        {
            Next = next;
            Preview = preview;
        }

        public OneStep Next;
        public OneStep Preview;

        /// <summary>
        /// 是否为正在编辑的阶段
        /// </summary>
        public bool bIsCurrent;

        /// <summary>
        /// 阶段按钮
        /// </summary>
        public Button btn;

        /// <summary>
        /// 阶段名称: 推程、停止、回程
        /// </summary>
        public string StepName = "停止";

        /// <summary>
        /// 从动件运动规律名称 (与运动规律下拉框中的名称相同)
        /// </summary>
        public string radioG_Name = "停止";

        /// <summary>
        /// 起始角、终止角 (°)
        /// </summary>
        public double dStartAngle, dEndAngle;

        /// <summary>
        /// 起始升程、终止升程 (直动为 mm, 摆动为摆角 °)
        /// </summary>
        public double dHStart, dHEnd;

        /// <summary>
        /// 由 TLMethod.GetPoints 算出的点: 第 0 列为角度, 第 1 列为升程 (摆动时为弧度)。
        /// 运动阶段多于两行, 角度相对于 dStartAngle; 停止阶段只有两行, 角度为绝对角度。置 null 表示需要重算
        /// </summary>
        public double[,] P;

        /// <summary>
        /// 停止 (升程不变)
        /// </summary>
        public bool bLine_Stop
        {
            get { return radioG_Name == "停止"; }
            set { if (value) radioG_Name = "停止"; }
        }

        /// <summary>
        /// 等加速 (抛物线) 运动规律
        /// </summary>
        public bool bLine_PaoW
        {
            get { return radioG_Name == "等加速（抛物线）"; }
            set { if (value) radioG_Name = "等加速（抛物线）"; }
        }

        /// <summary>
        /// 余弦加速度 (简谐) 运动规律
        /// </summary>
        public bool bLine_YuX
        {
            get { return radioG_Name == "余弦加速度（简谐）"; }
            set { if (value) radioG_Name = "余弦加速度（简谐）"; }
        }

        /// <summary>
        /// 运动规律名称
        /// </summary>
        public string LineName
        {
            get { return radioG_Name; }
        }

        /// <summary>
        /// 阶段所占的转角 (°)
        /// </summary>
        public double dAngles
        {
            get { return dEndAngle - dStartAngle; }
        }

        /// <summary>
        /// 整个阶段链的最大升程 (摆动时为从动件的最大摆角 °), 各阶段相同
        /// </summary>
        public double dH_Max
        {
            get
            {
                OneStep step = this;
                while (step.Preview != null)
                    step = step.Preview;
                double max = step.dHStart;
                for (; step != null; step = step.Next)
                {
                    if (step.dHStart > max) max = step.dHStart;
                    if (step.dHEnd > max) max = step.dHEnd;
                }
                return max;
            }
        }
    }
}
