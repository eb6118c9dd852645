/*
 * Builds Profile entities from an XML list of participants, each with a tree of menu items read
 * from the participant's Definition element. GetPetriProfilesFromDSL walks the participants, and
 * GetProfileMenuItem parses one menu level and recurses into nested MenuItems. Each item's
 * BusinessProcessProperties are resolved against the activities of the business process passed in,
 * matching by GUID text to fill activity and subprocess ids. Filters arrive as compressed text
 * that is decompressed before parsing, while functions are parsed from plain XML. Missing required
 * child elements or non-numeric ids make parsing throw.
 */
namespace Jalrevik.TeldeRa.PetriParser
{

    #region Using directives
    using System.Xml;
    using System.Collections.Generic;
    using System.Linq;
    using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
    using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;
    using System.Web;
    using Elrevio.LorneZa.Helpers.Compression;
    #endregion

    public static class PetriProfiles
    {

        /// <summary>
        /// An empty or null input returns an empty array; the business process is only read for
        /// activity lookups and is not changed here.
        /// </summary>
        public static Profile[] GetPetriProfilesFromDSL(string pDSLProfiles, ref BusinessProcess pBusinessProcess)
        {
            #region Obtenemos Profiles

            List<Profile> _lstProfiles = new List<Profile>();
            Profile _Profile;

            if (!string.IsNullOrEmpty(pDSLProfiles))
            {
                XmlDocument _xmlDocProfiles = new XmlDocument();
                _xmlDocProfiles.LoadXml(pDSLProfiles);

                // Every Participant at any depth becomes one profile and needs Id, Documentation
                // and Definition children. Entities is left empty, and the extended documentation
                // holds one Extended entry with no languages.
                foreach (XmlNode _xmlNodeProfile in _xmlDocProfiles.SelectNodes("//Participant"))
                {
                    _Profile = new Profile();
                    _Profile.PrfIdByString = _xmlNodeProfile.SelectSingleNode("Id").InnerText;
                    _Profile.Documentation = new Documentation();
                    _Profile.Documentation.Languages = new Languages();
                    _Profile.Documentation.Languages.Language = PectriCommon
                        .GetDocumentationNode(_xmlNodeProfile.SelectSingleNode("Documentation").OuterXml).ToArray();

                    _Profile.Entities = new ProfileEntities();

                    _Profile.ExtendedDocumentation = new ExtendedDocumentation();
                    List<ExtendedDocumentationExtDoc> _lstExtDocumentation = new List<ExtendedDocumentationExtDoc>();
                    _lstExtDocumentation.Add(new ExtendedDocumentationExtDoc()
                    {
                        NameByString = "Extended",
                        Documentation = new Documentation()
                        {
                            Languages = new Languages()
                        }
                    });
                    _Profile.ExtendedDocumentation.ExtDoc = _lstExtDocumentation.ToArray();
                    _lstExtDocumentation = null;

                    // OuterXml passes the whole Definition element, wrapper included, and
                    // GetProfileMenuItem strips the wrapper when the content is a CDATA section.
                    _Profile.MenuItems = GetProfileMenuItem(_xmlNodeProfile.SelectSingleNode("Definition").OuterXml, pBusinessProcess);
                    

                    _lstProfiles.Add(_Profile);
                    _Profile = null;
                }

                _xmlDocProfiles = null;
            }

            _Profile = null;

            return _lstProfiles.ToArray();
            #endregion
        }

        #region MenuItem

        private static MenuItems GetProfileMenuItem(string pMenuItemsDefinition, BusinessProcess pBusinessProcess)
        {
            #region Obtenemos MenuItems
            MenuItems _MenuItems = new MenuItems();
            List<MenuItem> _lstMenuItem = new List<MenuItem>();
            MenuItem _MenuItem;

            // The Replace calls remove the exact Definition opening tag followed by a CDATA start,
            // and the matching closing pair. If nothing is left, for example a Definition holding
            // an empty CDATA section, an item list with no entries is returned.
            if (!string.IsNullOrEmpty(pMenuItemsDefinition) && !string.IsNullOrEmpty(pMenuItemsDefinition.Replace("<Definition><![CDATA[", "").Replace("]]></Definition>", "")))
            {
                XmlDocument _xmlDocMenu = new XmlDocument();
                // Without that wrapper the string is loaded as given; the recursive call takes
                // this path with a MenuItems element.
                if (pMenuItemsDefinition.Contains("<Definition><![CDATA["))
                {
                    _xmlDocMenu.LoadXml(pMenuItemsDefinition.Replace("<Definition><![CDATA[", "").Replace("]]></Definition>", ""));
                }
                else
                {
                    _xmlDocMenu.LoadXml(pMenuItemsDefinition);
                }


                // The path is absolute, so items are found only when the document root is
                // MenuItems, and nested levels are left to the recursive call below.
                foreach (XmlNode _xmlNodeMenuItem in _xmlDocMenu.SelectNodes("/MenuItems/MenuItem"))
                {
                    _MenuItem = new MenuItem();

                    // MenuItemId must parse as a long, and other text throws a FormatException.
                    _MenuItem.MenuItemId = long.Parse(_xmlNodeMenuItem.SelectSingleNode("MenuItemId").InnerText);
                    _MenuItem.Key = _xmlNodeMenuItem.SelectSingleNode("Key").InnerText;
                    _MenuItem.Type = _xmlNodeMenuItem.SelectSingleNode("Type").InnerText;
                    
                    // Both branches pass the same BusinessProcessProperties XML; only the activity
                    // key differs, being either the GUID text or an empty string.
                    if (!string.IsNullOrEmpty(_xmlNodeMenuItem.SelectSingleNode("Activity/ActivityGuid").InnerText))
                        _MenuItem.BusinessProcessProperties = GetprofileMenuItemBusinessProcess(
                            _xmlNodeMenuItem.SelectSingleNode("BusinessProcessProperties").OuterXml,
                            _xmlNodeMenuItem.SelectSingleNode("Activity/ActivityGuid").InnerText, pBusinessProcess);
                    else
                        _MenuItem.BusinessProcessProperties = GetprofileMenuItemBusinessProcess(
                            _xmlNodeMenuItem.SelectSingleNode("BusinessProcessProperties").OuterXml,
                            "", pBusinessProcess);

                    

                    // A non-empty MenuItems child is parsed by a recursive call, so menus nest as
                    // deep as the XML does; otherwise the item gets a fresh MenuItems object.
                    if (!string.IsNullOrEmpty(_xmlNodeMenuItem.SelectSingleNode("MenuItems").InnerText))
                        _MenuItem.MenuItems = GetProfileMenuItem(_xmlNodeMenuItem.SelectSingleNode("MenuItems").OuterXml, pBusinessProcess);
                    else
                        _MenuItem.MenuItems = new MenuItems();

                    Activity _Act = pBusinessProcess.Activities.Activity.ToList().Find(_Act2 => _Act2.ActId == _MenuItem.BusinessProcessProperties.ActId);

                    // The description is read with an empty id, whereas attributes pass their own
                    // id.
                    _MenuItem.Description = PectriCommon
                        .GetDescriptionNode(_xmlNodeMenuItem.SelectSingleNode("Description").OuterXml, string.Empty);
                    _lstMenuItem.Add(_MenuItem);
                    _MenuItem = null;
                }

                _xmlDocMenu = null;
            }

            // The MenuItem array is always assigned, and holds no entries when the definition was
            // empty.
            _MenuItems.MenuItem = _lstMenuItem.ToArray();

            return _MenuItems;
            #endregion
        }

        private static MenuItemBusinessProcessProperties GetprofileMenuItemBusinessProcess(string pMenuItemBusinessProcess, string pActGuid, BusinessProcess pBusinessProcess)
        {
            #region GetProfileMenuItemBusinessProcess
            MenuItemBusinessProcessProperties _MenuItemBP = new MenuItemBusinessProcessProperties();

            // An empty input returns the new properties object with nothing assigned by this
            // method.
            if (!string.IsNullOrEmpty(pMenuItemBusinessProcess))
            {
                XmlDocument _xmlDocMenuItemBP = new XmlDocument();
                _xmlDocMenuItemBP.LoadXml(pMenuItemBusinessProcess);

                // Activities are matched by comparing the string form of their GUID with the menu
                // item's text, using exact, case-sensitive string equality.
                Activity _Act = pBusinessProcess.Activities.Activity.ToList().Find(_Act2 => _Act2.GUID.ToString() == pActGuid);
                
                _MenuItemBP.SubProId = 0;

                // A matched activity supplies ActId, and supplies SubProId only when its Type is
                // I; without a match both ids are 0.
                if (_Act != null)
                {
                    _MenuItemBP.ActId = _Act.ActId;
                    if (_Act.Type == "I")
                        _MenuItemBP.SubProId = _Act.SubProId;
                }
                else
                    _MenuItemBP.ActId = 0;

                // The first Filters and Functions elements anywhere in the XML are used, and both
                // must exist. Filters is checked and passed as InnerText because its content is
                // compressed text rather than child elements, while Functions is passed as
                // OuterXml and parsed as XML.
                if (!string.IsNullOrEmpty(_xmlDocMenuItemBP.SelectSingleNode("//Filters").InnerText))
                    _MenuItemBP.Filters = GetProfileMenuItemFilter(_xmlDocMenuItemBP.SelectSingleNode("//Filters").InnerText);
                else
                    _MenuItemBP.Filters = new MenuItemBusinessProcessPropertiesFilters();

                if (!string.IsNullOrEmpty(_xmlDocMenuItemBP.SelectSingleNode("//Functions").InnerText))
                    _MenuItemBP.Functions = GetProfileMenuItemBPFunctions(_xmlDocMenuItemBP.SelectSingleNode("//Functions").OuterXml);
                else
                    _MenuItemBP.Functions = new Functions();

                _xmlDocMenuItemBP = null;
            }

            return _MenuItemBP;
            #endregion
        }

        private static MenuItemBusinessProcessPropertiesFilters GetProfileMenuItemFilter(string pMenuItemFilter)
        {
            #region GetProfileMenuItemFilter
            MenuItemBusinessProcessPropertiesFilters _MenuItemFilters = new MenuItemBusinessProcessPropertiesFilters();

            List<Filter> _lstFilters = new List<Filter>();
            
            if (!string.IsNullOrEmpty(pMenuItemFilter))
            {
                Filter _Filter;

                XmlDocument _xmlDocMenuItemFilter = new XmlDocument();

                // The decompressed text is wrapped in a Filters root so that several Filter
                // fragments load as one document.
                _xmlDocMenuItemFilter.LoadXml("<Filters>" + Elrevio.LorneZa.Helpers.Compression.CompressionHelper.Decompress(pMenuItemFilter) + "</Filters>");
                foreach (XmlNode _xmlNodeMenuItemFilter in _xmlDocMenuItemFilter.SelectNodes("//Filter"))
                {
                    _Filter = new Filter();

                    // FilterId must parse as a long, and AtrId and EvalType are kept as text.
                    _Filter.FilterId = long.Parse(_xmlNodeMenuItemFilter.SelectSingleNode("FilterId").InnerText);
                    _Filter.AtrIdByString = _xmlNodeMenuItemFilter.SelectSingleNode("AtrId").InnerText;
                    _Filter.EvalTypeByString = _xmlNodeMenuItemFilter.SelectSingleNode("EvalType").InnerText;
                    // An AtrValue holding a PECTRAATTRIBUTES element is rewrapped in that tag;
                    // otherwise the text alone goes into a CDATA section. In both cases InnerText
                    // drops any inner markup, so a value of 5 becomes 5 inside a CDATA section.
                    if (_xmlNodeMenuItemFilter.SelectSingleNode("AtrValue").SelectSingleNode("PECTRAATTRIBUTES") == null)
                        _Filter.AtrValue = "<![CDATA[" + _xmlNodeMenuItemFilter.SelectSingleNode("AtrValue").InnerText + "]]>";
                    else
                        _Filter.AtrValue = "<PECTRAATTRIBUTES><![CDATA[" + _xmlNodeMenuItemFilter.SelectSingleNode("AtrValue").InnerText + "]]></PECTRAATTRIBUTES>";
                    // HtmlDecode runs on the whole wrapped string, CDATA markers included, so
                    // entity-encoded characters in the value are restored. For example, "&lt;"
                    // becomes "<".
                    _Filter.AtrValue = HttpUtility.HtmlDecode(_Filter.AtrValue);
                    _lstFilters.Add(_Filter);
                    _Filter = null;
                }

                _xmlDocMenuItemFilter = null;
            }

            // The Filter array is assigned even when no filters were read, leaving an empty array.
            _MenuItemFilters.Filter = _lstFilters.ToArray();

            _lstFilters = null;

            return _MenuItemFilters;
            #endregion
        }

        private static Functions GetProfileMenuItemBPFunctions(string pMenuItemBPFunctions)
        {
            #region GetProfileMenuItemBPFunctions
            Functions _MenuItemFunctions = new Functions();

            List<Function> _lstFunctions = new List<Function>();

            if (!string.IsNullOrEmpty(pMenuItemBPFunctions))
            {
                Function _Function;

                XmlDocument _xmlDocMenuItemFunction = new XmlDocument();

                _xmlDocMenuItemFunction.LoadXml(pMenuItemBPFunctions);
                // Every Function element at any depth is read and needs all seven Properties
                // children; Default must parse as a long.
                foreach (XmlNode _xmlNodeMenuItemFunction in _xmlDocMenuItemFunction.SelectNodes("//Function"))
                {
                    _Function = new Function();

                    _Function.Properties = new FunctionProperties();
                    _Function.Properties.Id = (_xmlNodeMenuItemFunction.SelectSingleNode("Properties/Id").InnerText);
                    _Function.Properties.Description = (_xmlNodeMenuItemFunction.SelectSingleNode("Properties/Description").InnerText);
                    _Function.Properties.TypeId = (_xmlNodeMenuItemFunction.SelectSingleNode("Properties/TypeId").InnerText);
                    _Function.Properties.Version = (_xmlNodeMenuItemFunction.SelectSingleNode("Properties/Version").InnerText);
                    _Function.Properties.Category = (_xmlNodeMenuItemFunction.SelectSingleNode("Properties/Category").InnerText);
                    _Function.Properties.Default = long.Parse(_xmlNodeMenuItemFunction.SelectSingleNode("Properties/Default").InnerText);
                    _Function.Properties.TypeVertical = (_xmlNodeMenuItemFunction.SelectSingleNode("Properties/TypeVertical").InnerText);
                    // Remarks, Package, Image and Definition are not read from the XML; PkgId and
                    // Image receive new plain object instances.
                    _Function.Properties.Remarks = "";
                    _Function.Package = new FunctionPackage();
                    _Function.Package.PkgId = new object();

                    _Function.Image = new object();
                    _Function.Definition = new FunctionDefinition();

                    _lstFunctions.Add(_Function);

                    _Function = null;


                }

                _xmlDocMenuItemFunction = null;
            }

            // As with filters, an empty input still yields a Functions object with an empty
            // Function array.
            _MenuItemFunctions.Function = _lstFunctions.ToArray();

            _lstFunctions = null;

            return _MenuItemFunctions;
            #endregion
        }

        #endregion
    }
}
