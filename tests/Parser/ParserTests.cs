/*
 * Tests the parser library on one small designer model. PetriParser.GetPetriDefinition should turn
 * it into engine definition XML, BPEngineProfile.GetPetriProfiles into profile XML and
 * ParserXPDL.ConvertPBPXToXPDL into an XPDL package; BPMNSaveLog should write a log file. Each
 * test starts from the shared fixtures, Pbpx plus Profiles and Attributes, and some first edit
 * Pbpx with string Replace calls. The output is then loaded into an XmlDocument and checked with
 * XPath queries.
 */
using System.IO;
using System.Linq;
using System.Xml;
using Jalrevik.TeldeRa.Parser;
using Xunit;

namespace BPMNDesigner.Tests.Parser
{
    public class ParserTests
    {
        /// <summary>
        /// Links between elements are written as "type|identity|Id|n|n", with '^' between links.
        /// The tests below edit this text by exact substring, and Replace with no match returns the
        /// text unchanged, so a change of spacing or attribute order here can quietly turn those
        /// tests into checks of the plain model.
        /// </summary>
        internal const string Pbpx = @"<?xml version=""1.0"" encoding=""utf-8""?>
<designerModel Id=""p0"" name=""Compras"" ServersInfo="""" attributes=""&lt;Attributes&gt;&lt;Attribute&gt;&lt;Id&gt;Importe&lt;/Id&gt;&lt;Descriptions&gt;&lt;Language&gt;&lt;Id&gt;Spanish&lt;/Id&gt;&lt;Description&gt;Importe&lt;/Description&gt;&lt;/Language&gt;&lt;/Descriptions&gt;&lt;SaveLog&gt;True&lt;/SaveLog&gt;&lt;VisibleFilterInbox&gt;False&lt;/VisibleFilterInbox&gt;&lt;DataType&gt;1&lt;/DataType&gt;&lt;/Attribute&gt;&lt;/Attributes&gt;"">
 <pools><pools Id=""l1"" name=""Area""><elements>
  <activities identity=""1"" idActPetri=""1"" Id=""g1"" name=""Inicio"" type=""Normal"" activityInit=""I"" nextId=""activities|2|g2|10|11""/>
  <startLink identity=""5"" idActPetri=""5"" Id=""g5"" name=""Entrada"" nextId=""activities|2|g2|12|13""/>
  <activities identity=""2"" idActPetri=""2"" Id=""g2"" name=""Revisar"" type=""Normal"" previousId=""activities|1|g1|10|11^startLink|5|g5|12|13"" nextId=""conditionOR|3|g3|20|21""/>
  <conditionOR identity=""7"" idSttPetri=""22"" idSubProPetri=""23"" Id=""g7"" name=""Correcto"" rules=""&lt;Conditions&gt;&lt;Condition&gt;&lt;ElementGuid&gt;g6&lt;/ElementGuid&gt;&lt;ConditionId&gt;1&lt;/ConditionId&gt;&lt;/Condition&gt;&lt;/Conditions&gt;"" previousId=""activities|6|g6|22|23"" nextId=""endTerminate|4|g4|30|31^activities|6|g6|22|23""/>
  <conditionOR identity=""3"" idSttPetri=""20"" idSubProPetri=""21"" Id=""g3"" name=""Decide"" previousId=""activities|2|g2|20|21"" nextId=""endTerminate|4|g4|30|31^activities|6|g6|20|21""/>
  <activities identity=""6"" idActPetri=""6"" Id=""g6"" name=""Corregir"" type=""Normal"" previousId=""conditionOR|3|g3|20|21^conditionOR|7|g7|22|23"" nextId=""conditionOR|7|g7|22|23""/>
  <endTerminate identity=""4"" idActPetri=""4"" idSttPetri=""30"" idSubProPetri=""31"" Id=""g4"" name=""Fin"" previousId=""conditionOR|3|g3|30|31^conditionOR|7|g7|30|31""/>
 </elements></pools></pools>
</designerModel>";

        internal const string Profiles = "<Participants><Participant><Id>Gestor</Id><Documentation><Languages><Language><LanguageId>Spanish</LanguageId><Description>G</Description><Default>1</Default></Language></Languages></Documentation><Definition/></Participant></Participants>";

        internal static string Attributes
        {
            // XmlDocument unescapes the &lt; entities in the attribute, so this returns the
            // <Attributes> XML as text, ready to be passed as ProcessAttributes.
            get { var d = new XmlDocument(); d.LoadXml(Pbpx); return d.DocumentElement.GetAttribute("attributes"); }
        }

        [Fact]
        public void GetPetriDefinition_BuildsEngineDefinition()
        {
            // The result is an array: element 0 holds the definition XML and element 3 a delimited
            // string checked at the end. LastDSLElement is 40, the ActId expected after state 20
            // below.
            string[] r = new PetriParser { ProcessProfiles = Profiles, ProcessAttributes = Attributes, LastDSLElement = 40 }.GetPetriDefinition(Pbpx, "file:///c:/Compras.pbpx");
            var d = new XmlDocument();
            d.LoadXml(r[0]);
            XmlNode bp = d.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess");
            // The ?. makes V return null for a missing node, so a wrong path fails as an Equal
            // mismatch and not as a NullReferenceException.
            string V(string xpath) => bp.SelectSingleNode(xpath)?.InnerText.Trim();

            Assert.Equal("I", V("Activities/Activity[Guid='g1']/Type"));
            // State 10 is the first number on the g1→g2 link ("activities|2|g2|10|11"), so it is
            // expected as g1's post state and as g2's pre state.
            Assert.Equal("10", V("Activities/Activity[Guid='g1']/PosStates/State/SttId"));
            Assert.Equal("EREL", V("States/State[SttId='10']/SttType"));
            Assert.Equal("2", V("States/State[SttId='10']/Conditions/Condition/NotifyEntity/ActId"));
            Assert.NotNull(bp.SelectSingleNode("Activities/Activity[Guid='g2']/PreStates/State[SttId='10']"));
            // Subprocess 21 is the second number on g2's link to the g3 gateway
            // ("conditionOR|3|g3|20|21"), and state 20 the first.
            Assert.Equal("21", V("Activities/Activity[Guid='g2']/PosSubProcesses/SubProcess/SubProId"));
            Assert.Equal("EOR", V("States/State[SttId='20']/SttType"));
            Assert.Equal("20", V("SubProcesses/SubProcess[SubProId='21']/SubProcessStateId"));
            // ActId 40 is the LastDSLElement given above, and subprocess 31 is the second number
            // on both gateways' links to g4.
            Assert.Equal("40", V("States/State[SttId='20']/Conditions/Condition/NotifyEntity/ActId"));
            Assert.Equal("31", V("Activities/Activity[ActId='40']/PosSubProcesses/SubProcess/SubProId"));
            // Subprocess 23 is g7's idSubProPetri, and g6 reaches g7 through it.
            Assert.Equal("6", V("SubProcesses/SubProcess[SubProId='23']/Activities/Activity/ActId"));
            Assert.Equal("END", V("States/State[SttId='30']/SttType"));
            Assert.NotNull(bp.SelectSingleNode("Activities/Activity[Guid='g4']/PreStates/State[SttId='30']"));
            Assert.Equal("Importe", V("Attributes/Attribute/AtrId"));
            Assert.Equal("Gestor", V("Profiles/Profile/PrfId"));
            Assert.Equal("Compras", V("Properties/Description/Languages/Language[Default='1']/Description"));
            Assert.Equal(3, d.SelectNodes("/BPDefinition/Panels/Panel").Count);
            // This string is built from g5: its identity 5, its name Entrada and 13, the last
            // number on its link to g2.
            Assert.Equal("5^Entrada^13|", r[3]);
        }

        /// <summary>
        /// Runs the same conversion as the first test, with the given model and attribute text, and
        /// parses only element 0 of the result.
        /// </summary>
        static XmlDocument Definition(string pbpx, string attributes)
        {
            var d = new XmlDocument();
            d.LoadXml(new PetriParser { ProcessProfiles = Profiles, ProcessAttributes = attributes, LastDSLElement = 40 }.GetPetriDefinition(pbpx, "file:///c:/Compras.pbpx")[0]);
            return d;
        }

        [Fact]
        public void GetPetriDefinition_KeepsLessThanAndAmpersandInAttributeDescription()
        {
            // The description holds escaped '<' and '&'. InnerText gives them back as plain
            // characters only if the conversion wrote them escaped once, neither raw nor escaped
            // twice.
            XmlDocument d = Definition(Pbpx, Attributes.Replace("<Description>Importe</Description>", "<Description>Importe &lt; 5 &amp; IVA</Description>"));
            Assert.Equal("Importe < 5 & IVA", d.SelectSingleNode("//BusinessProcess/Attributes/Attribute/Description/Languages/Language/Description").InnerText);
        }

        [Fact]
        public void GetPetriDefinition_GivesEachActivityEventItsOwnDispatcherCondition()
        {
            // Turns g2's self-closing tag into an element holding activityEvents: two rule events
            // (EventIn, EventOut), one message event and one timer event (both EventMiddle). The
            // asserts expect EventIn under Init, EventMiddle under Due in document order, and
            // EventOut under End.
            string pbpx = Pbpx.Replace(@"nextId=""conditionOR|3|g3|20|21""/>", @"nextId=""conditionOR|3|g3|20|21""><activityEvents>"
                + @"<eventIntermediateRULE identity=""11"" type=""EventIn"" name=""Entrada""/><eventIntermediateMSG identity=""9"" type=""EventMiddle"" name=""Aviso""/>"
                + @"<eventIntermediateRULE identity=""10"" type=""EventOut"" name=""Salida""/><eventIntermediateTIMER identity=""12"" type=""EventMiddle"" name=""Plazo""/></activityEvents></activities>");
            XmlDocument d = Definition(pbpx, Attributes);
            string Names(string type) => string.Join(",", d.SelectNodes("//Activity[Guid='g2']/Events/Event[Type='" + type + "']//Dispatcher/Description").Cast<XmlNode>().Select(n => n.InnerText));
            Assert.Equal("Entrada", Names("Init"));
            Assert.Equal("Aviso,Plazo", Names("Due"));
            Assert.Equal("Salida", Names("End"));
            // Splitting on '\n' and trimming each line keeps stray '\r' characters and indentation
            // out of the comparison.
            string Lines(XmlNode n) => string.Join("|", n.InnerText.Trim().Split('\n').Select(l => l.Trim()));
            // Every event must carry this fixed condition code, one copy per event, not one shared
            // block.
            Assert.All(d.SelectNodes("//Activity[Guid='g2']/Events//DispatcherCondition/EvalCode").Cast<XmlNode>(), n => Assert.Equal("Function EvalCondition|EvalCondition=True|End Function", Lines(n)));
            Assert.All(d.SelectNodes("//Activity[Guid='g2']/Events//Script/EvalCode").Cast<XmlNode>(), n => Assert.Equal("Sub Main '//Don't Clear|End Sub", Lines(n)));
        }

        [Fact]
        public void GetPetriDefinition_KeepsGatewaySubprocessActivitiesPastAMissingTarget()
        {
            // Adds a link to g9, an element the model does not hold, after g6 on the links out of
            // both gateways, and gives g7 an insideCondition of a single space. Even so, g6 must
            // still appear in subprocesses 21 and 23.
            string pbpx = Pbpx.Replace("activities|6|g6|20|21\"/>", "activities|6|g6|20|21^activities|9|g9|20|21\"/>")
                .Replace("activities|6|g6|22|23\"/>", "activities|6|g6|22|23^activities|9|g9|22|23\" insideCondition=\" \"/>");
            XmlDocument d = Definition(pbpx, Attributes);
            foreach (string subProId in new[] { "21", "23" })
                Assert.NotNull(d.SelectSingleNode("//SubProcesses/SubProcess[SubProId='" + subProId + "']/Activities/Activity[normalize-space(ActId)='6']"));
        }

        [Fact]
        public void GetPetriProfiles_KeepsLessThanAndAmpersandInParticipantDescription()
        {
            string participants = Profiles.Replace("<Description>G</Description>", "<Description>Compras &amp; Pagos &lt;Norte&gt;</Description>");
            var d = new XmlDocument();
            // The participants text is HTML-encoded before the call. The result is wrapped in a
            // <Profiles> element so that LoadXml gets a single root.
            d.LoadXml("<Profiles>" + new BPEngineProfile { PetriActivity = "<Activities/>" }.GetPetriProfiles(System.Net.WebUtility.HtmlEncode(participants)) + "</Profiles>");
            Assert.Equal("Compras & Pagos <Norte>", d.SelectSingleNode("/Profiles/Profile/Documentation/Languages/Language/Description")?.InnerText);
        }

        [Fact]
        public void ConvertPBPXToXPDL_BuildsPackage()
        {
            var d = new XmlDocument();
            d.LoadXml(new ParserXPDL { ProcessProfiles = Profiles, ProcessAttributes = Attributes }.ConvertPBPXToXPDL(Pbpx));
            Assert.Equal("Gestor", d.SelectSingleNode("/Package/Participants/Participant/@Name").Value);
            // The pool Id p0 comes from designerModel's Id, and the lane Id l1 from the inner
            // pools element.
            Assert.Equal("l1", d.SelectSingleNode("/Package/Pools/Pool[@Id='p0']/Lanes/Lane/@Id").Value);
            XmlNode wp = d.SelectSingleNode("/Package/WorkflowProcesses/WorkflowProcess[@Name='Compras']");
            // Seven activities, one for each element of the model, start link and gateways
            // included.
            Assert.Equal(7, wp.SelectNodes("Activities/Activity").Count);
            // Maps a model Id to the XPDL activity Id through the ExtendedAttribute that holds it.
            string Id(string guid) => wp.SelectSingleNode("Activities/Activity[ExtendedAttributes/ExtendedAttribute/@Value='" + guid + "']/@Id").Value;
            Assert.NotNull(wp.SelectSingleNode("Activities/Activity[@Id='" + Id("g4") + "']/Event/EndEvent"));
            // The expected transitions follow the nextId links of g1, g5, g2 and g3.
            foreach (var (from, to) in new[] { ("g1", "g2"), ("g5", "g2"), ("g2", "g3"), ("g3", "g4") })
                Assert.NotNull(wp.SelectSingleNode("Transitions/Transition[@From='" + Id(from) + "' and @To='" + Id(to) + "']"));
            // g3 has two outgoing links. SelectSingleNode takes the first transition from g3 and
            // the first TransitionRef of its XOR split, and the two must be the same.
            Assert.Equal(wp.SelectSingleNode("Transitions/Transition[@From='" + Id("g3") + "']/@Id").Value,
                wp.SelectSingleNode("Activities/Activity[@Id='" + Id("g3") + "'][Route/@GatewayType='XOR']/TransitionRestrictions/TransitionRestriction/Split/TransitionRefs/TransitionRef/@Id").Value);
        }

        [Fact]
        public void ConvertPBPXToXPDL_EscapesNamesAndWritesTimerStart()
        {
            // &amp; in the model reaches the XPath queries as '&'. The startTimer is placed before
            // the startLink so that it is part of the same pool's elements.
            string pbpx = Pbpx.Replace(@"name=""Compras""", @"name=""Compras &amp; Pagos""").Replace(@"name=""Revisar""", @"name=""Revisar &amp; firmar""")
                .Replace("<startLink ", @"<startTimer identity=""8"" Id=""g8"" name=""Cada lunes"" nextId=""activities|2|g2|14|15""/><startLink ");
            var d = new XmlDocument();
            d.LoadXml(new ParserXPDL { ProcessProfiles = Profiles, ProcessAttributes = Attributes }.ConvertPBPXToXPDL(pbpx));
            XmlNode wp = d.SelectSingleNode("/Package/WorkflowProcesses/WorkflowProcess[@Name='Compras & Pagos']");
            Assert.NotNull(wp.SelectSingleNode("Activities/Activity[@Name='Revisar & firmar']"));
            Assert.NotNull(wp.SelectSingleNode("Activities/Activity[@Name='Cada lunes']/Event/StartEvent[@Trigger='Timer']"));
            Assert.NotNull(wp.SelectSingleNode("Transitions/Transition[@From=../../Activities/Activity[@Name='Cada lunes']/@Id and @To=../../Activities/Activity[@Name='Revisar & firmar']/@Id]"));
        }

        [Fact]
        public void SaveToEventLog_WritesLogFile()
        {
            string path = Path.GetTempFileName();
            // The variable points the event log at the temp file. File and variable are restored
            // before the asserts, so a failed assert still leaves the machine clean.
            System.Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + path);
            new BPMNSaveLog().SaveToEventLog(path, "Ns", "Cls", "Metodo", "fallo de prueba");
            string log = File.ReadAllText(path);
            File.Delete(path);
            System.Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
            Assert.Contains("//- Method:    Metodo", log);
            Assert.Contains("//- Error:     fallo de prueba", log);
        }
    }
}
