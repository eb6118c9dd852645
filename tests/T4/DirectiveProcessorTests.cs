using System.IO;
using System.Linq;
using BPMNDesigner.Tests.Designer;
using Jalrevik.TeldeRa;
using Microsoft.VisualStudio.TextTemplating.VSHost;
using Mono.TextTemplating;
using Xunit;

namespace BPMNDesigner.Tests.T4
{
    [Collection("Designer")]
    public class DirectiveProcessorTests
    {
        [Fact]
        public void TemplateWithTheTeldeRaDirectiveListsTheProcessActivities()
        {
            string template = Path.Combine(Path.GetDirectoryName(DesignerHost.CopyProcess()), "Actividades.tt");
            File.WriteAllText(template,
                "<#@ template inherits=\"Microsoft.VisualStudio.TextTemplating.VSHost.ModelingTextTransformation\" #>\n" +
                "<#@ TeldeRa processor=\"TeldeRaDirectiveProcessor\" requires=\"fileName='Proceso.pbpx'\" #>\n" +
                "<# foreach (Pools pool in this.DesignerModel.Pools) foreach (DesignerBPMNElement e in pool.DesignerBPMNElements) if (e is Activities) { #><#= e.Name #>;<# } #>");
            TemplateGenerator generator = new TemplateGenerator();
            foreach (ProvideDirectiveProcessorAttribute registration in typeof(TeldeRaDirectiveProcessor).Assembly.GetType("Jalrevik.TeldeRa.TeldeRaPackage").GetCustomAttributes(typeof(ProvideDirectiveProcessorAttribute), true))
                generator.AddDirectiveProcessor(registration.ProcessorName, registration.Type.FullName, registration.Type.Assembly.Location);
            string output = Path.ChangeExtension(template, ".txt");

            using (new DesignerHost())
                Assert.True(generator.ProcessTemplateAsync(template, output).GetAwaiter().GetResult(), string.Join("\n", generator.Errors.Cast<object>()));

            Assert.Equal("Registrar pedido;Comprar;", File.ReadAllText(output).Trim());
        }
    }
}
