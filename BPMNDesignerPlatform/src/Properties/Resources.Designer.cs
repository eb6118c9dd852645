namespace BPMNDesignerPlatform.Properties {
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BPMNDesignerPlatform.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string zFirmaDigital {
            get { return ResourceManager.GetString("zFirmaDigital", resourceCulture); }
        }

        internal static string zExpired {
            get { return ResourceManager.GetString("zExpired", resourceCulture); }
        }

        internal static string zCorrupted {
            get { return ResourceManager.GetString("zCorrupted", resourceCulture); }
        }

        internal static string zMultiProyecto {
            get { return ResourceManager.GetString("zMultiProyecto", resourceCulture); }
        }
    }
}
