/*
 * A Windows Forms dialog that lets the user pick a business rule, map each of its parameters to a
 * process attribute by drag and drop, choose a result attribute and an event position, and get
 * back a dispatcher XML string. Load fetches attributes from the designer service and rules from
 * PxyService, fills both grids and, when a saved configuration is given, parses it to restore the
 * selection. Changing the rule rebuilds the parameter grid from the loaded rule list. The OK
 * handler turns the grid into an inner BusinessRule document and embeds it as CDATA text in the
 * dispatcher XML. Drag and drop shares the RowToXmit index between the click, mouse-down and drop
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BPMNDesignerPackages.Service;
using System.Globalization;
using BPMNDesignerPackages.Base;
using JALREVIK.BPMSuite.Common.Entities.DesignerBusinessRules;
using Elrevio.LorneZa.Helpers.Exeptions;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using Microsoft.VisualStudio.Shell;
using System.Xml;
using Jalrevik.TeldeRa.Parser;


namespace BPMNDesignerPackages
{
	using BusinessRules = JALREVIK.BPMSuite.Common.Entities.DesignerBusinessRules.BusinessRules;
	/// <summary>
	/// Dialog that attaches a business rule to a process event. Before showing it, set
	/// BRuleConfigurationFromEvent and BRuleType to edit an existing setup. After it closes, read
	/// BRuleConfiguration and BRuleType. BRuleConfiguration is left empty on cancel.
	/// </summary>
	public class frmBusinessRules : DesignerForm
	{
		/// <summary>
		/// Index of the parameter row that receives the next dropped attribute. CellClick sets it,
		/// loading a rule resets it to 0, and DragDrop checks it against the current row count
		/// before using it.
		/// </summary>
		private int RowToXmit;
		/// <summary>
		/// Rule list loaded once in Load. SelectedIndexChanged searches it by code, so it must be
		/// assigned before the rule combo's DataSource is set.
		/// </summary>
		private BusinessRules oRules;
		/// <summary>
		/// Dispatcher XML handed back through BRuleConfiguration. The OK handler appends to it, so
		/// any value set through the property before OK stays in front of the new XML.
		/// </summary>
		private string szBRule = "";
		/// <summary>
		/// Inner BusinessRule document. It is rebuilt from scratch on every OK click, and an empty
		/// value means validation failed or the rule has no parameters.
		/// </summary>
		private string szBRuleDef = "";
		/// <summary>
		/// Saved dispatcher XML to restore in Load. An empty string means there is nothing to
		/// restore.
		/// </summary>
		private string szBRuleEvent = "";
		private string szBRuleType = "";
		/// <summary>
		/// Log file path. Every occurrence of "PackagesToLoad" is removed from the application base
		/// directory, then "\BPMNLOG.txt" is appended.
		/// </summary>
		private string const_LogPath = AppDomain.CurrentDomain.BaseDirectory.Replace("PackagesToLoad", "") + "\\BPMNLOG.txt";
		BPMNSaveLog oSaveLog = new BPMNSaveLog();
		/// <summary>
		/// Used at run time for warning texts and data column names. It is built from the same type
		/// as the manager inside InitializeComponent, so both read the same resources.
		/// </summary>
		private System.ComponentModel.ComponentResourceManager m_oResources;
		#region Form Controls
		private Button btnOk;
		private Button btnCancel;
		private TabControl tabProperties;
		private TabPage tabGeneral;
		private ComboBox cboDataTypes;
		private Label lblDescription;
		private Label lblDataType;
		private PictureBox pictureBox1;
		private Label label1;
		private Button button1;
		private Button button2;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private ComboBox cboBusinessRules;
		private Label label2;
		private Label label3;
		private PictureBox pictureBox2;
		private Label label4;
		private DataGridView grdParameters;
		private DataGridView grAttributes;
		private DataGridViewImageColumn imgatr;
		private DataGridViewImageColumn Img;
		private Label label5;
		private ComboBox CboAtrResult;
		private RadioButton rbtDue;
		private RadioButton rbtEnd;
		private RadioButton rbInit;
		private Label label6;
		#endregion // Form Controls
		#region Constructors

		/// <summary>
		/// These culture settings belong to the calling thread, so they stay in effect for any code
		/// that runs later on that thread, not just this form.
		/// </summary>
		public frmBusinessRules()
		{
			// The culture is set before the resource manager and InitializeComponent run, so
			// localized layout and text resolve for es-ES on this thread.
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false); ;
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false); ;
			// Grid column names come from this manager (zAtrId, zParametro and so on). Any code
			// that adds or reads those columns must use the same keys.
			this.m_oResources = new System.ComponentModel.ComponentResourceManager(this.GetType());
			this.InitializeComponent();
		}
		#endregion // Constructors

		/// <summary>
		/// OK handler. It checks that every parameter has an attribute, writes szBRuleDef, embeds
		/// it in szBRule and sets BRuleType. A failed check leaves the dialog open and szBRule
		/// untouched.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			try
			{
				#region Evento de negocio
				// Shape of the finished document for one parameter:
				// <BusinessRule><Id>7</Id><Definition><Parameters><Parameter>P</Parameter><Attribute>A</Attribute></Parameters><Result><Attribute>R</Attribute><Value>TRUE</Value></Result></Definition></BusinessRule>.
				// Load reads this shape back.
				szBRuleDef = "<BusinessRule>";
				// SelectedValue is the rule's Code, because ValueMember is "Code".
				szBRuleDef = szBRuleDef + "<Id>" + cboBusinessRules.SelectedValue.ToString() + "</Id>";
				szBRuleDef += "<Definition>";
				foreach (DataGridViewRow dgrRow in grdParameters.Rows)
				{
					// Column 0 is the image column added in the designer. Columns 1 to 3 are the
					// bound parameter, operator and attribute.
					if (dgrRow.Cells[3].Value.ToString() == "")
					{
						// Any row with an empty attribute stops the build. Earlier rows already
						// appended are thrown away by clearing szBRuleDef.
						MessageBox.Show(m_oResources.GetString("zAttributesAsociated"), m_oResources.GetString("zJalrevikWarning"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						szBRuleDef = "";
						return;
					}
					else
					{
						szBRuleDef += "<Parameters>";
						szBRuleDef = szBRuleDef + "<Parameter>" + dgrRow.Cells[1].Value.ToString() + "</Parameter>";
						szBRuleDef = szBRuleDef + "<Attribute>" + dgrRow.Cells[3].Value.ToString() + "</Attribute>";
						szBRuleDef += "</Parameters>";
					}
				}
				// With no parameters the definition becomes empty, and the dispatcher is still
				// built around an empty EvalCode.
				if (grdParameters.Rows.Count == 0)
				{
					szBRuleDef = "";
					this.DialogResult = DialogResult.OK;
					Close();
				}
				else
				{
					szBRuleDef += "<Result>";
					// The combo shows attribute Ids, so its Text is the Id of the result
					// attribute.
					szBRuleDef = szBRuleDef + "<Attribute>" + CboAtrResult.Text + "</Attribute>";
					szBRuleDef += "<Value>TRUE</Value>";
					szBRuleDef += "</Result>";
				}
				// Close does not leave this method. The steps below still run, so the dispatcher
				// XML and BRuleType are set before the dialog returns.
				if (szBRuleDef != "")
				{
					szBRuleDef += "</Definition>";
					szBRuleDef += "</BusinessRule>";
					this.DialogResult = DialogResult.OK;
					Close();
				}
				#endregion evento de negocio
				#region Condición de condicion de eventos
				// The order of the elements below matches the XPath that Load uses to find
				// EvalCode again, so they must keep the same nesting.
				szBRule += "<DispatcherCondition>";
				szBRule += "<ConditionId>1</ConditionId>";
				szBRule += "<Description></Description>";
				// This condition script always evaluates to True, so the dispatcher runs on every
				// pass.
				szBRule += "<EvalCode Language=\"VBScript\">\r\n                                                 <![CDATA[Function EvalCondition\r\n\tEvalCondition=True\r\nEnd Function]]></EvalCode>";
				szBRule += "<Dispatchers>\r\n                              <Dispatcher>";
				szBRule += "<DispatcherType><![CDATA[RUL]]></DispatcherType>";
				szBRule += "<InterfaceType><![CDATA[SCRIPT]]></InterfaceType>";
				szBRule += "<DispatcherId>1</DispatcherId>";
				szBRule += "<Description><![CDATA[]]></Description>";
				// The rule definition is wrapped in CDATA, so it must never contain the sequence
				// "]]>".
				szBRule += "<FreeDefinition>\r\n                               <RobotScript>\r\n                                <Script>\r\n                            \t        <Language><![CDATA[VBScript]]></Language>\r\n                            \t\t\t<EvalCode><![CDATA[" + szBRuleDef + "]]></EvalCode>\r\n                                </Script>\r\n                            \t<Functions></Functions>\r\n                               </RobotScript>\r\n                            </FreeDefinition>";
				szBRule += "<ExtraProperties>\r\n\t\t\t\t\t\t\t\t<ExecutionEngine><![CDATA[]]></ExecutionEngine>\r\n\t\t\t\t\t\t\t </ExtraProperties>";
				szBRule += "</Dispatcher></Dispatchers>";
				szBRule += "</DispatcherCondition>";
				#endregion
				// The three buttons share one container, so at most one is checked. If none is
				// checked, BRuleType keeps its previous value.
				if (rbInit.Checked == true)
				{
					BRuleType = "EventIn";
				}
				if (rbtDue.Checked == true)
				{
					BRuleType = "EventMiddle";
				}
				if (rbtEnd.Checked == true)
				{
					BRuleType = "EventOut";
				}
			}
			catch (Exception ex)
			{
				// The log records only the exception message, then the catch rethrows.
				oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de Evento de Regla de Negocio", "grabacion de la configuracion del evento regla de neogio", ex.Message);
				// The error is logged, then rethrown to the caller.
				throw;
			}
		}

		/// <summary>
		/// Read after the dialog closes. A value set before showing is kept as a prefix by the OK
		/// handler.
		/// </summary>
		public string BRuleConfiguration
		{
			get { return this.szBRule; }
			set { this.szBRule = value; }
		}

		/// <summary>
		/// Read in Load to check the matching radio button, and written back by both OK and Cancel.
		/// Expected values are EventIn, EventMiddle and EventOut.
		/// </summary>
		public string BRuleType
		{
			get { return this.szBRuleType; }
			set { this.szBRuleType = value; }
		}

		/// <summary>
		/// Must be XML in the shape the OK handler builds. Load reads the EvalCode text and parses
		/// it again as a BusinessRule document, so any other shape throws during Load.
		/// </summary>
		public string BRuleConfigurationFromEvent
		{
			get { return this.szBRuleEvent; }
			set { this.szBRuleEvent = value; }
		}
		/// <summary>
		/// Cancel handler. It closes without building XML.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			// Cancel clears the configuration but still reports the chosen event position.
			szBRule = "";
			if (rbInit.Checked == true)
			{
				BRuleType = "EventIn";
			}
			if (rbtDue.Checked == true)
			{
				BRuleType = "EventMiddle";
			}
			if (rbtEnd.Checked == true)
			{
				BRuleType = "EventOut";
			}
			Close();
		}

		/// <summary>
		/// Any mouse-down on a data row starts a drag, even a plain click. DoDragDrop returns only
		/// after the drag ends.
		/// </summary>
		private void grAttributes_MouseDown(object sender, MouseEventArgs e)
		{
			// Get the index of the item the mouse is below.
			int index = this.grAttributes.HitTest(e.X, e.Y).RowIndex;
			if (index > -1)
			{
				// The drag payload is the row index in grAttributes, not the attribute itself.
				this.grAttributes.DoDragDrop(index, DragDropEffects.Move);
			}
		}

		/// <summary>
		/// Every drag over the parameter grid is accepted as a move. The payload type is checked
		/// only on drop.
		/// </summary>
		private void grdParameters_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;
		}

		/// <summary>
		/// Writes the Id of the dragged attribute into the attribute cell of the target row and
		/// tints that row.
		/// </summary>
		private void grdParameters_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				// The dropped attribute goes into RowToXmit, the last clicked parameter row, not
				// the row under the drop point.
				int index = Convert.ToInt32(e.Data.GetData(Type.GetType("System.Int32")));
				// Column 0 of grAttributes is the image column, so cell 1 holds the attribute Id.
				string drow = grAttributes.Rows[index].Cells[1].Value.ToString();
				// The target index can be out of range after the grid is rebuilt. In that case the
				// drop is ignored.
				if (RowToXmit >= grdParameters.Rows.Count)
				{
					return;
				}
				grdParameters.Rows[RowToXmit].Cells[3].Value = drow;
				// The tint marks the row as assigned. Clearing with Delete does not undo it.
				grdParameters.Rows[RowToXmit].Cells[1].Style.BackColor = Color.LightSteelBlue;
				grdParameters.Rows[RowToXmit].Cells[2].Style.BackColor = Color.LightSteelBlue;
				grdParameters.Rows[RowToXmit].Cells[3].Style.BackColor = Color.LightSteelBlue;
			}
			catch (Exception ex)
			{
				oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de Evento de Regla de Negocio", "Suelto Atributo en la grilla de parametros", ex.Message);
				throw;
			}
		}

		/// <summary>
		/// Load runs three steps in order: bind the attributes, bind the rules and build the grid
		/// for the first rule, then restore any saved configuration and the event position. The
		/// restore step needs both grids already filled.
		/// </summary>
		private void frmBusinessRules_Load(object sender, EventArgs e)
		{
			try
			{
				#region Listado de Jalrevik attributes
				Attributes oSrvJalrevikAttribute = new Attributes();
				// The designer service is looked up through the shell's global service provider,
				// then released once the attributes are read.
				ISrvDesigner srvDesigner = Package.GetGlobalService(typeof(SSrvDesigner)) as ISrvDesigner;

				oSrvJalrevikAttribute = srvDesigner.GetAllAttributes();

				srvDesigner = null;

				// With no attributes, both the result combo and the attribute grid stay unbound.
				if (oSrvJalrevikAttribute.Items.Length != 0)
				{
					DataTable oJalrevikAttributes = new DataTable();
					oJalrevikAttributes.Columns.Add(m_oResources.GetString("zAtrId"));
					oJalrevikAttributes.Columns.Add(m_oResources.GetString("zAtrDescription"));
					DataRow dr;
					// Each attribute becomes one row: its Id plus one description text. An
					// attribute with no non-empty description keeps an empty string.
					foreach (AttributesAttribute row in oSrvJalrevikAttribute.Items)
					{
						dr = oJalrevikAttributes.NewRow();
						dr[m_oResources.GetString("zAtrId")] = row.Id;
						dr[m_oResources.GetString("zAtrDescription")] = "";
						// When several languages have a description, the last non-empty one wins.
						foreach (AttributesAttributeDescriptionLanguage oLanAttributeAppId in row.Description.Languages)
						{
							if (oLanAttributeAppId.Description != "")
							{
								dr[m_oResources.GetString("zAtrDescription")] = oLanAttributeAppId.Description;
							}
						}
						oJalrevikAttributes.Rows.Add(dr);
						dr = null;
					}
					{

						// A second table with the same rows is used for the grid. Binding both
						// controls to one table would link their current positions.
						DataTable dtbAtr = new DataTable();
						dtbAtr.Columns.Add(m_oResources.GetString("zAtrId"));
						dtbAtr.Columns.Add(m_oResources.GetString("zAtrDescription"));
						{
							DataRow drAtr;
							foreach (AttributesAttribute items in oSrvJalrevikAttribute.Items)
							{
								drAtr = dtbAtr.NewRow();
								drAtr[m_oResources.GetString("zAtrId")] = items.Id;
								drAtr[m_oResources.GetString("zAtrDescription")] = "";
								foreach (AttributesAttributeDescriptionLanguage language in items.Description.Languages)
								{
									if (language.Description != "")
									{
										drAtr[m_oResources.GetString("zAtrDescription")] = language.Description;
									}
								}
								dtbAtr.Rows.Add(drAtr);
								drAtr = null;
							}
							CboAtrResult.DataSource = oJalrevikAttributes;
							// "Id" must equal the zAtrId resource text, or the combo cannot find
							// the column.
							CboAtrResult.DisplayMember = "Id";
							CboAtrResult.ValueMember = "Id";
							// Index 0 exists because this branch runs only when at least one
							// attribute was returned.
							CboAtrResult.SelectedIndex = 0;
							grAttributes.DataSource = dtbAtr;
							oJalrevikAttributes = null;
							dtbAtr = null;
						}
					}
				}

				oSrvJalrevikAttribute = null;

				#endregion
				#region Listado de Reglas de Negocio
				{
					// Rules come from the proxy service on every Load. Nothing is cached between
					// dialog instances.
					PxyService pxyServices = new PxyService();
					oRules = pxyServices.BusinessRulesGetAll();
					{
						DataTable dtbParam = new DataTable();
						dtbParam.Columns.Add(m_oResources.GetString("zParametro"));
						dtbParam.Columns.Add(m_oResources.GetString("zOperador"));
						dtbParam.Columns.Add(m_oResources.GetString("zAtributo"));
						// DataSource is cleared first so the list rebinds even when the same rule
						// set is assigned again.
						cboBusinessRules.DataSource = null;
						// Assigning DataSource raises SelectedIndexChanged, which also rebuilds
						// the parameter grid. The lines below build it again for the first rule.
						cboBusinessRules.DataSource = oRules.BusinessRule;
						cboBusinessRules.ValueMember = "Code";
						cboBusinessRules.DisplayMember = "Name";
						{
							DataRow dr;
							// With no rules, the parameter grid is left unbound and RowToXmit
							// keeps its default of 0.
							if (cboBusinessRules.Items.Count > 0)
							{
								cboBusinessRules.SelectedIndex = 0;
								foreach (BusinessRulesBusinessRule row in oRules.BusinessRule)
								{
									// Codes are matched as text, so the int code 7 matches a
									// SelectedValue of 7 because both print as "7".
									int iBusinessRuleId = row.code;
									if (iBusinessRuleId.ToString() == cboBusinessRules.SelectedValue.ToString())
									{
										foreach (BusinessRulesBusinessRuleConditions items in row.Conditions)
										{
											dr = dtbParam.NewRow();
											dr[m_oResources.GetString("zParametro")] = items.atrName;
											dr[m_oResources.GetString("zOperador")] = items.brcondicion;
											dr[m_oResources.GetString("zAtributo")] = "";
											dtbParam.Rows.Add(dr);
											dr = null;
										}
									}
								}
								grdParameters.DataSource = dtbParam;
								if (grdParameters.Rows.Count > 0)
								{
									grdParameters.Rows[0].Selected = true;
									RowToXmit = 0;
								}
							}
							dtbParam = null;
							dr = null;
							#region Carga Eventos de Reglas
							// The restore runs only when the caller supplied saved XML. Parsing
							// errors here are logged and rethrown.
							if (szBRuleEvent != "")
							{
								XmlDocument xmlRegglaEvent = new XmlDocument();
								XmlDocument xmlRegglaEventXML = new XmlDocument();
								int iBussinessRuleSel = 0;

								// The outer document must be well-formed. Otherwise LoadXml throws
								// before any control changes.
								xmlRegglaEvent.LoadXml(szBRuleEvent);
								// The outer dispatcher XML stores the BusinessRule document as
								// text inside EvalCode. It is parsed a second time here to reach
								// Id, Parameters and Result.
								xmlRegglaEventXML.LoadXml(xmlRegglaEvent.SelectSingleNode("//DispatcherCondition/Dispatchers/Dispatcher/FreeDefinition/RobotScript/Script/EvalCode").InnerText);
								// Setting SelectedValue fires
								// cboBusinessRules_SelectedIndexChanged, which rebuilds
								// grdParameters with empty attribute cells. This must run before
								// the loop below fills them in.
								cboBusinessRules.SelectedValue = int.Parse(xmlRegglaEventXML.SelectSingleNode("//Id").InnerText);
								XmlNodeList nodeParameters = xmlRegglaEventXML.SelectNodes("//Parameters");
								foreach (XmlNode node in nodeParameters)
								{
									// The flag is reset for each saved entry, so one entry fills
									// at most one grid row.
									iBussinessRuleSel = 0;
									foreach (DataGridViewRow row in grdParameters.Rows)
									{
										// Only rows whose attribute is still empty are filled. Two
										// saved entries for the same parameter name therefore land
										// on successive rows.
										if ((row.Cells[1].Value.ToString() == node.SelectSingleNode("Parameter").InnerText) && (row.Cells[3].Value.ToString() == ""))
										{
											foreach (DataGridViewRow atrrow in grAttributes.Rows)
											{
												// A saved attribute is restored only if it still
												// appears in the attribute list. Otherwise the cell
												// stays empty.
												if (atrrow.Cells[1].Value.ToString() == node.SelectSingleNode("Attribute").InnerText)
												{
													row.Cells[3].Value = node.SelectSingleNode("Attribute").InnerText;
													iBussinessRuleSel = 1;
													break;
												}
												else
												{
													row.Cells[3].Value = "";
												}
											}
										}
										// After a row is filled, the rest of the grid is skipped
										// for this entry.
										if (iBussinessRuleSel == 1)
										{
											break;
										}
									}

								}
								// The result attribute is restored by its text. In this drop-down
								// list the text must match one of the bound Ids.
								CboAtrResult.Text = xmlRegglaEventXML.SelectSingleNode("//Result/Attribute").InnerText;
							}

							// An empty or unrecognized type falls back to the start position.
							switch (BRuleType)
							{
								case "EventIn":
									rbInit.Checked = true;
									break;
								case "EventMiddle":
									rbtDue.Checked = true;
									break;
								case "EventOut":
									rbtEnd.Checked = true;
									break;
								case "":
									rbInit.Checked = true;
									break;
								default:
									rbInit.Checked = true;
									break;
							}

							#endregion
						}
					}
				}
				#endregion
			}
			catch (FunctionalException fex)
			{
				oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Administrador de Procesos de Negocio", "btnSetAsActiveVersion_Click (FunctionalException)", fex.Message);
				MessageBox.Show(fex.Message, "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// Functional errors are shown to the user and close the form instead of
				// propagating.
				CloseDesignerForm();
			}
			catch (Exception ex)
			{
				oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de Evento de Regla de Negocio", "Carga de atributos, parametros de la regla de negocio y configuracion inicial", ex.Message);
				throw;
			}
		}

		private void grdParameters_MouseMove(object sender, MouseEventArgs e)
		{
			
		}

		private void grdParameters_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// This records the drop target for grdParameters_DragDrop.
			if (e.RowIndex > -1)
				RowToXmit = e.RowIndex;
		}

		/// <summary>
		/// Rebuilds the parameter grid for the selected rule, one row per condition, with empty
		/// attribute cells. Any assignments made for the previous rule are lost.
		/// </summary>
		private void cboBusinessRules_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				grdParameters.DataSource = null;
				DataTable dtbParam = new DataTable();
				dtbParam.Columns.Add(m_oResources.GetString("zParametro"));
				dtbParam.Columns.Add(m_oResources.GetString("zOperador"));
				dtbParam.Columns.Add(m_oResources.GetString("zAtributo"));
				DataRow dr;

				// SelectedValue is null while the combo is unbound, and then the grid gets an
				// empty table that has only the three columns.
				if (cboBusinessRules.SelectedValue != null)
				{
					foreach (BusinessRulesBusinessRule row in oRules.BusinessRule)
					{
						int iBusinessRuleId = row.code;
						if (iBusinessRuleId.ToString() == cboBusinessRules.SelectedValue.ToString())
						{
							foreach (BusinessRulesBusinessRuleConditions items in row.Conditions)
							{
								dr = dtbParam.NewRow();
								dr[m_oResources.GetString("zParametro")] = items.atrName;
								dr[m_oResources.GetString("zOperador")] = items.brcondicion;
								dr[m_oResources.GetString("zAtributo")] = "";
								dtbParam.Rows.Add(dr);
								dr = null;
							}
						}
					}
				}
				// The bound columns are added after the designer's image column, which puts the
				// parameter, operator and attribute data at indexes 1, 2 and 3.
				grdParameters.DataSource = dtbParam;
				RowToXmit = 0;
				if (grdParameters.Rows.Count > 0)
				{
					grdParameters.Rows[0].Selected = true;
				}
				dtbParam = null;
				dr = null;
			}
			catch (Exception ex)
			{
				oSaveLog.SaveToEventLog(const_LogPath, "Jalrevik.TeldeRa.DesignerPackages", "Formulario de Evento de Regla de Negocio", "Seleccion de la regla de negocio", ex.Message);
				throw;
			}
		}

		private void grAttributes_MouseMove(object sender, MouseEventArgs e)
		{
			grAttributes.Cursor = Cursors.Hand;
		}

		/// <summary>
		/// Runs only for the Delete key. CurrentRow is read only after the key check passes.
		/// </summary>
		private void grdParameters_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete removes only the attribute assignment. The parameter row stays.
			if ((e.KeyCode == Keys.Delete) && (grdParameters.CurrentRow.Cells[3].Value.ToString() != ""))
			{
				grdParameters.CurrentRow.Cells[3].Value = "";
			}
		}

		/// <summary>
		/// Designer layout. All text, sizes and images come from this form's resources. The event
		/// handlers are wired here: OK and Cancel are button1 and button2, and the parameter grid
		/// allows drops.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBusinessRules));
			DataGridViewCellStyle attributesHeaderStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle attributesCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle attributesRowHeaderStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle parametersHeaderStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle parametersCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle parametersRowHeaderStyle = new DataGridViewCellStyle();
			this.btnOk = new Button();
			this.btnCancel = new Button();
			this.tabProperties = new TabControl();
			this.tabGeneral = new TabPage();
			this.pictureBox1 = new PictureBox();
			this.cboDataTypes = new ComboBox();
			this.label1 = new Label();
			this.lblDescription = new Label();
			this.lblDataType = new Label();
			this.button1 = new Button();
			this.button2 = new Button();
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.rbtDue = new RadioButton();
			this.rbtEnd = new RadioButton();
			this.rbInit = new RadioButton();
			this.grAttributes = new DataGridView();
			this.imgatr = new DataGridViewImageColumn();
			this.grdParameters = new DataGridView();
			this.Img = new DataGridViewImageColumn();
			this.pictureBox2 = new PictureBox();
			this.CboAtrResult = new ComboBox();
			this.cboBusinessRules = new ComboBox();
			this.label5 = new Label();
			this.label4 = new Label();
			this.label6 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.tabProperties.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grAttributes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdParameters)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// tabProperties
			// 
			this.tabProperties.Controls.Add(this.tabGeneral);
			resources.ApplyResources(this.tabProperties, "tabProperties");
			this.tabProperties.Name = "tabProperties";
			this.tabProperties.SelectedIndex = 0;
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.pictureBox1);
			this.tabGeneral.Controls.Add(this.cboDataTypes);
			this.tabGeneral.Controls.Add(this.label1);
			this.tabGeneral.Controls.Add(this.lblDescription);
			this.tabGeneral.Controls.Add(this.lblDataType);
			resources.ApplyResources(this.tabGeneral, "tabGeneral");
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.UseVisualStyleBackColor = true;
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// cboDataTypes
			// 
			this.cboDataTypes.FormattingEnabled = true;
			resources.ApplyResources(this.cboDataTypes, "cboDataTypes");
			this.cboDataTypes.Name = "cboDataTypes";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// lblDescription
			// 
			resources.ApplyResources(this.lblDescription, "lblDescription");
			this.lblDescription.Name = "lblDescription";
			// 
			// lblDataType
			// 
			resources.ApplyResources(this.lblDataType, "lblDataType");
			this.lblDataType.Name = "lblDataType";
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			resources.ApplyResources(this.button2, "button2");
			this.button2.Name = "button2";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.rbtDue);
			this.tabPage1.Controls.Add(this.rbtEnd);
			this.tabPage1.Controls.Add(this.rbInit);
			this.tabPage1.Controls.Add(this.grAttributes);
			this.tabPage1.Controls.Add(this.grdParameters);
			this.tabPage1.Controls.Add(this.pictureBox2);
			this.tabPage1.Controls.Add(this.CboAtrResult);
			this.tabPage1.Controls.Add(this.cboBusinessRules);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.label3);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// rbtDue
			// 
			resources.ApplyResources(this.rbtDue, "rbtDue");
			this.rbtDue.Name = "rbtDue";
			this.rbtDue.TabStop = true;
			this.rbtDue.UseVisualStyleBackColor = true;
			// 
			// rbtEnd
			// 
			resources.ApplyResources(this.rbtEnd, "rbtEnd");
			this.rbtEnd.Name = "rbtEnd";
			this.rbtEnd.TabStop = true;
			this.rbtEnd.UseVisualStyleBackColor = true;
			// 
			// rbInit
			// 
			resources.ApplyResources(this.rbInit, "rbInit");
			this.rbInit.Name = "rbInit";
			this.rbInit.TabStop = true;
			this.rbInit.UseVisualStyleBackColor = true;
			// 
			// grAttributes
			// 
			this.grAttributes.AllowUserToAddRows = false;
			this.grAttributes.AllowUserToDeleteRows = false;
			this.grAttributes.AllowUserToResizeRows = false;
			this.grAttributes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.grAttributes.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			attributesHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			attributesHeaderStyle.BackColor = SystemColors.Control;
			attributesHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			attributesHeaderStyle.ForeColor = SystemColors.WindowText;
			attributesHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			attributesHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			attributesHeaderStyle.WrapMode = DataGridViewTriState.True;
			this.grAttributes.ColumnHeadersDefaultCellStyle = attributesHeaderStyle;
			this.grAttributes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grAttributes.Columns.AddRange(new DataGridViewColumn[] {
			this.imgatr});
			attributesCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			attributesCellStyle.BackColor = SystemColors.Window;
			attributesCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			attributesCellStyle.ForeColor = SystemColors.ControlText;
			attributesCellStyle.SelectionBackColor = SystemColors.Highlight;
			attributesCellStyle.SelectionForeColor = SystemColors.HighlightText;
			attributesCellStyle.WrapMode = DataGridViewTriState.False;
			this.grAttributes.DefaultCellStyle = attributesCellStyle;
			this.grAttributes.EditMode = DataGridViewEditMode.EditProgrammatically;
			resources.ApplyResources(this.grAttributes, "grAttributes");
			this.grAttributes.Name = "grAttributes";
			attributesRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			attributesRowHeaderStyle.BackColor = SystemColors.Control;
			attributesRowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			attributesRowHeaderStyle.ForeColor = SystemColors.WindowText;
			attributesRowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			attributesRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			attributesRowHeaderStyle.WrapMode = DataGridViewTriState.True;
			this.grAttributes.RowHeadersDefaultCellStyle = attributesRowHeaderStyle;
			this.grAttributes.RowHeadersVisible = false;
			this.grAttributes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.grAttributes.MouseDown += new MouseEventHandler(this.grAttributes_MouseDown);
			this.grAttributes.MouseMove += new MouseEventHandler(this.grAttributes_MouseMove);
			// 
			// imgatr
			// 
			this.imgatr.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			resources.ApplyResources(this.imgatr, "imgatr");
			this.imgatr.Image = ((Image)(resources.GetObject("imgatr.Image")));
			this.imgatr.Name = "imgatr";
			this.imgatr.Resizable = DataGridViewTriState.False;
			// 
			// grdParameters
			// 
			this.grdParameters.AllowDrop = true;
			this.grdParameters.AllowUserToAddRows = false;
			this.grdParameters.AllowUserToDeleteRows = false;
			this.grdParameters.AllowUserToResizeRows = false;
			this.grdParameters.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.grdParameters.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			parametersHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			parametersHeaderStyle.BackColor = SystemColors.Control;
			parametersHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			parametersHeaderStyle.ForeColor = SystemColors.WindowText;
			parametersHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			parametersHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			parametersHeaderStyle.WrapMode = DataGridViewTriState.True;
			this.grdParameters.ColumnHeadersDefaultCellStyle = parametersHeaderStyle;
			this.grdParameters.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdParameters.Columns.AddRange(new DataGridViewColumn[] {
			this.Img});
			parametersCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			parametersCellStyle.BackColor = SystemColors.Window;
			parametersCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			parametersCellStyle.ForeColor = SystemColors.ControlText;
			parametersCellStyle.SelectionBackColor = SystemColors.Highlight;
			parametersCellStyle.SelectionForeColor = SystemColors.HighlightText;
			parametersCellStyle.WrapMode = DataGridViewTriState.False;
			this.grdParameters.DefaultCellStyle = parametersCellStyle;
			this.grdParameters.EditMode = DataGridViewEditMode.EditProgrammatically;
			resources.ApplyResources(this.grdParameters, "grdParameters");
			this.grdParameters.Name = "grdParameters";
			parametersRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			parametersRowHeaderStyle.BackColor = SystemColors.Control;
			parametersRowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			parametersRowHeaderStyle.ForeColor = SystemColors.WindowText;
			parametersRowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			parametersRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			parametersRowHeaderStyle.WrapMode = DataGridViewTriState.True;
			this.grdParameters.RowHeadersDefaultCellStyle = parametersRowHeaderStyle;
			this.grdParameters.RowHeadersVisible = false;
			this.grdParameters.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.grdParameters.MouseMove += new MouseEventHandler(this.grdParameters_MouseMove);
			this.grdParameters.DragOver += new DragEventHandler(this.grdParameters_DragOver);
			this.grdParameters.CellClick += new DataGridViewCellEventHandler(this.grdParameters_CellClick);
			this.grdParameters.KeyDown += new KeyEventHandler(this.grdParameters_KeyDown);
			this.grdParameters.DragDrop += new DragEventHandler(this.grdParameters_DragDrop);
			// 
			// Img
			// 
			this.Img.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			resources.ApplyResources(this.Img, "Img");
			this.Img.Image = ((Image)(resources.GetObject("Img.Image")));
			this.Img.Name = "Img";
			this.Img.Resizable = DataGridViewTriState.False;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = BPMNDesignerPackages.Properties.Resources.Or_RegladeNegocio;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// CboAtrResult
			// 
			this.CboAtrResult.DropDownStyle = ComboBoxStyle.DropDownList;
			this.CboAtrResult.FormattingEnabled = true;
			resources.ApplyResources(this.CboAtrResult, "CboAtrResult");
			this.CboAtrResult.Name = "CboAtrResult";
			// 
			// cboBusinessRules
			// 
			this.cboBusinessRules.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboBusinessRules.FormattingEnabled = true;
			resources.ApplyResources(this.cboBusinessRules, "cboBusinessRules");
			this.cboBusinessRules.Name = "cboBusinessRules";
			this.cboBusinessRules.SelectedIndexChanged += new System.EventHandler(this.cboBusinessRules_SelectedIndexChanged);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// frmBusinessRules
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBusinessRules";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmBusinessRules_Load);
			this.tabProperties.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabGeneral.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grAttributes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdParameters)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
