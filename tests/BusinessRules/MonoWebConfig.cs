namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace BPMNDesigner.Tests.BusinessRules
{
    static class MonoWebConfig
    {
        /// <summary>
        /// Under Mono, System.Web's first HttpUtility call reads the encoder from the web configuration
        /// and so swaps the process's configuration for web.config, losing the client endpoints of the
        /// test assembly's config. Setting the encoder first keeps the configuration BriteNex.exe runs with.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void KeepAppConfig()
        {
            System.Web.Util.HttpEncoder.Current = new System.Web.Util.HttpEncoder();
        }
    }
}
