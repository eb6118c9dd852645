// Stand-in for the Managed Package Framework's Microsoft.VisualStudio.Shell.Package (the served one needs WPF, which Mono lacks).
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell.Interop;
using IOleServiceProvider = Microsoft.VisualStudio.OLE.Interop.IServiceProvider;

namespace Microsoft.VisualStudio.Shell
{
    public abstract class Package : IVsPackage, IServiceProvider, IServiceContainer
    {
        private static IServiceProvider globalProvider;
        private IServiceProvider site;
        private readonly ServiceContainer services;
        private readonly Dictionary<Type, ToolWindowPane> toolWindows = new Dictionary<Type, ToolWindowPane>();

        protected Package()
        {
            services = new ServiceContainer();
            services.AddService(typeof(IMenuCommandService), (c, t) => new OleMenuCommandService(this));
        }

        public static object GetGlobalService(Type serviceType)
        {
            return globalProvider?.GetService(serviceType);
        }

        protected virtual void Initialize()
        {
        }

        public int SetSite(IOleServiceProvider psp)
        {
            site = psp as IServiceProvider;
            globalProvider = site;
            Initialize();
            return VSConstants.S_OK;
        }

        protected virtual object GetService(Type serviceType)
        {
            if (serviceType == typeof(IOleServiceProvider))
                return site;
            return services.GetService(serviceType) ?? site?.GetService(serviceType);
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            return GetService(serviceType);
        }

        public ToolWindowPane FindToolWindow(Type toolWindowType, int id, bool create)
        {
            ToolWindowPane pane;
            if (toolWindows.TryGetValue(toolWindowType, out pane) || !create)
                return pane;
            pane = CreateToolWindowPane(toolWindowType);
            pane.Package = this;
            IVsUIShell uiShell = (IVsUIShell)GetService(typeof(SVsUIShell));
            Guid empty = Guid.Empty, slot = toolWindowType.GUID;
            IVsWindowFrame frame;
            ErrorHandler.ThrowOnFailure(uiShell.CreateToolWindow(0, (uint)id, pane, ref empty, ref slot, ref empty, null, pane.Caption, null, out frame));
            pane.Frame = frame;
            toolWindows[toolWindowType] = pane;
            pane.OnToolWindowCreated();
            return pane;
        }

        private ToolWindowPane CreateToolWindowPane(Type toolWindowType)
        {
            if (toolWindowType.GetConstructor(new[] { typeof(IServiceProvider) }) != null)
                return (ToolWindowPane)Activator.CreateInstance(toolWindowType, new object[] { this });
            return (ToolWindowPane)Activator.CreateInstance(toolWindowType, true);
        }

        public void RegisterEditorFactory(IVsEditorFactory factory)
        {
            IVsRegisterEditors registerEditors = (IVsRegisterEditors)GetService(typeof(SVsRegisterEditors));
            Guid editorGuid = factory.GetType().GUID;
            uint cookie;
            ErrorHandler.ThrowOnFailure(registerEditors.RegisterEditor(ref editorGuid, factory, out cookie));
        }

        void IServiceContainer.AddService(Type serviceType, object serviceInstance)
        {
            ((IServiceContainer)this).AddService(serviceType, serviceInstance, false);
        }

        void IServiceContainer.AddService(Type serviceType, object serviceInstance, bool promote)
        {
            services.AddService(serviceType, serviceInstance);
            if (promote)
                Promote(serviceType);
        }

        void IServiceContainer.AddService(Type serviceType, ServiceCreatorCallback callback)
        {
            ((IServiceContainer)this).AddService(serviceType, callback, false);
        }

        void IServiceContainer.AddService(Type serviceType, ServiceCreatorCallback callback, bool promote)
        {
            services.AddService(serviceType, (c, t) => callback(this, t));
            if (promote)
                Promote(serviceType);
        }

        private void Promote(Type serviceType)
        {
            (site as IServiceContainer)?.AddService(serviceType, (c, t) => services.GetService(t));
        }

        void IServiceContainer.RemoveService(Type serviceType)
        {
            services.RemoveService(serviceType);
        }

        void IServiceContainer.RemoveService(Type serviceType, bool promote)
        {
            services.RemoveService(serviceType);
            if (promote)
                (site as IServiceContainer)?.RemoveService(serviceType);
        }

        int IVsPackage.Close()
        {
            // Closing does nothing here, whereas MPF's Package disposes its tool windows and
            // services.
            return VSConstants.S_OK;
        }

        int IVsPackage.QueryClose(out int pfCanClose)
        {
            pfCanClose = 1;
            return VSConstants.S_OK;
        }

        int IVsPackage.CreateTool(ref Guid rguidPersistenceSlot)
        {
            // This throws, whereas MPF's Package creates the registered tool window for that
            // persistence slot.
            throw new NotImplementedException();
        }

        int IVsPackage.GetAutomationObject(string pszPropName, out object ppDisp)
        {
            throw new NotImplementedException();
        }

        int IVsPackage.GetPropertyPage(ref Guid rguidPage, VSPROPSHEETPAGE[] ppage)
        {
            throw new NotImplementedException();
        }

        int IVsPackage.ResetDefaults(uint grfFlags)
        {
            throw new NotImplementedException();
        }
    }
}
