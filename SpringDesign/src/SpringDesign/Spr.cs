/*
 * Connects the spring design dialog to a plugin host through IPlugin: the host reads fixed name,
 * description, identifier and version strings and an icon from embedded resources, then calls Run,
 * which opens the Spring form modally; Load and UnLoad do nothing.
 */
using System;
using Galrarix.Plugin;
using Interop.Office.Core;

namespace SpringDesign
{
    public class Spr : IPlugin
    {
        #region IPlugin 成员

        public string Description
        {
            get { return "包含压缩弹簧、拉伸弹簧、扭转弹簧等8种弹簧的参数设计功能，并生成对应模型。"; }
        }

        public string GUID
        {
            get { return "0206"; }
        }

        public System.Drawing.Image Icon
        {
            get
            {
                System.Drawing.Image image = null;
                // Any exception while getting the resource leaves image null, so the host gets no
                // icon instead of an exception.
                try
                {
                    System.Resources.ResourceManager sourceManager = new System.Resources.ResourceManager("SpringDesign.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());
                    Object o = sourceManager.GetObject("app");
                    System.Drawing.Bitmap source = (System.Drawing.Bitmap)o;
                    image = source;
                }
                catch
                {
                }
                return image;
            }
        }

        public string Name
        {
            get { return "弹簧"; }
        }

        public string Version
        {
            get { return "1.0.0"; }
        }

        public void Load()
        {

        }

        public void Run()
        {
            Spring x = new Spring();
            
            // ShowDialog blocks until the user closes the form, so Run returns only after the
            // dialog is dismissed.
            x.ShowDialog();
 
        }

        public void UnLoad()
        {

        }

    #endregion
    }
}
