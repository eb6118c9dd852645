/*
 * Turns an XML list of attribute definitions into an array of Attribute entities. As a side
 * effect, it gives every activity of the business process a reference list naming all of those
 * attributes. Each Attribute node yields one entity with its id, data type, description and
 * documentation, fixed empty initial values, and flags taken from its SaveLog and
 * VisibleFilterInbox children.
 */
namespace Jalrevik.TeldeRa.PetriParser
{

    #region Using directives
    using System.Xml;
    using System.Collections.Generic;
    using System.Linq;
    using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
    #endregion

    public static class PetriAttributes
    {

        /// <summary>
        /// An empty or null input still reaches the activity loop, so every activity ends up with
        /// an empty attribute list and an empty array is returned. The ref parameter is only used
        /// to change the activities and is never reassigned.
        /// </summary>
        public static Attribute[] GetPetriAttributesFromDSL(string pDSLAttributes, ref BusinessProcess pBusinessProcess)
        {
            #region Obtenemos Attirbutes

            List<Attribute> _lstAttributes = new List<Attribute>();
            List<ActivityAttributesAttribute> _lstActAttributes = new List<ActivityAttributesAttribute>();

            if (!string.IsNullOrEmpty(pDSLAttributes))
            {
                Attribute _Attribute;
                XmlDocument _xmlDocAttributes = new XmlDocument();

                _xmlDocAttributes.LoadXml(pDSLAttributes);

                // The path matches Attribute elements at any depth. Each must have Id, DataType,
                // Descriptions, SaveLog and VisibleFilterInbox children, because a missing one
                // makes SelectSingleNode return null and the following property access throw.
                foreach (XmlNode _xmlNodeAttribute in _xmlDocAttributes.SelectNodes("//Attribute"))
                {
                    _Attribute = new Attribute();
                    _Attribute.AtrId = _xmlNodeAttribute.SelectSingleNode("Id").InnerText;
                    _Attribute.AtrDataType = _xmlNodeAttribute.SelectSingleNode("DataType").InnerText;
                    _Attribute.Description = PectriCommon
                        .GetDescriptionNode(_xmlNodeAttribute.SelectSingleNode("Descriptions").OuterXml, _Attribute.AtrId);
                    _Attribute.AtrInitialValue = "";
                    _Attribute.AtrInitialExtendedValue = new AttributeAtrInitialExtendedValue();
                    _Attribute.AtrInitialExtendedValue.FileName = "";
                    _Attribute.AtrInitialExtendedValue.ContentType = "";
                    // Initial values are not read from the XML: the value, file name and content
                    // type are empty strings and Data is a one-element byte array.
                    _Attribute.AtrInitialExtendedValue.Data = new byte[1];
                    _Attribute.Documentation = new Documentation();
                    _Attribute.Documentation.Languages = new Languages();
                    _Attribute.Documentation.Languages.Language = PectriCommon
                        .GetDocumentationNode(_xmlNodeAttribute.SelectSingleNode("Descriptions").OuterXml).ToArray();
                    _Attribute.ExtendedDocumentation = new ExtendedDocumentation();
                    List<ExtendedDocumentationExtDoc> _lstExtDocumentation = new List<ExtendedDocumentationExtDoc>();
                    // Each attribute gets a single extended documentation entry named Extended
                    // whose Languages object has no languages set.
                    _lstExtDocumentation.Add(new ExtendedDocumentationExtDoc()
                    {
                        NameByString = "Extended",
                        Documentation = new Documentation()
                        {
                            Languages = new Languages()
                        }
                    });
                    _Attribute.ExtendedDocumentation.ExtDoc = _lstExtDocumentation.ToArray();
                    _lstExtDocumentation = null;

                    _Attribute.SetActivities = new AttributeSetActivities();
                    _Attribute.ExtendedPropertiesGroups = new ExtendedPropertiesGroups();

                    // The comparison is exact and case-sensitive, so only the text True gives 1,
                    // while true or an empty element gives 0. SaveLog is stored as a number but
                    // VisibleFilterInbox as the string 1 or 0.
                    if (_xmlNodeAttribute.SelectSingleNode("SaveLog").InnerText.Equals("True"))
                    {
                        _Attribute.SaveLog = 1;
                    }
                    else
                    {
                        _Attribute.SaveLog = 0;
                    }

                    if (_xmlNodeAttribute.SelectSingleNode("VisibleFilterInbox").InnerText.Equals("True"))
                    {
                        _Attribute.VisibleFilterInbox = "1";
                    }
                    else
                    {
                        _Attribute.VisibleFilterInbox = "0";
                    }


                    _lstAttributes.Add(_Attribute);

                    // Only the id is copied into the activity reference list, which keeps the same
                    // order as the attributes in the XML.
                    _lstActAttributes.Add(new ActivityAttributesAttribute()
                    {
                        AtrId = _Attribute.AtrId
                    });

                    _Attribute = null;
                }

                _xmlDocAttributes = null;

            }

            // Each activity's existing Attributes are replaced. ToArray runs once per activity, so
            // each gets its own array, but all of them hold the same ActivityAttributesAttribute
            // objects.
            pBusinessProcess.Activities.Activity.ToList()
                .ForEach(_Act => 
                    {
                        _Act.Attributes = new ActivityAttributes();
                        _Act.Attributes.Attribute = _lstActAttributes.ToArray();
                    }
                );

            _lstActAttributes = null;
            return _lstAttributes.ToArray();
            #endregion
        }
    }
}
