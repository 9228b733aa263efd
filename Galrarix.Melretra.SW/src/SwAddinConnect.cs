/*
 * Connects and disconnects the add-in. Connecting stores the application, cookie and command
 * manager in SwAddinGlobal, loads the menu configuration, starts the local channel listener once
 * per process and subscribes to file-open notifications. Disconnecting removes that subscription,
 * the command group and the menus for each document type.
 */
using SolidWorks.Interop.sldworks;

namespace Galrarix.Melretra.SW
{
    public partial class SwAddin
    {
        /// <summary>
        /// 管道监听在进程内只开一次: LocalChannel 的监听不能停, 再次连接时沿用
        /// </summary>
        static bool channelListening;

        /// <summary>
        /// SolidWorks 载入插件: 记下 SolidWorks、cookie 和命令管理器, 建菜单、工具条和选项卡, 开管道监听, 挂文件打开事件
        /// </summary>
        public bool ConnectToSW(object ThisSW, int Cookie)
        {
            SwAddinGlobal.SldWorksApp = (ISldWorks)ThisSW;
            SwAddinGlobal.Cookie = Cookie;
            SwAddinGlobal.SldWorksApp.SetAddinCallbackInfo2(0, this, Cookie);
            SwAddinGlobal.cmdMgr = SwAddinGlobal.SldWorksApp.GetCommandManager(Cookie);

            LoadMenuConfigs();
            // The flag is static and never reset, so a later connect in the same process reuses
            // the running listener.
            if (!channelListening)
            {
                InitLocalChannel();
                channelListening = true;
            }
            ((SldWorks)SwAddinGlobal.SldWorksApp).FileOpenNotify += FileOpenNotify;
            return true;
        }

        /// <summary>
        /// SolidWorks 卸载插件: 摘掉事件、工具条命令组和菜单
        /// </summary>
        public bool DisconnectFromSW()
        {
            ((SldWorks)SwAddinGlobal.SldWorksApp).FileOpenNotify -= FileOpenNotify;
            SwAddinGlobal.cmdMgr.RemoveCommandGroup(MainGroupID);
            foreach (var docType in docTypes)
            {
                SwAddinGlobal.SldWorksApp.RemoveMenu(docType, "今日制造", "");
            }
            SwAddinGlobal.cmdMgr = null;
            return true;
        }
    }
}
