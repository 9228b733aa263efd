namespace Interop.Office.Core
{
    /// <summary>
    /// 常用标准数据
    /// </summary>
    public class ConstMethod
    {
        /// <summary>
        /// 普通平键键槽 (GB/T 1095): 轴径上限 d, 键宽 b, 轮毂槽深 t2 (mm)
        /// </summary>
        private static readonly float[,] keys =
        {
            { 8, 2, 1.0f }, { 10, 3, 1.4f }, { 12, 4, 1.8f }, { 17, 5, 2.3f }, { 22, 6, 2.8f }, { 30, 8, 3.3f },
            { 38, 10, 3.3f }, { 44, 12, 3.3f }, { 50, 14, 3.8f }, { 58, 16, 4.3f }, { 65, 18, 4.4f }, { 75, 20, 4.9f },
            { 85, 22, 5.4f }, { 95, 25, 5.4f }, { 110, 28, 6.4f }, { 130, 32, 7.4f }, { 150, 36, 8.4f }, { 170, 40, 9.4f },
            { 200, 45, 10.4f }, { 230, 50, 11.4f }, { 260, 56, 12.4f }, { 290, 63, 12.4f }, { 330, 70, 14.4f },
            { 380, 80, 15.4f }, { 440, 90, 17.4f }, { 500, 100, 19.5f }
        };

        /// <summary>
        /// 按孔径 (轴径) 查平键键槽: 返回 { 键槽宽 b, 轮毂槽深 t2 }; 小于 6 mm 取第一档, 大于 500 mm 取最后一档
        /// </summary>
        public float[] getKeyValue(float diameter)
        {
            int i = 0;
            while (i < keys.GetLength(0) - 1 && diameter > keys[i, 0])
                i++;
            return new float[] { keys[i, 1], keys[i, 2] };
        }
    }
}
