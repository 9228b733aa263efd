namespace Interop.Office.Core.Properties
{
    /// <summary>
    /// 强类型资源类 (图片)
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("Interop.Office.Core.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap delete
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("delete", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap ok_16x16
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ok_16x16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap editmenu
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("editmenu", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap save_16x16
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("save_16x16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Video_32px
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Video_32px", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap sldStalk
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("sldStalk", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap sldhole
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("sldhole", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap xingwei2
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("xingwei2", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap settings
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("settings", resourceCulture))); }
        }
    }
}
