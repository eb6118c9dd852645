/*
 * Turns diagram shapes into XPDL Activity entries on a ProcessType, appending each one to the end
 * of pProcess.Activities.Activity. Every Add method builds an Activity from the shape's model
 * element: the Id, the Name, NodeGraphicsInfos from GetNodeGraphicsInfos, and an extended
 * attribute holding the element's GetXML() text. The composite-shape overload of AddActivities
 * also matches participants to the activity as performers. For each side that has EventIn or
 * EventOut child events, it appends a generated "init_" or "end_" activity carrying a
 * ScriptTaskDispatchers script, and records that activity's id in the caller's transition
 * dictionaries. The flow-shape overload takes its script text straight from the model element, and
 * the remaining methods emit start or end events.
 */
using System;
using System.Linq;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Jalrevik.TeldeRa.XPDL;

namespace Jalrevik.TeldeRa
{
	#region TeldeRaCommandSet
	internal partial class TeldeRaCommandSet : TeldeRaCommandSetBase
	{
		#region Methods
		/// <summary>
		/// Exports a composite activity shape. pNewDestTrans and pNewFromTrans are shared across
		/// calls and receive chained id redirects for the generated init_ and end_ activities.
		/// </summary>
		private void AddActivities(ProcessType pProcess, ActivityComShape pShape, Lane pLane, float pfDpiX, float pfDpiY , System.Collections.Generic.Dictionary<string, string> pNewDestTrans , System.Collections.Generic.Dictionary<string, string> pNewFromTrans) 
		{
			Activity lActivity = new Activity();
			// pShape.ModelElement must be an Activities: otherwise the as cast yields null and
			// reading Id throws.
			lActivity.Id = (pShape.ModelElement as Activities).Id.ToString();
			lActivity.Name = (pShape.ModelElement as Activities).Name; 
			lActivity.NodeGraphicsInfos = GetNodeGraphicsInfos(pShape, pLane, pfDpiX, pfDpiY);
			lActivity.Performers = new Performers();
			// Items[1] is cast directly to Participants, so an object of another type in that slot
			// throws InvalidCastException.
			if(pProcess.Items[1] != null && ((Participants)pProcess.Items[1]).Participant != null && ((Participants)pProcess.Items[1]).Participant.Length > 0)
			{
				foreach(Participant lParticipant in ((Participants)pProcess.Items[1]).Participant)
				{
					// A participant becomes a performer when any ActivityGuid in its
					// ProfXmlDefinition XML equals this activity's id. The break adds each
					// participant at most once, even if the GUID appears in several menu items.
					ExtendedAttribute1 lExtAtt = lParticipant.ExtendedAttributes.FirstOrDefault(s => s.Name == "ProfXmlDefinition");
					if(lExtAtt != null)
					{
						XmlDocument lXmlMenuItems = new XmlDocument();
						lXmlMenuItems.LoadXml(lExtAtt.Value);
						XmlNodeList lXmlNodeList = lXmlMenuItems.SelectNodes("/MenuItems/MenuItem/Activity/ActivityGuid");
						foreach(XmlNode lXmlNode in lXmlNodeList)
						{
							if(lXmlNode.InnerText == lActivity.Id)
							{
								Performer lPerformer = new Performer();
								lPerformer.Value = lParticipant.Id;
								Performer[] lPerformers = lActivity.Performers.Performer;
								// Array.Resize on a null array creates a one-element array;
								// otherwise the array grows by one, so 2 performers become 3.
								Array.Resize(ref lPerformers, lPerformers == null ? 1 : lPerformers.Length + 1);
								lPerformers[lPerformers.Length - 1] = lPerformer;
								lActivity.Performers.Performer = lPerformers;
								break;
							}
						}
					}
				}
			}

			// Setting InnerText stores the serialized model XML as escaped text, not as child
			// nodes.
			lActivity.ExtendedAttributes = new ExtendedAttribute1[1];
			ExtendedAttribute1 lEAActivities = new ExtendedAttribute1();
			lEAActivities.Name = "Activities";
			XmlDocument lXmlActivitiesProp = new XmlDocument();
			XmlElement lXmlActivities = lXmlActivitiesProp.CreateElement("Activities");
			lXmlActivities.InnerText = pShape.ModelElement.GetXML();
			lEAActivities.Items = new XmlElement[1];
			lEAActivities.Items[0] = lXmlActivities;
			lActivity.ExtendedAttributes[0] = lEAActivities;
			// The main activity is appended before any generated init_ or end_ activity, which
			// keeps that order in the process array.
			Activity[] lActivitiesArray = pProcess.Activities.Activity;
			Array.Resize(ref lActivitiesArray, lActivitiesArray == null ? 1 : lActivitiesArray.Length + 1);
			lActivitiesArray[lActivitiesArray.Length - 1] = lActivity;
			pProcess.Activities.Activity = lActivitiesArray;
			// This first scan only decides which sides need a generated activity. EventMiddle
			// children are handled after the loop.
			bool lbInEvent = false;
			bool lbOutEvent = false;
			foreach(ShapeElement lChildShape in pShape.RelativeChildShapes)
			{
				if(lChildShape.ModelElement is ActivityEvent)
				{
					if((lChildShape.ModelElement as ActivityEvent).Type == "EventIn")
					{
						lbInEvent = true;
					}
					else if((lChildShape.ModelElement as ActivityEvent).Type == "EventOut")
					{
						lbOutEvent = true;
					}
				}
			}
			// Pass 0 handles EventIn and pass 1 handles EventOut. Each side with at least one
			// event yields exactly one generated activity, placed with an extra -0.5 or 0.5
			// argument to GetNodeGraphicsInfos.
			for(int lInOut = 0; lInOut<2;lInOut++)                                                          
			{
				if(((lInOut == 0) && (lbInEvent == true))
					|| ((lInOut == 1) && (lbOutEvent == true)))
				{
					Activity lActParallel = new Activity();
					// A new GUID is used on every export, so the id of the generated activity
					// changes each time.
					lActParallel.Id = Guid.NewGuid().ToString();
					lActParallel.Name = (lInOut == 0 ? "init_" + lActivity.Name : "end_" + lActivity.Name);
					lActParallel.NodeGraphicsInfos = GetNodeGraphicsInfos(pShape, pLane, pfDpiX, pfDpiY, (lInOut == 0 ? -0.5f : 0.5f));
					// Dispatcher Ids restart at 1 on each pass. For example, two EventIn children
					// give Ids 1 and 2, and a single EventOut child then gives Id 1.
					int liCounter = 1;
					XmlDocument lXmlDoc = new XmlDocument();
					lXmlDoc.PreserveWhitespace = true;
					XmlNode lXmlNode = lXmlDoc.CreateElement("ScriptTaskDispatchers");
					ExpressionType lExp = new ExpressionType();
					foreach(ShapeElement lChildShape in pShape.RelativeChildShapes)
					{
						if(lChildShape.ModelElement is ActivityEvent)
						{
							if(((lInOut == 0) && ((lChildShape.ModelElement as ActivityEvent).Type == "EventIn"))
								|| ((lInOut == 1) && ((lChildShape.ModelElement as ActivityEvent).Type == "EventOut")))
							{
								XmlNode lXmlNodeScriptTaskDispatcher = lXmlDoc.CreateElement("ScriptTaskDispatcher");

								XmlNode lXmlNodeScriptTaskDispatcherID = lXmlDoc.CreateElement("Id");
								lXmlNodeScriptTaskDispatcherID.InnerText = liCounter.ToString();
								liCounter++;

								XmlNode lXmlNodeScriptTaskDispatcherName = lXmlDoc.CreateElement("Name");
								// The event name goes into CDATA, so characters such as < and &
								// are written without escaping.
								XmlCDataSection lXmlSectionEvDef = lXmlDoc.CreateCDataSection((lChildShape.ModelElement as ActivityEvent).Name);
								lXmlNodeScriptTaskDispatcherName.AppendChild(lXmlSectionEvDef);

								XmlNode lXmlNodeScriptTaskDispatcherDescr = lXmlDoc.CreateElement("Description");
								XmlDocument lXmlDocDescr = new XmlDocument();
								// An empty Description leaves the element empty. A non-empty one
								// must be well-formed XML or LoadXml throws. The element then
								// takes the text of the Language whose Default child equals 1, or
								// an empty string if no language matches.
								if(!string.IsNullOrEmpty((lChildShape.ModelElement as ActivityEvent).Description))
								{
									lXmlDocDescr.LoadXml((lChildShape.ModelElement as ActivityEvent).Description);
									XmlNode lXmlNodeDescr = lXmlDocDescr.SelectSingleNode("/Description/Languages/Language[Default=1]/Description");
									lXmlNodeScriptTaskDispatcherDescr.InnerText = lXmlNodeDescr != null ? lXmlNodeDescr.InnerText : "";
								}

								XmlNode lXmlNodeScriptTaskDispatcherInterface = lXmlDoc.CreateElement("Interface");
								// The exact runtime type is compared, so subclasses do not match
								// and any other shape type leaves Interface empty.
								if (lChildShape.GetType() == typeof(EventInterMSG))
								{
									lXmlNodeScriptTaskDispatcherInterface.InnerText = "Robot Script";
								}
								else if (lChildShape.GetType() == typeof(EventInterRULE))
								{
									lXmlNodeScriptTaskDispatcherInterface.InnerText = "Business Rule";
								}

								XmlNode lXmlNodeScriptTaskDispatcherScript = lXmlDoc.CreateElement("Script");
								XmlDocument lXmlDocEventDefinition = new XmlDocument();
								if (!string.IsNullOrEmpty((lChildShape.ModelElement as ActivityEvent).EventDefinition))
								{
									lXmlDocEventDefinition.LoadXml((lChildShape.ModelElement as ActivityEvent).EventDefinition);
									// Only the first EvalCode node on this path is used. Its
									// InnerXml keeps any inner markup, and assigning it to
									// InnerText turns that markup into escaped text.
									XmlNode lXmlNodeEvalCode = lXmlDocEventDefinition.SelectSingleNode("/DispatcherCondition/Dispatchers/Dispatcher/FreeDefinition/RobotScript/Script/EvalCode");
									if (lXmlNodeEvalCode != null)
									{
										lXmlNodeScriptTaskDispatcherScript.InnerText = lXmlNodeEvalCode.InnerXml;
									}
								}

								lXmlNodeScriptTaskDispatcher.AppendChild(lXmlNodeScriptTaskDispatcherID);
								lXmlNodeScriptTaskDispatcher.AppendChild(lXmlNodeScriptTaskDispatcherName);
								lXmlNodeScriptTaskDispatcher.AppendChild(lXmlNodeScriptTaskDispatcherDescr);
								lXmlNodeScriptTaskDispatcher.AppendChild(lXmlNodeScriptTaskDispatcherInterface);
								lXmlNodeScriptTaskDispatcher.AppendChild(lXmlNodeScriptTaskDispatcherScript);
								lXmlNode.AppendChild(lXmlNodeScriptTaskDispatcher);
							}
						}
					}
					// The whole dispatcher document becomes one string in Text[0]. The flow-shape
					// overload instead stores one entry per line.
					lXmlDoc.AppendChild(lXmlNode);
					lExp.Text = new string[1];
					lExp.Text[0] = lXmlDoc.OuterXml;
					lExp.ScriptGrammar = "Text";
					TaskScript lTaskScript = new TaskScript();
					lTaskScript.Script = lExp; ;
					Task lTask = new Task();
					lTask.Item = lTaskScript;
					Implementation lImp = new Implementation();
					lImp.Items = new object[1];
					lImp.Items[0] = lTask;
					lActParallel.Item = lImp;

					
					// A new Activities element is created in the shape's store only to produce XML
					// for the extended attribute. Each generated activity consumes one
					// m_iLastIdentity value and one IdLastElement value from the DesignerModel,
					// which is reached as the grandparent of pShape.
					Activities lActivities = new Activities(pShape.Store.DefaultPartition);
					m_iLastIdentity++;
					lActivities.Identity = m_iLastIdentity;
					
					((DesignerModel)pShape.ParentShape.ParentShape.ModelElement).IdLastElement++;
					lActivities.IdActPetri = ((DesignerModel)pShape.ParentShape.ParentShape.ModelElement).IdLastElement;
					
					// This builds the same "Activities" extended attribute as the main activity,
					// but from the new element's XML.
					lActParallel.ExtendedAttributes = new ExtendedAttribute1[1];
					ExtendedAttribute1 lEAActivitiesProp = new ExtendedAttribute1();
					lEAActivitiesProp.Name = "Activities";
					XmlDocument lXmlActivitiesEAProp = new XmlDocument();
					XmlElement lXmlActivitiesEAPropNode = lXmlActivitiesProp.CreateElement("Activities");
					lXmlActivitiesEAPropNode.InnerText = lActivities.GetXML();
					lEAActivitiesProp.Items = new XmlElement[1];
					lEAActivitiesProp.Items[0] = lXmlActivitiesEAPropNode;
					lActParallel.ExtendedAttributes[0] = lEAActivitiesProp;

					Activity[] lParallelActivitiesArray = pProcess.Activities.Activity;
					Array.Resize(ref lParallelActivitiesArray, lParallelActivitiesArray == null ? 1 : lParallelActivitiesArray.Length + 1);
					lParallelActivitiesArray[lParallelActivitiesArray.Length - 1] = lActParallel;
					pProcess.Activities.Activity = lParallelActivitiesArray;

					// The loop follows existing redirects until it reaches an unmapped id, so Add
					// never sees a duplicate key. For example, if A→B already exists, the new id C
					// is stored as B→C, and looking up from A reaches A, then B, then C.
					if (lInOut == 0)
					{
						string lsOriginalId = lActivity.Id;
						while (pNewDestTrans.ContainsKey(lsOriginalId))
						{
							lsOriginalId = pNewDestTrans[lsOriginalId];
						}
						pNewDestTrans.Add(lsOriginalId, lActParallel.Id);
					}
					else
					{
						string lsOriginalId = lActivity.Id;
						while (pNewFromTrans.ContainsKey(lsOriginalId))
						{
							lsOriginalId = pNewFromTrans[lsOriginalId];
						}
						pNewFromTrans.Add(lsOriginalId, lActParallel.Id);
					}
				}
			}

			// EventMiddle events are not split into separate activities. Each one on an
			// EventInterMSG or EventInterRULE shape is appended to the main activity as an
			// "ActivityEvent" extended attribute, together with its bounding box.
			foreach (ShapeElement lChildShape in pShape.RelativeChildShapes)
			{
				if (lChildShape.GetType() == typeof(EventInterMSG) || lChildShape.GetType() == typeof(EventInterRULE))
				{
					if((lChildShape.ModelElement as ActivityEvent).Type == "EventMiddle")
					{
						ExtendedAttribute1[] lExtendedAttributes = lActivity.ExtendedAttributes;
						// No null check is needed because ExtendedAttributes was set to a
						// one-element array earlier, so the second middle event makes the length
						// 3.
						Array.Resize(ref lExtendedAttributes, lActivity.ExtendedAttributes.Length + 1);
						
						ExtendedAttribute1 lEAActivityEvent = new ExtendedAttribute1();
						lEAActivityEvent.Name = "ActivityEvent";
						XmlDocument lXmlDocDocAE = new XmlDocument();
						XmlElement lXmlActivityEvent = lXmlDocDocAE.CreateElement("ActivityEvent");
						lXmlActivityEvent.InnerText = ((ActivityEvent)lChildShape.ModelElement).GetXML();
						
						lEAActivityEvent.Items = new XmlElement[2];
						lEAActivityEvent.Items[0] = lXmlActivityEvent;
						
						XmlElement lXmlActivityEventBB = lXmlDocDocAE.CreateElement("ActivityEventBoundingBox");
						
						XmlAttribute lXmlAttributeX = lXmlDocDocAE.CreateAttribute("x");
						// double.ToString() uses the current culture, so the decimal separator
						// depends on locale, for example "1,5" versus "1.5".
						lXmlAttributeX.Value = lChildShape.BoundingBox.X.ToString();
						XmlAttribute lXmlAttributeY = lXmlDocDocAE.CreateAttribute("y");
						lXmlAttributeY.Value = lChildShape.BoundingBox.Y.ToString();
						
						lXmlActivityEventBB.Attributes.Append(lXmlAttributeX);
						lXmlActivityEventBB.Attributes.Append(lXmlAttributeY);
						
						lEAActivityEvent.Items[1] = lXmlActivityEventBB;
						
						lExtendedAttributes[lExtendedAttributes.Length - 1] = lEAActivityEvent;
						lActivity.ExtendedAttributes = lExtendedAttributes;
					}
				}
			}
		}

		/// <summary>
		/// Exports a flow activity shape. Performer matching is the same as in the composite
		/// overload, but no child events are read, no extra activities are generated and no
		/// transition maps are touched.
		/// </summary>
		private void AddActivities(ProcessType pProcess, ActivityFlowShape pFlowShape, Lane pLane, float pfDpiX , float pfDpiY) 
		{
			Activity lActivity = new Activity();
			lActivity.Id = (pFlowShape.ModelElement as Activities).Id.ToString();
			lActivity.Name = (pFlowShape.ModelElement as Activities).Name;            
			lActivity.NodeGraphicsInfos = GetNodeGraphicsInfos(pFlowShape, pLane, pfDpiX, pfDpiY);
			lActivity.Performers = new Performers();
			if (pProcess.Items[1] != null && ((Participants)pProcess.Items[1]).Participant != null && ((Participants)pProcess.Items[1]).Participant.Length > 0)
			{
				foreach(Participant lParticipant in ((Participants)pProcess.Items[1]).Participant)
				{
					ExtendedAttribute1 lExtAtt = lParticipant.ExtendedAttributes.FirstOrDefault(s => s.Name == "ProfXmlDefinition");
					if(lExtAtt != null)
					{
						XmlDocument lXmlMenuItems = new XmlDocument();
						lXmlMenuItems.LoadXml(lExtAtt.Value);
						XmlNodeList lXmlNodeList = lXmlMenuItems.SelectNodes("/MenuItems/MenuItem/Activity/ActivityGuid");
						foreach(XmlNode lXmlNode in lXmlNodeList)
						{
							if(lXmlNode.InnerText == lActivity.Id)
							{
								Performer lPerformer = new Performer();
								lPerformer.Value = lParticipant.Id;
								Performer[] lPerformers = lActivity.Performers.Performer;
								Array.Resize(ref lPerformers, lPerformers == null ? 1 : lPerformers.Length + 1);
								lPerformers[lPerformers.Length - 1] = lPerformer;
								lActivity.Performers.Performer = lPerformers;
								break;
							}
						}
					}
				}
			}
			ExpressionType lExp = new ExpressionType();
			
			// A null ScriptTaskDispatchers would throw here. The text is split on
			// Environment.NewLine and the separator is added back to each piece, so every entry,
			// including the last, ends with a newline. For example, "a"+NL+"b" becomes ["a"+NL,
			// "b"+NL], and an empty string becomes [NL].
			var lLinesScriptTaskDispatchers = (pFlowShape.ModelElement as Activities).ScriptTaskDispatchers.Split (new string[] { Environment.NewLine }, StringSplitOptions.None);
			for (int i = 0; i < lLinesScriptTaskDispatchers.Length; i++) 
				{
				lLinesScriptTaskDispatchers[i] += Environment.NewLine;
				}
			lExp.Text = lLinesScriptTaskDispatchers;
			lExp.ScriptGrammar = "Text";
			TaskScript lTaskScript = new TaskScript();
			lTaskScript.Script = lExp;
			Task lTask = new Task();
			lTask.Item = lTaskScript;
			Implementation lImp = new Implementation();
			lImp.Items = new object[1];
			lImp.Items[0] = lTask;
			lActivity.Item = lImp;

			// Description is always set. Its value is empty when the model has no description or
			// no Language has Default=1, and malformed description XML makes LoadXml throw.
			lActivity.Description = new Description();
		    if (!string.IsNullOrEmpty((pFlowShape.ModelElement as Activities).Description))
			{
				XmlDocument lXmlDocDescr = new XmlDocument();
				lXmlDocDescr.LoadXml((pFlowShape.ModelElement as Activities).Description);
				XmlNode lXmlNodeDescr = lXmlDocDescr.SelectSingleNode("/Description/Languages/Language[Default=1]/Description");
				lActivity.Description.Value = lXmlNodeDescr != null ? lXmlNodeDescr.InnerText : "";
			}
			else
			{
				lActivity.Description.Value = "";
			}
			// Unlike the composite overload, only the single "Activities" extended attribute is
			// added here.
			lActivity.ExtendedAttributes = new ExtendedAttribute1[1];
			ExtendedAttribute1 lEAActivities = new ExtendedAttribute1();
			lEAActivities.Name = "Activities";
			XmlDocument lXmlActivitiesProp = new XmlDocument();
			XmlElement lXmlActivities = lXmlActivitiesProp.CreateElement("Activities");
			lXmlActivities.InnerText = pFlowShape.ModelElement.GetXML();

			lEAActivities.Items = new XmlElement[1];
			lEAActivities.Items[0] = lXmlActivities;
			lActivity.ExtendedAttributes[0] = lEAActivities;

			Activity[] lActivitiesArray = pProcess.Activities.Activity;
			Array.Resize(ref lActivitiesArray, lActivitiesArray == null ? 1 : lActivitiesArray.Length + 1);
			lActivitiesArray[lActivitiesArray.Length - 1] = lActivity;
			pProcess.Activities.Activity = lActivitiesArray;
		}

		/// <summary>
		/// Emits an end-terminate shape as an XPDL EndEvent with Result Terminate. The double cast
		/// throws InvalidCastException unless the model element is an EndTerminate.
		/// </summary>
		private void AddEndTerminate(ProcessType pProcess, ShapeElement pShape, Lane pLane, float pfDpiX, float pfDpiY)
		{
			Activity lActivity = new Activity();
			lActivity.Id = pShape.ModelElement.Id.ToString();
			lActivity.Name = ((EndEvent)(EndTerminate)pShape.ModelElement).Name;
			Event lEvent = new Event();
			XPDL.EndEvent lEnd = new XPDL.EndEvent();
			lEnd.Result = EndEventResult.Terminate;
			lEvent.Item = lEnd;
			lActivity.Item = lEvent;
			lActivity.NodeGraphicsInfos = GetNodeGraphicsInfos(pShape, pLane, pfDpiX, pfDpiY);
			// AddExtendedAtt appends to the array, which is still null on this new activity, so
			// the result is one attribute.
			AddExtendedAtt(lActivity, "EndTerminate", pShape.ModelElement.GetXML());
			Activity[] lActivitiesArray = pProcess.Activities.Activity;
			Array.Resize(ref lActivitiesArray, lActivitiesArray == null ? 1 : lActivitiesArray.Length + 1);
			lActivitiesArray[lActivitiesArray.Length - 1] = lActivity;
			pProcess.Activities.Activity = lActivitiesArray;
		}

		/// <summary>
		/// Appends one extended attribute, creating the array when it is null. pszName serves both
		/// as the attribute Name and as the XML element name, so it must be a valid XML name or
		/// CreateElement throws. pszInnerText is stored as escaped text.
		/// </summary>
		private void AddExtendedAtt(Activity pActivity, string pszName, string pszInnerText)
		{
			ExtendedAttribute1[] lExtendedAttributes = pActivity.ExtendedAttributes;
			Array.Resize(ref lExtendedAttributes, lExtendedAttributes == null ? 1 : lExtendedAttributes.Length + 1);
			ExtendedAttribute1 lEA = new ExtendedAttribute1();
			lEA.Name = pszName;
			XmlDocument lXmlDocActivity = new XmlDocument();
			XmlElement lXmlActivity = lXmlDocActivity.CreateElement(pszName);
			lXmlActivity.InnerText = pszInnerText;
			lEA.Items = new XmlElement[1];
			lEA.Items[0] = lXmlActivity;
			lExtendedAttributes[lExtendedAttributes.Length - 1] = lEA;
			pActivity.ExtendedAttributes = lExtendedAttributes;
			
		}

		/// <summary>
		/// Emits an output-entity shape as an XPDL EndEvent with Result None. The model XML goes
		/// under an "OutputEntity" extended attribute.
		/// </summary>
		private void AddOutputEntity(ProcessType pProcess, ShapeElement pShape, Lane pLane, float pfDpiX, float pfDpiY)
		{
			Activity lActivity = new Activity();
			lActivity.Id = pShape.ModelElement.Id.ToString();
			lActivity.Name = (pShape.ModelElement as OutputEntity).Name;
			Event lEvent = new Event();
			XPDL.EndEvent lEnd = new XPDL.EndEvent();
			lEnd.Result = EndEventResult.None;
			lEvent.Item = lEnd;
			lActivity.Item = lEvent;
			lActivity.NodeGraphicsInfos = GetNodeGraphicsInfos(pShape, pLane, pfDpiX, pfDpiY);
			AddExtendedAtt(lActivity, "OutputEntity", pShape.ModelElement.GetXML());
			Activity[] lActivitiesArray = pProcess.Activities.Activity;
			Array.Resize(ref lActivitiesArray, lActivitiesArray == null ? 1 : lActivitiesArray.Length + 1);
			lActivitiesArray[lActivitiesArray.Length - 1] = lActivity;
			pProcess.Activities.Activity = lActivitiesArray;
		}

		/// <summary>
		/// Emits a start shape as an XPDL StartEvent with no further settings. Its extended
		/// attribute is built inline with the same shape as AddExtendedAtt, but it assigns a fresh
		/// one-element array instead of appending.
		/// </summary>
		private void AddStartNormal(ProcessType pProcess, ShapeElement pShape, Lane pLane, float pfDpiX, float pfDpiY)
		{
			Activity lActivity = new Activity();
			lActivity.Id = pShape.ModelElement.Id.ToString();
			lActivity.Name = (pShape.ModelElement as StartNormal).Name;
			Event lEvent = new Event();
			XPDL.StartEvent lStart = new XPDL.StartEvent();
			lEvent.Item = lStart;
			lActivity.Item = lEvent;
			lActivity.NodeGraphicsInfos = GetNodeGraphicsInfos(pShape, pLane, pfDpiX, pfDpiY);
            lActivity.ExtendedAttributes = new ExtendedAttribute1[1];
            ExtendedAttribute1 lExtendedAttribute1 = new ExtendedAttribute1();
            lExtendedAttribute1.Name = "StartNormal";
            XmlDocument lXmlDocDocExtendedAttribute1 = new XmlDocument();
            XmlElement lXmlExtendedAttribute1 = lXmlDocDocExtendedAttribute1.CreateElement("StartNormal");
            // The as cast yields null for a non-StartNormal element, and calling GetXML on it
            // would then throw. The Name lookup a few lines earlier hits the same null first.
            lXmlExtendedAttribute1.InnerText = (pShape.ModelElement as StartNormal).GetXML();
            lExtendedAttribute1.Items = new XmlElement[1];
            lExtendedAttribute1.Items[0] = lXmlExtendedAttribute1;
            lActivity.ExtendedAttributes[0] = lExtendedAttribute1;
			// As in every method here, the activity is added last, after all of its fields are
			// filled.
			Activity[] lActivitiesArray = pProcess.Activities.Activity;
			Array.Resize(ref lActivitiesArray, lActivitiesArray == null ? 1 : lActivitiesArray.Length + 1);
			lActivitiesArray[lActivitiesArray.Length - 1] = lActivity;
			pProcess.Activities.Activity = lActivitiesArray;
		}
		#endregion		
	}
	#endregion
}
