namespace Net2MgrBase.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Net2MgrBase.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static global::System.Drawing.Bitmap GetBitmap(string name)
        {
            return (global::System.Drawing.Bitmap)ResourceManager.GetObject(name, resourceCulture);
        }

        private static global::System.Drawing.Icon GetIcon(string name)
        {
            return (global::System.Drawing.Icon)ResourceManager.GetObject(name, resourceCulture);
        }

        public static global::System.Drawing.Bitmap Active { get { return GetBitmap("Active"); } }

        public static global::System.Drawing.Bitmap Authenticated { get { return GetBitmap("Authenticated"); } }

        public static global::System.Drawing.Bitmap Calvelor_logo_112x38 { get { return GetBitmap("Calvelor_logo_112x38"); } }

        public static global::System.Drawing.Bitmap Connected { get { return GetBitmap("Connected"); } }

        public static global::System.Drawing.Bitmap Disconnected { get { return GetBitmap("Disconnected"); } }

        public static global::System.Drawing.Bitmap Error { get { return GetBitmap("Error"); } }

        public static global::System.Drawing.Bitmap export { get { return GetBitmap("export"); } }

        public static global::System.Drawing.Bitmap export_high { get { return GetBitmap("export_high"); } }

        public static global::System.Drawing.Icon intoaccess { get { return GetIcon("intoaccess"); } }

        public static global::System.Drawing.Bitmap IntoAccess_106x36 { get { return GetBitmap("IntoAccess_106x36"); } }

        public static global::System.Drawing.Bitmap IntoAccess_342x117 { get { return GetBitmap("IntoAccess_342x117"); } }

        public static global::System.Drawing.Icon intoaccess_grey { get { return GetIcon("intoaccess_grey"); } }

        public static global::System.Drawing.Bitmap intoaccesswebserver_32x32 { get { return GetBitmap("intoaccesswebserver_32x32"); } }

        public static global::System.Drawing.Bitmap mail { get { return GetBitmap("mail"); } }

        public static global::System.Drawing.Bitmap mail1 { get { return GetBitmap("mail1"); } }

        public static global::System.Drawing.Bitmap next_page_32x32 { get { return GetBitmap("next_page_32x32"); } }

        public static global::System.Drawing.Bitmap OK { get { return GetBitmap("OK"); } }

        public static string Patch_AddEventRecord
        {
            get { return ResourceManager.GetString("Patch_AddEventRecord", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap previous_page_32x32 { get { return GetBitmap("previous_page_32x32"); } }

        public static global::System.Drawing.Bitmap Stopped { get { return GetBitmap("Stopped"); } }

        public static global::System.Drawing.Bitmap Unknown { get { return GetBitmap("Unknown"); } }

        public static global::System.Drawing.Bitmap warn_24x24 { get { return GetBitmap("warn_24x24"); } }

        public static global::System.Drawing.Bitmap warn_24x241 { get { return GetBitmap("warn_24x241"); } }

        public static global::System.Drawing.Bitmap Warning { get { return GetBitmap("Warning"); } }
    }
}
