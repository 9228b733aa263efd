/*
 * Sends the active drawing's data to a local listener on the md_sw_to_melretra channel, prefixed
 * with OpenDrawingEnd, CheckIn or CheckOut. When SwUtility.IsClientOpened is false, CheckIn and
 * CheckUpdate show a warning and call SwUtility.OpenClient instead, while OpenDrawing does
 * nothing.
 */
using Galrarix.Melretra.Library;
using Newtonsoft.Json;
using SolidWorks.Interop.sldworks;
using System.Windows.Forms;

namespace Galrarix.Melretra.SW
{
    class PDM
    {
        /// <summary>
        /// Only OpenDrawing checks this flag.
        /// </summary>
        public static bool Enabled = true;
        public static void OpenDrawing()
        {
            if (PDM.Enabled)
            {
                if (SwUtility.IsClientOpened())
                {
                    var modelName = ((IModelDoc2)SwAddinGlobal.SldWorksApp.ActiveDoc).GetPathName();
                    var drawing = SwApi.GetActiveDrawing(out var _, DrawingPropKind.啄木鸟User部件属性);
                    //pdm OpenDrawingEnd
                    LocalChannel.SendMessage("md_sw_to_melretra", "OpenDrawingEnd:" + JsonConvert.SerializeObject(drawing), 3000);
                }
            }
        }
        public static void CheckIn()
        {
            if (SwUtility.IsClientOpened())
            {
                //pdm检入
                var drawing = SwApi.GetActiveDrawing(out var swDoc, DrawingPropKind.签入显示);
                // The document is made read-only before the check-in message goes out, and only if
                // it isn't read-only already.
                if (!swDoc.IsOpenedReadOnly())
                {
                    swDoc.SetReadOnlyState(true);
                }

                // The payload is already a string, so LocalChannel encodes it as a JSON string and
                // the listener gets the prefixed text back. The call returns before sending, and
                // the 3000 ms limits the retries.
                LocalChannel.SendMessage("md_sw_to_melretra", "CheckIn:" + JsonConvert.SerializeObject(drawing), 3000);
            }
            else
            {
                MessageBox.Show("请登录“今日制造”后重试！", "检入", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                SwUtility.OpenClient();
            }
        }
        public static void CheckUpdate()
        {
            if (SwUtility.IsClientOpened())
            {
                //pdm检出后修改
                var drawing = SwApi.GetActiveDrawing(DrawingPropKind.啄木鸟User部件属性);
                // This action sends the CheckOut prefix.
                LocalChannel.SendMessage("md_sw_to_melretra", "CheckOut:" + JsonConvert.SerializeObject(drawing), 3000);
            }
            else
            {
                MessageBox.Show("请登录“今日制造”后重试！", "检出后修改", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                SwUtility.OpenClient();
            }
        }
    }
}
