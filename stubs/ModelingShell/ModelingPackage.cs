// Stand-in for the DSL Tools Microsoft.VisualStudio.Modeling.Shell.ModelingPackage (package base of a DSL designer).
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using Microsoft.VisualStudio.Modeling.Design;

namespace Microsoft.VisualStudio.Modeling.Shell
{
    public abstract class ModelingPackage : Microsoft.VisualStudio.Shell.Package
    {
        protected void AddToolWindow(Type toolWindowType)
        {
            FindToolWindow(toolWindowType, 0, true);
        }

        protected void SetupDynamicToolbox()
        {
            IToolboxService toolbox = (IToolboxService)GetService(typeof(IToolboxService));
            if (toolbox == null)
                return;
            foreach (ModelingToolboxItem item in CreateToolboxItems())
                toolbox.AddToolboxItem(item, item.TabName);
        }

        protected virtual IList<ModelingToolboxItem> CreateToolboxItems()
        {
            return new List<ModelingToolboxItem>();
        }
    }
}
