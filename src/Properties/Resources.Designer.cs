namespace stock.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx: the tray icons that
    /// Form1.reflash_timer_main_Tick flashes and the picture in the 注册 dialog.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("stock.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Icon s_black
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("s_black"); }
        }

        internal static global::System.Drawing.Icon x_black
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("x_black"); }
        }

        internal static global::System.Drawing.Icon x_green
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("x_green"); }
        }

        internal static global::System.Drawing.Icon s_red
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("s_red"); }
        }

        internal static global::System.Drawing.Bitmap wechat
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("wechat"); }
        }
    }
}
