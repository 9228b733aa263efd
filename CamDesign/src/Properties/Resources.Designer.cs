namespace CamDesign.Properties
{
    /// <summary>
    /// 强类型资源类 (按钮图片)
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
                    resourceMan = new global::System.Resources.ResourceManager("CamDesign.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap CharMore
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CharMore", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap ok_16x16
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ok_16x16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap delete
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("delete", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap add
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("add", resourceCulture))); }
        }
    }
}
