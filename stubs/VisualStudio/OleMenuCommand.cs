// Stand-in for the Managed Package Framework's OleMenuCommandService and OleMenuCommand.
using System;
using System.ComponentModel.Design;

namespace Microsoft.VisualStudio.Shell
{
    /// <summary>
    /// Unlike MPF's service, this routes no shell commands through IOleCommandTarget.
    /// </summary>
    public class OleMenuCommandService : MenuCommandService
    {
        public OleMenuCommandService(IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }

    public class OleMenuCommand : MenuCommand
    {
        public OleMenuCommand(EventHandler invokeHandler, CommandID id)
            : base(invokeHandler, id)
        {
        }
    }
}
