// Stand-in for the DSL Tools CommandSet (registers a designer's menu commands and tracks the current document and selection).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Microsoft.VisualStudio.Modeling.Shell
{
    public abstract class CommandSet
    {
        protected CommandSet(IServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider;
        }

        protected IServiceProvider ServiceProvider { get; }

        protected ModelingDocView CurrentDocView
        {
            get { return ModelingDocView.Current(ServiceProvider); }
        }

        protected ModelingDocData CurrentDocData
        {
            get { return CurrentDocView?.DocData; }
        }

        protected ICollection CurrentSelection
        {
            get { return (ICollection)CurrentDocView?.SelectedElements ?? new object[0]; }
        }

        protected ICollection CurrentDocumentSelection
        {
            // In this stub the document selection is the same collection as CurrentSelection, so
            // both read from the current document view; in the DSL Tools CommandSet,
            // CurrentSelection follows whichever window is active, which may be a tool window,
            // while this property reads only the active document's selection.
            get { return CurrentSelection; }
        }

        public virtual void Initialize()
        {
            IMenuCommandService commandService = (IMenuCommandService)ServiceProvider.GetService(typeof(IMenuCommandService));
            foreach (MenuCommand command in GetMenuCommands())
                commandService.AddCommand(command);
        }

        protected virtual IList<MenuCommand> GetMenuCommands()
        {
            return new List<MenuCommand>
            {
                new DynamicStatusMenuCommand((s, e) => ProcessOnStatusDeleteCommand((MenuCommand)s), (s, e) => ProcessOnMenuDeleteCommand(), StandardCommands.Delete)
            };
        }

        protected virtual void ProcessOnStatusDeleteCommand(MenuCommand command)
        {
            command.Enabled = CurrentSelection.Count > 0;
        }

        protected virtual void ProcessOnMenuDeleteCommand()
        {
            List<ModelElement> elements = new List<ModelElement>();
            foreach (object selected in CurrentSelection)
            {
                if (selected is Diagram)
                    continue;
                ModelElement element = selected is PresentationElement ? ((PresentationElement)selected).ModelElement : selected as ModelElement;
                if (element != null)
                    elements.Add(element);
            }
            if (elements.Count == 0)
                return;
            Store store = elements[0].Store;
            using (Transaction transaction = store.TransactionManager.BeginTransaction("Delete"))
            {
                foreach (ModelElement element in elements)
                    if (!element.IsDeleted)
                        element.Delete();
                transaction.Commit();
            }
        }
    }
}
