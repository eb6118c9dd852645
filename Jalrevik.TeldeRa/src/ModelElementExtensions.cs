using System.Text;
using System.Xml;
using System.IO;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Shell;
 
namespace Jalrevik.TeldeRa
{
    /// <summary>
    /// Extension methods on DSL model elements.
    /// </summary>
    public static class ModelElementExtensions
    {
        /// <summary>
        /// Converts the specified model element to its XML representation.
        /// </summary>
        /// <param name="mel">The model element.</param>
        /// <returns>A <see cref="System.String"/> containing the XML representation of the model element.</returns>
        public static string GetXML(this ModelElement mel)
        {
            var result = new StringBuilder();

            // Serialize the source element to XML format
            var semanticDirs = new DomainXmlSerializerDirectory();
            // Core design-surface serializers are registered first, then the domain model's own,
            // so that GetSerializer can resolve both built-in classes and TeldeRa classes.
            semanticDirs.AddBehavior(CoreDesignSurfaceSerializationBehavior.Instance);
            semanticDirs.AddBehavior(TeldeRaSerializationBehavior.Instance);
            var classInfo = mel.GetDomainClass();
            var elementSerializer = semanticDirs.GetSerializer(classInfo.Id);
            // Classes with no registered serializer produce an empty string rather than an
            // exception.
            if (elementSerializer != null)
            {
                // The writer has to be disposed before the builder is read; disposing it flushes
                // any buffered XML into the builder.
                using (var xmlWriter = XmlWriter.Create(new StringWriter(result)))
                    elementSerializer.Write(new SerializationContext(semanticDirs), mel, xmlWriter);
            }

            return result.ToString();
        }
    }
}
