using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;

#pragma warning disable 429

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Describes the connector linking a subprocess.
	/// </summary>
	[CLSCompliant(true)]
	[DescriptionResource("Jalrevik.TeldeRa.cnnSubprocess.Description", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DisplayNameResource("Jalrevik.TeldeRa.cnnSubprocess.DisplayName", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
	[DomainObjectId("891fdc0e-d41e-4a23-9308-471b4d884550")]
	public abstract class cnnSubprocessBase : BinaryLinkShape
	{
	#region Resources
		private static StyleSet classStyleSet;
		protected override StyleSet ClassStyleSet
		{
			get
			{
				if (classStyleSet == null)
				{
					classStyleSet = CreateClassStyleSet();
				}
				return classStyleSet;
			}
		}
	#endregion
		#region Shape domain specific code
		private static IList<ShapeField> shapeFields;
		/// <summary>
		/// Supports inherited shape fields. Calls the base class implementation of ShapeFields and adds the fields defined in the current shape class
		/// </summary>
		public override IList<ShapeField> ShapeFields
		{
			get
			{
				if (shapeFields == null)
				{
					shapeFields = CreateShapeFields();
				}
				return shapeFields;
			}
		}
		private static IList<Decorator> decorators;

		/// <summary>
		/// This event handler is called from the <see cref="Decorators"/> property getter immediately after the
		/// decorators are initialized. It is meant for infrastructure use and should not be used for
		/// custom code.
		/// </summary>
		public static event System.EventHandler DecoratorsInitialized;

		/// <summary>
		/// Supports inherited decorators. Calls the base class
		/// implementation of Decorators and adds the decorators defined in the current shape class.
		/// </summary>
		public override IList<Decorator> Decorators
		{
			get
			{
				if (decorators == null)
				{
					decorators = CreateDecorators();
					
					#region Generated code
					EventHandler handler = DecoratorsInitialized;
					if (handler != null)
					{
						handler(this, EventArgs.Empty);
					}
					#endregion
				}
				return decorators;
			}
		}
		/// <summary>
		/// Search decorators for the decorator of which the nametag matches 'decoratorName'. Make sure to call Initialize() to fill Decorators before calling this.
		/// </summary>
		/// <param name="decoratorName">Decorator nametag to find</param>
		/// <returns>Decorator; null if there was no decorator with matching nametag</returns>
		public static Decorator FindcnnSubprocessDecorator(string decoratorName)
		{
			// Returns null until Decorators has been read at least once. The list is static and
			// shared by all instances of this shape class.
			return (decorators != null) ? ShapeElement.FindDecorator(decorators, decoratorName) : null;
		}

		/// <inheritdoc/>
		public override void OnInitialize()
		{
			base.OnInitialize();
			// Anchor all owned decorators
			
			foreach (Decorator decorator in this.Decorators)
			{
				if (decorator.RequiresHost)
				{
					decorator.ConfigureHostShape(this);
				}
			}

		}
		#endregion
		#region Customize appearance
		/// <summary>
		/// Initializes class-level resources shared by all instances of the shape, which override the default values defined in ClassStyleSet. This affects shapes and connectors, but not diagrams
		/// </summary>
		/// <param name="classStyleSet">Style set that contains the class-level resources.</param>
		protected override void InitializeResources(StyleSet classStyleSet)
		{
			base.InitializeResources(classStyleSet);
		
			// class-level resources
	
			PenSettings classPenSettings;
			classPenSettings = new PenSettings();
			// The default line width here must equal the 0.00125 fallback in GetThicknessValue, or
			// the property grid would show a different width from the one drawn.
			classPenSettings.Width = 0.00125f;
			classStyleSet.OverridePen(DiagramPens.ConnectionLine, classPenSettings);
		}/// <summary>
		 /// Initializes instance resources applied to all instances of the shape, which override the values defined in InitializeResources. This affects shapes and connectors, but not diagrams.
		 /// </summary>
		protected override void InitializeInstanceResources()
		{
			base.InitializeInstanceResources();
			// instance-level resources
			
			SetDecorators(null, LinkDecorator.DecoratorFilledArrow, false);
		}
		#endregion
		#region PropertyHandler properties and methods (for properties Color, DashStyle, Thickness)

		private DashStyle GetDashStyleValue()
		{
			PenSettings penSettings;
			penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			// Without an instance override, the defaults below are reported instead of the class
			// style set values.
			if (penSettings != null && penSettings.IsOverridden(PenSettingsFlags.DashStyle))
			{
				return penSettings.DashStyle;
			}
			else
			{
				return System.Drawing.Drawing2D.DashStyle.Solid;
			}
		}
		private void SetDashStyleValue(DashStyle newValue)
		{
			PenSettings penSettings;
			penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings == null)
			{
				penSettings = new PenSettings();
			}
			penSettings.DashStyle = newValue;
			// Invalidate forces a redraw, because overriding the pen alone does not repaint the
			// connector.
			StyleSet.OverridePen(DiagramPens.ConnectionLine, penSettings);
			Invalidate();
		}
		private float GetThicknessValue()
		{
			PenSettings penSettings;
			penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings != null && penSettings.IsOverridden(PenSettingsFlags.Width))
			{
				return penSettings.Width;
			}
			else
			{
				return 0.00125f;
			}
		}
		private void SetThicknessValue(float newValue)
		{
			PenSettings penSettings;
			penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings == null)
			{
				penSettings = new PenSettings();
			}
			penSettings.Width = newValue;
			StyleSet.OverridePen(DiagramPens.ConnectionLine, penSettings);
			Invalidate();
		}
		private global::System.Drawing.Color GetColorValue()
		{
			PenSettings penSettings;
			penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings != null && penSettings.IsOverridden(PenSettingsFlags.Color))
			{
				return penSettings.Color;
			}
			else
			{
				return System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Black);
			}
		}
		private void SetColorValue(global::System.Drawing.Color newValue)
		{
			PenSettings penSettings;
			penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLine);
			if (penSettings == null)
			{
				penSettings = new PenSettings();
			}
			penSettings.Color = newValue;
			StyleSet.OverridePen(DiagramPens.ConnectionLine, penSettings);
			// The color is also applied to the decorator pen, so the arrowhead always matches the
			// line color.
			penSettings = StyleSet.GetOverriddenPenSettings(DiagramPens.ConnectionLineDecorator);
			if (penSettings == null)
			{
				penSettings = new PenSettings();
			}
			penSettings.Color = newValue;
			StyleSet.OverridePen(DiagramPens.ConnectionLineDecorator, penSettings);
			BrushSettings decoratorBrushSettings = StyleSet.GetOverriddenBrushSettings(DiagramBrushes.ConnectionLineDecorator) ?? new BrushSettings();
			decoratorBrushSettings.Color = penSettings.Color;
			StyleSet.OverrideBrush(DiagramBrushes.ConnectionLineDecorator, decoratorBrushSettings);
			Invalidate();
		}
		#endregion

		/// <summary>
		/// InitializeShapeFields is called by ShapeFields.
		/// Derived classes should override this method to add ShapeField elements to the collection
		/// </summary>
		protected override void InitializeShapeFields(IList<ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
		}

		/// <summary>
		/// InitializeDecorators is called by decorators.
		/// Derived classes should override this method to add decorators to the collection
		/// </summary>
		protected override void InitializeDecorators(IList<ShapeField> shapeFields, IList<Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);
			TextField decoratorcnnSubprocessDescription;

			decoratorcnnSubprocessDescription = new TextField("Description");
			
			decoratorcnnSubprocessDescription.DefaultText = string.Empty;
			decoratorcnnSubprocessDescription.DefaultFocusable = true;
			decoratorcnnSubprocessDescription.DefaultAutoSize = true;
			decoratorcnnSubprocessDescription.AnchoringBehavior.MinimumHeightInLines = 1;
			decoratorcnnSubprocessDescription.AnchoringBehavior.MinimumWidthInCharacters = 1;
			// The description text is hidden from accessibility clients.
			decoratorcnnSubprocessDescription.DefaultAccessibleState = System.Windows.Forms.AccessibleStates.Invisible;
			
			Decorator decorator = new ConnectorDecorator(decoratorcnnSubprocessDescription, ConnectorDecoratorPosition.CenterTop, Microsoft.VisualStudio.Modeling.Diagrams.PointD.Empty);
			decorators.Add(decorator);
		}/// <summary>
		 /// Initializes a new instance of <see cref="cnnSubprocessBase"/>.
		 /// </summary>
		[DebuggerStepThrough()]
		protected cnnSubprocessBase(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#region Domain properties
		/// <summary>
		/// Color of the connector line and its decorator.
		/// </summary>
		[DisplayNameResource("Jalrevik.TeldeRa.cnnSubprocess/Color.DisplayName", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainProperty(Kind = DomainPropertyKind.CustomStorage)]
		[DescriptionResource("Jalrevik.TeldeRa.cnnSubprocess/Color.Description", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainObjectId("3948a7d6-9af4-4564-ba72-166890d63a8f")]
		public global::System.Drawing.Color Color
		{
			[DebuggerStepThrough]
			get { return ColorPropertyHandler.Instance.GetValue(this); }
			[DebuggerStepThrough]
			set { ColorPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Dash style of the connector line.
		/// </summary>
		[DomainObjectId("cd9b8981-5115-4a61-82ab-49bc1bd81f61")]
		[DomainProperty(Kind = DomainPropertyKind.CustomStorage)]
		[DisplayNameResource("Jalrevik.TeldeRa.cnnSubprocess/DashStyle.DisplayName", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.cnnSubprocess/DashStyle.Description", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		public DashStyle DashStyle
		{
			[DebuggerStepThrough]
			get { return DashStylePropertyHandler.Instance.GetValue(this); }
			[DebuggerStepThrough]
			set { DashStylePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Thickness of the connector line.
		/// </summary>
		[DisplayNameResource("Jalrevik.TeldeRa.cnnSubprocess/Thickness.DisplayName", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Jalrevik.TeldeRa.cnnSubprocess/Thickness.Description", typeof(TeldeRaDomainModel), "TeldeRa.GeneratedCode.DomainModelResx")]
		[DomainProperty(Kind = DomainPropertyKind.CustomStorage)]
		[DomainObjectId("bba82e14-ebbe-42bf-be29-12ece03656ed")]
		public float Thickness
		{
			[DebuggerStepThrough]
			get { return ThicknessPropertyHandler.Instance.GetValue(this); }
			[DebuggerStepThrough]
			set { ThicknessPropertyHandler.Instance.SetValue(this, value); }
		}
		#endregion
		#region PropertyHandler

		#region cnnSubprocess
		#region ColorPropertyHandler
		internal sealed class ColorPropertyHandler : DomainPropertyValueHandler<cnnSubprocessBase, global::System.Drawing.Color>
		{
			private ColorPropertyHandler()
			{
			}
			/// <summary>
			/// Returns an instance of the property value handler for the 
			/// property corresponding to the 'Color' domain property.
			/// </summary>
			public static readonly ColorPropertyHandler Instance = new ColorPropertyHandler();
		
			/// <summary>
			/// A derived class must return the Guid for this property value.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get { return cnnSubprocessBase.ColorDomainPropertyId; }
			}		

			/// <summary>
			/// Is called to get the property value for the corresponding domain property on a specific domain class instance.
			/// </summary>
			/// <param name="element">The element that contains the domain properties.</param>
			public sealed override global::System.Drawing.Color GetValue(cnnSubprocessBase element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				return element.GetColorValue();
			}
			
			/// <summary>
			/// Is called to set the property value for the corresponding domain property on a specific domain class instance.
			/// </summary>
			/// <param name="element">The element that contains the domain properties</param>
			/// <param name="newValue">The new value.</param>
			public sealed override void SetValue(cnnSubprocessBase element, global::System.Drawing.Color newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				
				global::System.Drawing.Color oldValue = GetValue(element);
				// Change events fire only when the color actually differs. ValueChanged reports
				// the value read back after the set, not the requested one.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.SetColorValue(newValue);
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
		}
		#endregion
		#region DashStylePropertyHandler
		internal sealed class DashStylePropertyHandler : DomainPropertyValueHandler<cnnSubprocessBase, DashStyle>
		{
			private DashStylePropertyHandler()
			{
			}
			/// <summary>
			/// Returns an instance of the property value handler for the 
			/// property corresponding to the 'DashStyle' domain property.
			/// </summary>
			public static readonly DashStylePropertyHandler Instance = new DashStylePropertyHandler();
		
			/// <summary>
			/// A derived class must return the Guid for this property value.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get { return cnnSubprocessBase.DashStyleDomainPropertyId; }
			}		

			/// <summary>
			/// Is called to get the property value for the corresponding domain property on a specific domain class instance.
			/// </summary>
			/// <param name="element">The element that contains the domain properties.</param>
			public sealed override DashStyle GetValue(cnnSubprocessBase element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				return element.GetDashStyleValue();
			}
			
			/// <summary>
			/// Is called to set the property value for the corresponding domain property on a specific domain class instance.
			/// </summary>
			/// <param name="element">The element that contains the domain properties</param>
			/// <param name="newValue">The new value.</param>
			public sealed override void SetValue(cnnSubprocessBase element, DashStyle newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				
				DashStyle oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.SetDashStyleValue(newValue);
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
		}
		#endregion
		#region ThicknessPropertyHandler
		internal sealed class ThicknessPropertyHandler : DomainPropertyValueHandler<cnnSubprocessBase, float>
		{
			private ThicknessPropertyHandler()
			{
			}
			/// <summary>
			/// Returns an instance of the property value handler for the 
			/// property corresponding to the 'Thickness' domain property.
			/// </summary>
			public static readonly ThicknessPropertyHandler Instance = new ThicknessPropertyHandler();
		
			/// <summary>
			/// A derived class must return the Guid for this property value.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get { return cnnSubprocessBase.ThicknessDomainPropertyId; }
			}		

			/// <summary>
			/// Is called to get the property value for the corresponding domain property on a specific domain class instance.
			/// </summary>
			/// <param name="element">The element that contains the domain properties.</param>
			public sealed override float GetValue(cnnSubprocessBase element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				return element.GetThicknessValue();
			}
			
			/// <summary>
			/// Is called to set the property value for the corresponding domain property on a specific domain class instance.
			/// </summary>
			/// <param name="element">The element that contains the domain properties</param>
			/// <param name="newValue">The new value.</param>
			public sealed override void SetValue(cnnSubprocessBase element, float newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				
				float oldValue = GetValue(element);
				// Differences of 0.0000001 or less are treated as no change, so no change events
				// fire and nothing is redrawn. For example, 0.00125 set to 0.00125000005 is
				// ignored.
				if (Math.Abs(newValue - oldValue) > 0.0000001)
				{
					ValueChanging(element, oldValue, newValue);
					element.SetThicknessValue(newValue);
					ValueChanged(element, oldValue, GetValue(element));
				}
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// The Id of the domain class the shape is connected to
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x891fdc0e, 0xd41e, 0x4a23, 0x93, 0x08, 0x47, 0x1b, 0x4d, 0x88, 0x45, 0x50);

		/// <summary>
		/// Provides values for domain properties <see cref="global::Jalrevik.TeldeRa.cnnSubprocess.Color"/>
		/// </summary>
		public static readonly Guid ColorDomainPropertyId = new Guid(0x3948a7d6, 0x9af4, 0x4564, 0xba, 0x72, 0x16, 0x68, 0x90, 0xd6, 0x3a, 0x8f);
		/// <summary>
		/// Provides values for domain properties <see cref="global::Jalrevik.TeldeRa.cnnSubprocess.DashStyle"/>
		/// </summary>
		public static readonly Guid DashStyleDomainPropertyId = new Guid(0xcd9b8981, 0x5115, 0x4a61, 0x82, 0xab, 0x49, 0xbc, 0x1b, 0xd8, 0x1f, 0x61);
		/// <summary>
		/// Provides values for domain properties <see cref="global::Jalrevik.TeldeRa.cnnSubprocess.Thickness"/>
		/// </summary>
		public static readonly Guid ThicknessDomainPropertyId = new Guid(0xbba82e14, 0xebbe, 0x42bf, 0xbe, 0x29, 0x12, 0xec, 0xe0, 0x36, 0x56, 0xed);
		#endregion
	}
	
	/// <summary>
	/// Describes the connector linking a subprocess.
	/// </summary>
	[CLSCompliant(true)]
	public class cnnSubprocess : cnnSubprocessBase
	{
		/// <summary>
		/// Removes the input or output entities from the model file of the connected subprocess.
		/// </summary>
		/// <param name="poSubprocess">Connected subprocess.</param>
		/// <param name="poEntity">Kind of entity to remove.</param>
		/// <param name="pbSubproIsDeleting">Whether a subprocess of the connection is being deleted.</param>
		/// <param name="pbSubproHasConnectionsRemoved">Whether the removal of the connections was already confirmed.</param>
		/// <returns>Always true.</returns>
		private bool DeleteElementToSubprocess(Subprocess poSubprocess, EntityType poEntity, bool pbSubproIsDeleting, ref bool pbSubproHasConnectionsRemoved)
		{
			//Borra las entidades de Input u Output del subproceso conectado.
			if (pbSubproIsDeleting)
			{
				// The confirmation is asked at most once per deletion chain: once accepted, the
				// ref flag is set so later calls for the same deletion skip the dialog and go
				// straight to the model file update.
				if(!pbSubproHasConnectionsRemoved)
				{
					// The thread culture is switched before the dialog so that the resource
					// strings for the message and the cancellation text are looked up in the es-ES
					// culture. This changes the culture of the calling thread for everything that
					// runs after it, not only for this dialog.
					Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
					Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);
					
					// The default button is No (Button2), so pressing Enter cancels. Answering No
					// throws, which aborts the deletion. Nothing in the subprocess file has been
					// touched at that point, because the file work only starts after this block.
					if (System.Windows.Forms.MessageBox.Show(global::TeldeRa.Properties.Resource.zDeleteSubprocess, "JALREVIK BPMN Designer", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
					{
						throw new InvalidOperationException(global::TeldeRa.Properties.Resource.zOperationCanceled);
					}
					pbSubproHasConnectionsRemoved = true;
				}
				
				// The flag is stored on the subprocess itself only while that subprocess is being
				// deleted. Other connectors of the same subprocess read it in OnDeleting and pass
				// it back in as already confirmed, so the user is not asked once per connector.
				if (poSubprocess.IsDeleting) { poSubprocess.HasConnectionsRemoved = true; }
			}
			
			// Without the DTE service, for example outside the Visual Studio shell, the model file
			// is left unchanged and the method still returns true, so the connector deletion goes
			// ahead.
			global::EnvDTE.DTE dte = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(global::EnvDTE.DTE)) as global::EnvDTE.DTE;
			if (dte != null)
			{
				// The subprocess model file is located by the name "{Identity}-{Name}.pbpx". For
				// example, Identity 12 and Name Billing give "12-Billing.pbpx". Renaming either
				// property without renaming the file means no item is found, and the file is
				// silently skipped.
				String prosubFileName = String.Format("{0}-{1}.pbpx", poSubprocess.Identity, poSubprocess.Name);
				global::EnvDTE.ProjectItem proSubProjectItem = dte.Solution.FindProjectItem(prosubFileName);
				if (proSubProjectItem != null)
				{
					String proSubFullPath = proSubProjectItem.Properties.Item("FullPath").Value.ToString();
					// The diagram file is expected next to the model file, with ".diagram"
					// appended to its full path.
					String proSubDiagramFullPath = String.Format("{0}.diagram", proSubFullPath);
					using (global::Microsoft.VisualStudio.Modeling.Store proSubStore = new global::Microsoft.VisualStudio.Modeling.Store(typeof(global::Microsoft.VisualStudio.Modeling.Diagrams.CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel)))
					{
						try
						{
							// An open editor on the subprocess file is saved and closed first, so
							// that the load below reads the current content and the later save
							// does not conflict with an open document. Documents.Item throws
							// ArgumentException when the file is not open, and that case is
							// ignored.
							global::EnvDTE.Document documentSubpro = dte.Documents.Item(proSubFullPath);
							documentSubpro.Close(global::EnvDTE.vsSaveChanges.vsSaveChangesYes);
						}
						catch(ArgumentException){}
						
						// The second argument marks this as a serializing transaction. Elements
						// are loaded and changed inside it in a separate store, independent of the
						// diagram being edited.
						using (global::Microsoft.VisualStudio.Modeling.Transaction proSubTransaction = proSubStore.TransactionManager.BeginTransaction("Delete Element In Subprocess", true))
						{
							// The model and diagram are loaded into the fresh store, so it holds
							// only this subprocess's elements. That is why the FindElements calls
							// below affect only that file.
							DesignerModel proSubDesignerModel = TeldeRaSerializationHelper.Instance.LoadModelAndDiagram(proSubStore, proSubFullPath, proSubDiagramFullPath, null, null);
							TeldeRaDiagram pro_SubDesignerDiagram = proSubStore.ElementDirectory.FindElements<TeldeRaDiagram>(false).FirstOrDefault();
							// Every input or output entity in the subprocess file is removed, not
							// only the one matching this connector. Input is used when the
							// subprocess is the link's target, Output when it is the source.
							switch (poEntity)
							{
								case EntityType.Input:
									if (proSubStore.ElementDirectory.FindElements<InputEntity>(false) != null)
									{
										foreach (InputEntity input in proSubStore.ElementDirectory.FindElements<InputEntity>(false))
										{
											input.Delete();
										}
									}
									break;
								case EntityType.Output:
									if (proSubStore.ElementDirectory.FindElements<OutputEntity>(false) != null)
									{
										// The collection is enumerated while its elements are
										// deleted. This relies on FindElements returning a
										// collection that is not affected by the deletes.
										foreach (OutputEntity output in proSubStore.ElementDirectory.FindElements<OutputEntity>(false))
										{
											if (output.Activity != null)
											{
												// NextId on the linked activities and conditions is
												// cleared before the output is deleted, so they do
												// not keep pointing at a removed output.
												foreach (Activities activity in output.Activity)
												{
													activity.NextId = "";
												}
											}
											if (output.Condition != null)
											{
												foreach (Conditions condition in output.Condition)
												{
													condition.NextId = "";
												}
											}
											output.Delete();	
										}
									}
									break;
							}
							
							// The file is written before the transaction is committed, from the
							// state inside the open transaction.
							TeldeRaSerializationHelper.Instance.SaveModelAndDiagram(new SerializationResult(), proSubDesignerModel    , proSubFullPath, pro_SubDesignerDiagram, proSubDiagramFullPath);
							proSubTransaction.Commit();
							// The diagram is disposed explicitly after the commit. The store
							// itself is disposed by the enclosing using block.
							pro_SubDesignerDiagram.Dispose();
						}
					}
				}
			}
			// Every path that does not throw returns true. Cancellation is signalled only by the
			// exception, which propagates out of OnDeleting.
			return true;
		}

		/// <summary>
		/// Removes the related entities in the connected subprocess models before the connector is deleted.
		/// </summary>
		protected override void OnDeleting()
		{
			// Stays true unless a called method returns false. That call can only return true or
			// throw, so base.OnDeleting is skipped only when the user cancels.
			bool abCreateLinkDto = true;
			
			#region elementos de origen dto
			
			// When there is no model element, the whole override, including base.OnDeleting, is
			// skipped.
			if (base.ModelElement != null)
			{
				//Conexión de activitie a subprocess
				if (base.ModelElement.GetType() == typeof(ActivitiesReferencesSubproActivity))
				{
					ActivitiesReferencesSubproActivity proActSubproAct = base.ModelElement as ActivitiesReferencesSubproActivity;

					// Each branch copies the subprocess's HasConnectionsRemoved into a local
					// passed by ref. The updated local is discarded afterwards, so only the flag
					// that the method writes on the subprocess carries over to later connectors.
					bool hasConnectionsRemovedtargetSub = proActSubproAct.SubproActivity.HasConnectionsRemoved;
					//Borrado de subprocesso destino
					abCreateLinkDto = DeleteElementToSubprocess(proActSubproAct.SubproActivity, EntityType.Input, proActSubproAct.SubproActivity.IsDeleting, ref hasConnectionsRemovedtargetSub);
				}
				//Conexión de condition a subprocess
				if (base.ModelElement.GetType() == typeof(ConditionsReferencesSubproConditions))
				{
					ConditionsReferencesSubproConditions proCondSubproCond = base.ModelElement as ConditionsReferencesSubproConditions;
					
					bool hasConnectionsRemovedtargetSub = proCondSubproCond.SubproCondition.HasConnectionsRemoved;
					//Borrado de subprocesso destino
					abCreateLinkDto = DeleteElementToSubprocess(proCondSubproCond.SubproCondition, EntityType.Input, proCondSubproCond.SubproCondition.IsDeleting, ref hasConnectionsRemovedtargetSub);
				}
				//Conexión de proceso a proceso
				if (base.ModelElement.GetType() == typeof(SubprocessReferencesTargetSubprocess))
				{
					SubprocessReferencesTargetSubprocess proSubproTargetSub = base.ModelElement as SubprocessReferencesTargetSubprocess;
					//Si alguno de los subprocesso implicados en la conexión esta borrando 
					bool abDeleteTargetSubAndSourceSub = proSubproTargetSub.TargetSubprocess.IsDeleting || proSubproTargetSub.SourceSubprocess.IsDeleting? true : false;
					//Si alguna de las conexiones de los subprocessoes implicados ya fueros borradas
					bool hasConnectionsRemovedtargetSub = proSubproTargetSub.TargetSubprocess.HasConnectionsRemoved || proSubproTargetSub.SourceSubprocess.HasConnectionsRemoved ? true : false;
					
					//Borrado de subproceso destino
					abCreateLinkDto = DeleteElementToSubprocess(proSubproTargetSub.TargetSubprocess, EntityType.Input, abDeleteTargetSubAndSourceSub, ref hasConnectionsRemovedtargetSub);
					//Borrado de subproceso source
					abCreateLinkDto = DeleteElementToSubprocess(proSubproTargetSub.SourceSubprocess, EntityType.Output, abDeleteTargetSubAndSourceSub, ref hasConnectionsRemovedtargetSub);
				}
				//Conexión de subprocess a activity
				if (base.ModelElement.GetType() == typeof(SubprocessReferencesActivities))
				{			
					SubprocessReferencesActivities proSubproActy = base.ModelElement as SubprocessReferencesActivities;
					
					bool hasConnectionsRemovedtargetSub = proSubproActy.Subprocess.HasConnectionsRemoved;
					
					//Borrado de subproceso origen
					abCreateLinkDto = DeleteElementToSubprocess(proSubproActy.Subprocess, EntityType.Output, proSubproActy.Subprocess.IsDeleting, ref hasConnectionsRemovedtargetSub);
				}
				//Conexión de subprocess a condition
				if (base.ModelElement.GetType() == typeof(SubprocessReferencesConditions))
				{
					SubprocessReferencesConditions proSubproCond = base.ModelElement as SubprocessReferencesConditions;
	
					bool hasConnectionsRemovedtargetSub = proSubproCond.Subprocess.HasConnectionsRemoved;
					//Borrado de subproceso origen
					abCreateLinkDto = DeleteElementToSubprocess(proSubproCond.Subprocess, EntityType.Output, proSubproCond.Subprocess.IsDeleting, ref hasConnectionsRemovedtargetSub);
				}
				//Conexión de subprocess a endvent
				if (base.ModelElement.GetType() == typeof(SubprocessReferencesEndEvent))
				{
					SubprocessReferencesEndEvent proSubproEndEvent = base.ModelElement as SubprocessReferencesEndEvent;

					bool hasConnectionsRemovedtargetSub = proSubproEndEvent.Subprocess.HasConnectionsRemoved;
					//Borrado de subprocesso origen
					abCreateLinkDto = DeleteElementToSubprocess(proSubproEndEvent.Subprocess, EntityType.Output, proSubproEndEvent.Subprocess.IsDeleting, ref hasConnectionsRemovedtargetSub);
				}
				// base.OnDeleting runs last, only after every subprocess file update has
				// succeeded. An exception from the dialog or the file work therefore stops the
				// base deletion logic.
				if (abCreateLinkDto) 
				{ 
					base.OnDeleting();
				}
			}
			#endregion
		}

		/// <summary>
		/// Initializes a new instance of <see cref="cnnSubprocess"/> in the default partition of the store.
		/// </summary>
		public cnnSubprocess(Store store, params PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartition : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="cnnSubprocess"/>.
		/// </summary>
		public cnnSubprocess(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
	}
}
