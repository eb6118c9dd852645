// Stand-in for the DSL Tools Microsoft.VisualStudio.Modeling.Design.ModelingToolboxItem (a toolbox entry carrying the element prototype to drop).
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Microsoft.VisualStudio.Modeling.Design
{
    public class ModelingToolboxItem : ToolboxItem
    {
        public ModelingToolboxItem(string id, int position, string displayName, Bitmap bitmap, string tabNameId, string tabName, string contextSensitiveHelpKeyword, string description, ElementGroupPrototype prototype, ICollection<ToolboxItemFilterAttribute> filters)
        {
            Id = id;
            Position = position;
            DisplayName = displayName;
            if (bitmap != null)
                Bitmap = bitmap;
            TabNameId = tabNameId;
            TabName = tabName;
            ContextSensitiveHelpKeyword = contextSensitiveHelpKeyword;
            Description = description;
            Prototype = prototype;
            Filter = new List<ToolboxItemFilterAttribute>(filters).ToArray();
        }

        public string Id { get; }

        public int Position { get; }

        public string TabNameId { get; }

        public string TabName { get; }

        public string ContextSensitiveHelpKeyword { get; }

        public ElementGroupPrototype Prototype { get; }
    }
}
