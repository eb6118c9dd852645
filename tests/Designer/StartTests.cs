/*
 * Loads the command table copied next to the test assembly and indexes its GuidSymbol elements by
 * name. It then starts the host and resolves each Button's guid and id symbols to numbers. The
 * test asserts that the host finds a command for every button and lists the ids of the buttons it
 * cannot find.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace BPMNDesigner.Tests.Designer
{
    [Collection("Designer")]
    public class StartTests
    {
        [Fact]
        public void PackagesSitedByTheHostRegisterTheCommandsOfTheVsct()
        {
            XNamespace ns = "http://schemas.microsoft.com/VisualStudio/2005-10-18/CommandTable";
            XDocument vsct = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BPMNDesignerPackages.vsct"));
            var symbols = vsct.Descendants(ns + "GuidSymbol").ToDictionary(g => (string)g.Attribute("name"), g => g);
            using (DesignerHost host = new DesignerHost())
            {
                string[] missing = vsct.Descendants(ns + "Button").Where(b =>
                {
                    XElement guid = symbols[(string)b.Attribute("guid")];
                    // The IDSymbol value may be hex or decimal: "0x0100" gives 256, while "256" is
                    // parsed as is.
                    string id = (string)guid.Elements(ns + "IDSymbol").Single(i => (string)i.Attribute("name") == (string)b.Attribute("id")).Attribute("value");
                    return host.FindCommand(new Guid((string)guid.Attribute("value")), id.StartsWith("0x") ? Convert.ToInt32(id, 16) : int.Parse(id)) == null;
                }).Select(b => (string)b.Attribute("id")).ToArray();
                Assert.Empty(missing);
            }
        }
    }
}
