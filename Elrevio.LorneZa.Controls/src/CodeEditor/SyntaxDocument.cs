using System.ComponentModel;

namespace Elrevio.LorneZa.Controls.CodeEditor.Syntax
{
    /// <summary>
    /// Documento (líneas de texto) de un editor de código.
    /// </summary>
    public class SyntaxDocument : Component
    {
        public SyntaxDocument(IContainer container)
        {
            this.Lines = new string[] { "" };
            if (container != null) container.Add(this);
        }

        public string[] Lines { get; set; }
        public int MaxUndoBufferSize { get; set; }
        public bool Modified { get; set; }
        public int UndoStep { get; set; }
    }
}
