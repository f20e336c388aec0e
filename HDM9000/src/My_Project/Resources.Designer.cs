namespace HDM9000.My.Resources {
    // 厳密に型指定されたリソース クラス (Resources.resx)
    [Microsoft.VisualBasic.HideModuleName()]
    internal static class Resources {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("HDM9000.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Image icon_base {
            get { return (System.Drawing.Image)ResourceManager.GetObject("icon_base"); }
        }
    }
}
