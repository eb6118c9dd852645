// Stand-in for the DSL Tools DynamicStatusMenuCommand (a menu command whose status handler runs on each status query).
using System;
using System.ComponentModel.Design;

namespace Microsoft.VisualStudio.Modeling.Shell
{
    public class DynamicStatusMenuCommand : MenuCommand
    {
        private readonly EventHandler statusHandler;

        public DynamicStatusMenuCommand(EventHandler statusHandler, EventHandler invokeHandler, CommandID id)
            : base(invokeHandler, id)
        {
            this.statusHandler = statusHandler;
        }

        public override int OleStatus
        {
            get
            {
                statusHandler?.Invoke(this, EventArgs.Empty);
                return base.OleStatus;
            }
        }
    }
}
