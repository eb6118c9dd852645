// Stand-in for the Managed Package Framework's Microsoft.VisualStudio.Shell.WindowPane and ToolWindowPane.
using System;
using System.Windows.Forms;

namespace Microsoft.VisualStudio.Shell
{
    public abstract class WindowPane : IServiceProvider
    {
        private readonly IServiceProvider provider;

        protected WindowPane(IServiceProvider provider)
        {
            this.provider = provider;
        }

        public virtual IWin32Window Window
        {
            get { return null; }
        }

        protected virtual object GetService(Type serviceType)
        {
            return provider?.GetService(serviceType);
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            return GetService(serviceType);
        }
    }

    public class ToolWindowPane : WindowPane
    {
        public ToolWindowPane(IServiceProvider provider)
            : base(provider)
        {
        }

        public string Caption { get; set; }

        public int BitmapResourceID { get; set; }

        public int BitmapIndex { get; set; }

        public object Frame { get; set; }

        public object Package { get; set; }

        public virtual void OnToolWindowCreated()
        {
        }

        protected override object GetService(Type serviceType)
        {
            return base.GetService(serviceType) ?? (Package as IServiceProvider)?.GetService(serviceType);
        }
    }
}
