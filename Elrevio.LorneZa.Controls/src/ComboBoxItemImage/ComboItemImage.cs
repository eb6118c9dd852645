namespace Elrevio.LorneZa.Controls.ComboBoxItemImage
{
    /// <summary>
    /// Elemento de un ComboBox dibujado con la imagen ImageIndex de su lista de imágenes.
    /// </summary>
    public class ComboItemImage
    {
        public ComboItemImage(string pszEtiqueta, int piImageIndex)
        {
            this.Etiqueta = pszEtiqueta;
            this.ImageIndex = piImageIndex;
        }

        public string Etiqueta { get; set; }

        public int ImageIndex { get; set; }

        public override string ToString()
        {
            return this.Etiqueta;
        }
    }
}
