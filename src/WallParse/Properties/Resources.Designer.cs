using Localization;

namespace WallParse.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager(StringTable.Ex(), typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap errorInfo
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject(StringTable.EY(), resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap logo
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject(StringTable.Ey(), resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap logo1
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject(StringTable.EZ(), resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap logo2
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject(StringTable.Ez(), resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap refresh
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject(StringTable.eA(), resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap refresh1
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject(StringTable.ea(), resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap reset
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject(StringTable.eB(), resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap reset1
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject(StringTable.eb(), resourceCulture)));
            }
        }
    }
}
