namespace BPMNDesignerPackages.Properties {
    using System;
    using System.Drawing;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BPMNDesignerPackages.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        // Blank placeholder images: the program's own pictures are not part of the sources.
        private static Bitmap Blank() {
            return new Bitmap(16, 16);
        }

        internal static string NoConnection {
            get { return ResourceManager.GetString("NoConnection", resourceCulture); }
        }

        internal static string zProfiles {
            get { return ResourceManager.GetString("zProfiles", resourceCulture); }
        }

        internal static string zServerExplorer {
            get { return ResourceManager.GetString("zServerExplorer", resourceCulture); }
        }

        internal static string zAttributes {
            get { return ResourceManager.GetString("zAttributes", resourceCulture); }
        }

        internal static string Documentation {
            get { return ResourceManager.GetString("Documentation", resourceCulture); }
        }

        internal static string zManageBusinessRules {
            get { return ResourceManager.GetString("zManageBusinessRules", resourceCulture); }
        }

        internal static string zMainProcess {
            get { return ResourceManager.GetString("zMainProcess", resourceCulture); }
        }

        internal static string zFunctionNoRights {
            get { return ResourceManager.GetString("zFunctionNoRights", resourceCulture); }
        }

        internal static string zAccessError {
            get { return ResourceManager.GetString("zAccessError", resourceCulture); }
        }

        internal static string zSincronizacion {
            get { return ResourceManager.GetString("zSincronizacion", resourceCulture); }
        }

        internal static string zOnlyOneWF {
            get { return ResourceManager.GetString("zOnlyOneWF", resourceCulture); }
        }

        internal static string zDocumentationFault {
            get { return ResourceManager.GetString("zDocumentationFault", resourceCulture); }
        }

        internal static string zConectorWFConfigurado {
            get { return ResourceManager.GetString("zConectorWFConfigurado", resourceCulture); }
        }

        internal static Bitmap Activity {
            get { return Blank(); }
        }

        internal static Bitmap InterMsg {
            get { return Blank(); }
        }

        internal static Bitmap EndLink {
            get { return Blank(); }
        }

        internal static Bitmap EndTerminate {
            get { return Blank(); }
        }

        internal static Bitmap AND {
            get { return Blank(); }
        }

        internal static Bitmap InterTimer {
            get { return Blank(); }
        }

        internal static Bitmap InterRule {
            get { return Blank(); }
        }

        internal static Bitmap XOR {
            get { return Blank(); }
        }

        internal static Bitmap RemovePath {
            get { return Blank(); }
        }

        internal static Bitmap Or_General {
            get { return Blank(); }
        }

        internal static Bitmap OR {
            get { return Blank(); }
        }

        internal static Bitmap ChoosePath {
            get { return Blank(); }
        }

        internal static Bitmap versionactive {
            get { return Blank(); }
        }

        internal static Bitmap version {
            get { return Blank(); }
        }

        internal static Bitmap up {
            get { return Blank(); }
        }

        internal static Bitmap salida {
            get { return Blank(); }
        }

        internal static Bitmap entrada {
            get { return Blank(); }
        }

        internal static Bitmap down {
            get { return Blank(); }
        }

        internal static Bitmap delete {
            get { return Blank(); }
        }

        internal static Bitmap comportamiento {
            get { return Blank(); }
        }

        internal static Bitmap cog {
            get { return Blank(); }
        }

        internal static Bitmap buscar {
            get { return Blank(); }
        }

        internal static Bitmap add {
            get { return Blank(); }
        }

        internal static Bitmap WfWizard {
            get { return Blank(); }
        }

        internal static Bitmap Subprocess {
            get { return Blank(); }
        }

        internal static Bitmap StartLink {
            get { return Blank(); }
        }

        internal static Bitmap StartEventNormal {
            get { return Blank(); }
        }

        internal static Bitmap StartEventLink {
            get { return Blank(); }
        }

        internal static Bitmap ProfileDuplicate {
            get { return Blank(); }
        }

        internal static Bitmap Proceso_general {
            get { return Blank(); }
        }

        internal static Bitmap Or_RegladeNegocio {
            get { return Blank(); }
        }

        internal static Bitmap NewConnection {
            get { return Blank(); }
        }

        internal static Bitmap InboxFiltersLarge {
            get { return Blank(); }
        }

        internal static Bitmap Evento_Script {
            get { return Blank(); }
        }

        internal static Bitmap EndLink_Configuracion {
            get { return Blank(); }
        }

        internal static Bitmap End {
            get { return Blank(); }
        }

        internal static Bitmap ActivityScriptTask {
            get { return Blank(); }
        }

        internal static Bitmap Actividad_General {
            get { return Blank(); }
        }

        internal static Bitmap AND_General {
            get { return Blank(); }
        }
    }
}
