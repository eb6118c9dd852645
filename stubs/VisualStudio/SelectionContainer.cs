// Stand-in for the Managed Package Framework's Microsoft.VisualStudio.Shell.SelectionContainer.
using System.Collections;
using Microsoft.VisualStudio.Shell.Interop;

namespace Microsoft.VisualStudio.Shell
{
    public class SelectionContainer : ISelectionContainer
    {
        public ICollection SelectableObjects { get; set; }

        public ICollection SelectedObjects { get; set; }

        public int CountObjects(uint dwFlags, out uint pc)
        {
            ICollection objects = dwFlags == 2 ? SelectedObjects : SelectableObjects;
            pc = (uint)(objects == null ? 0 : objects.Count);
            return VSConstants.S_OK;
        }

        public int GetObjects(uint dwFlags, uint cObjects, object[] apUnkObjects)
        {
            ICollection objects = dwFlags == 2 ? SelectedObjects : SelectableObjects;
            int i = 0;
            if (objects != null)
                foreach (object o in objects)
                    if (i < cObjects)
                        apUnkObjects[i++] = o;
            return VSConstants.S_OK;
        }

        public int SelectObjects(uint cSelect, object[] apUnkSelect, uint dwFlags)
        {
            // Unlike MPF, raises no SelectedObjectsChanged event.
            SelectedObjects = apUnkSelect;
            return VSConstants.S_OK;
        }
    }
}
