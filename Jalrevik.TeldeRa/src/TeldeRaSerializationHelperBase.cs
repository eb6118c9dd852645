using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Resources;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Validation;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// SerializationHelper class for the TeldeRa designer.
	/// </summary>
	public abstract class TeldeRaSerializationHelperBase
	{
		/// <summary>
		/// This backs the Directory property and stays null until first access.
		/// </summary>
		private DomainXmlSerializerDirectory directory;

		/// <summary>
		/// Standard constructor.
		/// </summary>
		protected TeldeRaSerializationHelperBase()
		{
		}

		#region Model Loading
		/// <summary>
		/// Loads a model and the associated diagram from disk storage.
		/// </summary>
		/// <param name="store">Model singleton.</param>
		/// <param name="fileName">The model storage file.</param>
		/// <param name="schemaResolver">Schema resolver.</param>
		/// <param name="validationController">Validation controller.</param>
		/// <returns>The root Model element or null if the Model
		/// could not be read from disk.</returns>
		public virtual DesignerModel LoadModel( Store store, string fileName, ISchemaResolver schemaResolver, ValidationController validationController)
		{
			if(store == null)
			{
				throw new ArgumentNullException("store");
			}
			// A fresh result is used, so error messages are not visible to the caller. Only the
			// returned value shows the outcome.
			return LoadModel(new SerializationResult(), store.DefaultPartition, fileName, schemaResolver, validationController);
		}

		/// <summary>
		/// Loads a model and the associated diagram from disk storage.
		/// </summary>
		/// <param name="serializationResult">The result of the serialization operation.</param>
		/// <param name="store">Model singleton.</param>
		/// <param name="fileName">The model storage file.</param>
		/// <param name="schemaResolver">Schema resolver.</param>
		/// <param name="validationController">Validation controller.</param>
		/// <returns>The root Model element or null if the Model
		/// could not be read from disk.</returns>
		public virtual DesignerModel LoadModel( SerializationResult serializationResult, Store store, string fileName, ISchemaResolver schemaResolver, ValidationController validationController)
		{
			if(store == null)
			{
				throw new ArgumentNullException("store");
			}
			return LoadModel(serializationResult, store.DefaultPartition, fileName, schemaResolver, validationController);
		}

		/// <summary>
		/// Loads a model and the associated diagram from disk storage.
		/// </summary>
		/// <param name="serializationResult">The result of the serialization operation.</param>
		/// <param name="partition">The partition housing all of the Model elements.</param>
		/// <param name="fileName">The model storage file.</param>
		/// <param name="schemaResolver">Schema resolver.</param>
		/// <param name="validationController">Validation controller.</param>
		/// <returns>The root Model element or null if the Model
		/// could not be read from disk.</returns>
		public virtual DesignerModel LoadModel( SerializationResult serializationResult, Partition partition, string fileName, ISchemaResolver schemaResolver, ValidationController validationController)
		{
			if(serializationResult == null)
			{
				throw new ArgumentNullException("serializationResult");
			}
			if(partition == null)
			{
				throw new ArgumentNullException("partition");
			}
			// An empty file name is rejected with the same exception as null.
			if(String.IsNullOrEmpty(fileName))
			{
				throw new ArgumentNullException("fileName");
			}
			// The caller must already hold a transaction. The load transaction below is nested
			// inside it, and the empty model is created inside it as well.
			if(!partition.Store.TransactionActive)
			{
				throw new InvalidOperationException(TeldeRaDomainModel.SingletonResourceManager.GetString("MissingTransaction"));
			}
			DesignerModel retVal = null;
			// Without a root serializer the file is never opened and null is returned, and no
			// empty model is created.
			if (Directory.GetSerializer( DesignerModel.DomainClassId) is DomainClassXmlSerializer rootSerializer)
			{
				using (FileStream fileStream = File.OpenRead(fileName))
				{
					// The second argument opens this as a serializing transaction.
					using (Transaction loadTransaction = partition.Store.TransactionManager.BeginTransaction("Load Model from " + fileName, true))
					{
						// fileStream.Name gives the full path, which the context uses to locate
						// messages.
						SerializationContext serializationContext = new SerializationContext(Directory, fileStream.Name, serializationResult);
						SetupMonikerResolver(serializationContext, partition.Store);
						// Files of five bytes or fewer are not parsed at all. retVal stays null,
						// and an empty model is created below.
						if (fileStream.Length > 5)
						{
							XmlReaderSettings settings = new XmlReaderSettings();
							try
							{
								using (XmlReader reader = XmlReader.Create(fileStream, settings))
								{
									reader.MoveToContent();
									retVal = rootSerializer.TryCreateInstance(serializationContext, reader, partition) as DesignerModel;
									// ReadRootElement is skipped once the result has failed, and
									// the partly created root is then discarded below.
									if (retVal != null && !serializationResult.Failed)
									{
                                        // The serializer is looked up again by the actual domain
                                        // class of the created instance, so a class derived from
                                        // DesignerModel is read by its own serializer.
                                        var ser =Directory.GetSerializer(retVal.GetDomainClass().Id);
									   ser.ReadRootElement(serializationContext, retVal, reader,schemaResolver);
									}
								}
							}

							catch (XmlException ex)
							{
								// The XML content of the Model data could not be loaded.
								SerializationUtilities.AddMessage(serializationContext, SerializationMessageKind.Error, ex);
							}

							// If an error occurred while consuming the Xml, retVal may not be consistent.
							// Don't use it, and rollback the transaction to prevent inconsistent data from getting
							// into the model.
							if (serializationResult.Failed)
							{
								retVal = null;
								loadTransaction.Rollback();
							}
						}
						// An empty model is created only when nothing was read and no error was
						// recorded. After a failure the caller gets null.
						if (retVal == null && !serializationResult.Failed)
						{
							// If the model file does not exist or
							// the model file exists, but we couldn't access the root model element,
							// create an empty model.
							retVal = CreateModelHelper(partition);
						}
						// After a failure the transaction has already been rolled back, so the
						// IsActive check skips the commit.
						if (loadTransaction.IsActive)
						{
							loadTransaction.Commit();
						}
					}

					// If any errors were encountered, don't bother validating.
					if (!serializationResult.Failed && validationController != null)
					{
						// The observer copies each message raised during Validate into
						// serializationResult. Disposing it detaches it from the controller, so
						// later validations do not write into this result.
						using (new SerializationValidationObserver(serializationResult, validationController))
						{
							validationController.Validate(partition, ValidationCategories.Load);
						}
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Serializes a Model instance.
		/// </summary>
		/// <param name="serializationResult">The result of the serialization operation.</param>
		/// <param name="modelRoot">The model to save.</param>
		/// <param name="fileName">The model file name.</param>
		public virtual void SaveModel( SerializationResult serializationResult, DesignerModel modelRoot, string fileName)
		{
			// This saves as UTF-8 and omits optional properties that hold their default value.
			SaveModel(serializationResult, modelRoot, fileName, Encoding.UTF8, false);
		}

		/// <summary>
		/// Serializes a DesignerModel instance.
		/// </summary>
		/// <param name="serializationResult">The result of the serialization operation.</param>
		/// <param name="modelRoot">The model to save.</param>
		/// <param name="fileName">The model file name.</param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">Defines if the serialization engine write properties what have a default value.</param>
		public virtual void SaveModel( SerializationResult serializationResult, DesignerModel modelRoot, string fileName, bool writeOptionalPropertiesWithDefaultValue)
		{
			SaveModel(serializationResult, modelRoot, fileName, Encoding.UTF8, writeOptionalPropertiesWithDefaultValue);
		}
		
		/// <summary>
		/// Serializes a DesignerModel instance.
		/// </summary>
		/// <param name="serializationResult">The result of the serialization operation.</param>
		/// <param name="modelRoot">The model to save.</param>
		/// <param name="fileName">The model file name.</param>
		/// <param name="encoding">The encoding that will be used to save the file (default = UTF-8).</param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">Defines if the serialization engine write properties what have a default value.</param>
		public virtual void SaveModel( SerializationResult serializationResult, DesignerModel modelRoot, string fileName, Encoding encoding, bool writeOptionalPropertiesWithDefaultValue )
		{
			if(serializationResult == null)
			{
				throw new ArgumentNullException("serializationResult");
			}
			if(modelRoot == null)
			{
				throw new ArgumentNullException("modelRoot");
			}
			if(String.IsNullOrEmpty(fileName))
			{
				throw new ArgumentNullException("fileName");
			}

			// If any errors have already been encountered, don't bother saving.
			if (serializationResult.Failed)
			{
				return;
			}

			// Serializing to memory first means the file is opened, and truncated by
			// FileMode.Create, only after serialization has succeeded. A failed serialization
			// therefore leaves the existing file untouched.
			using (MemoryStream modelDataStream = this.InternalSaveModel(serializationResult, modelRoot, fileName, encoding, writeOptionalPropertiesWithDefaultValue))
			{
				if (!serializationResult.Failed && modelDataStream != null)
				{
					// Save the Model, overwriting the previously-serialized model
					using (FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None))
					{
						using (BinaryWriter writer = new BinaryWriter(fileStream, encoding))
						{
							// ToArray copies only the written length and works on a closed
							// MemoryStream. The StreamWriter in InternalSaveModel has already
							// closed this one. BinaryWriter.Write(byte[]) writes the bytes as they
							// are, so the encoding given to the writer has no effect on them.
							writer.Write(modelDataStream.ToArray());
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the model in string form serialized using the given encoding.
		/// </summary>
		/// <param name="modelRoot">The root instance of the model.</param>
		/// <returns>The serialized model in string form.</returns>
		public virtual string GetSerializedModelString( DesignerModel modelRoot, Encoding encoding)
		{
			// A null root yields an empty string, not null.
			string retVal = string.Empty;
			if (modelRoot == null)
			{
				return retVal;
			}
			
			SerializationResult serializationResult = new SerializationResult();
			// Nothing is written to disk here; the empty name only labels the serialization
			// context.
			using (MemoryStream modelDataStream = this.InternalSaveModel(serializationResult, modelRoot, string.Empty, encoding, false))
			{
				if (!serializationResult.Failed && modelDataStream != null )
				{
					// GetBuffer returns the whole internal buffer, including unused capacity past
					// the written length. That tail is zero-filled, so it decodes to trailing '\0'
					// characters, which are trimmed below.
					char[] chars = encoding.GetChars(modelDataStream.GetBuffer());
					retVal = new string(chars);
				    
				    int position = retVal.IndexOf('<');
				    if (position > 0)
				    {
				        retVal = retVal.Substring(position);
				    }

                    // Removes the zero padding decoded from the unused buffer capacity, so the
                    // string ends at the last real character of the XML.
                    retVal = retVal.TrimEnd(new char[] { '\0' });
				}
			}
			return retVal;
		}
		/// <summary>Internal helper method to serialize the Model instance to disk.</summary>
		/// <param name="serializationResult">The result of the serialization operation.</param>
		/// <param name="modelRoot">The Model instance to save.</param>
		/// <param name="fileName">The name of the file to save to.</param>
		/// <param name="encoding">The encoding that will be used to save the file (default = UTF-8).</param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">Defines if the serialization engine write properties what have a default value.</param>
		private MemoryStream InternalSaveModel( SerializationResult serializationResult, DesignerModel modelRoot, string fileName, Encoding encoding, bool writeOptionalPropertiesWithDefaultValue)
		{
			// This is never null. When the directory has no serializer for the root's domain
			// class, it comes back empty.
			MemoryStream stream = new MemoryStream();

			if (Directory.GetSerializer( modelRoot.GetDomainClass().Id) is DomainClassXmlSerializer rootSerializer)
			{
				SerializationContext serializationContext = new SerializationContext(Directory, fileName, serializationResult);
				serializationContext.WriteOptionalPropertiesWithDefaultValue = writeOptionalPropertiesWithDefaultValue;
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.Indent = true;
				settings.Encoding = encoding;
				// .Net FX Bug below (at least in 2.0 and 3.5)
				// The StreamWriter created here wants to use the Encoding we are passing into it
				// However, the XmlWriter also writes out an initial preamble for declaring the 
				// encoding of the file (assumingly, so that when reading, the proper encoding can
				// be determined). However, the XmlWriter does not pass in the encoding to the
				// StreamWriter used here. This problem is documented in:
				//
				// http://www.mail-archive.com/mono-bugs@lists.ximian.com/msg12979.html and
				// http://code.google.com/p/gsf/issues/detail?id=12106)
				using (StreamWriter streamWriter = new StreamWriter(stream, encoding) )
				{
					// Disposing the XmlWriter flushes it into the StreamWriter, and disposing the
					// StreamWriter then flushes into the stream and closes it. The stream is
					// returned closed, so callers may only use members that work on a closed
					// MemoryStream, such as ToArray and GetBuffer.
					using (XmlWriter writer = XmlWriter.Create(streamWriter, settings))
					{
						rootSerializer.WriteRootElement(serializationContext, modelRoot, writer);
					}
				}
			}
			return stream;
		}

		/// <summary>internal helper method to serialize the Diagram instance to disk.</summary>
		/// <param name="serializationResult">the result of the serialization operation.</param>
		/// <param name="diagram">the diagram instance to save.</param>
		/// <param name="diagramFileName">the name of the file to save to.</param>
		/// <param name="encoding">the encoding that will be used to save the file (default = utf-8).</param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">Defines if the serialization engine write properties what have a default value.</param>
		private MemoryStream InternalSaveDiagram( SerializationResult serializationResult, TeldeRaDiagram diagram, string diagramFileName, Encoding encoding, bool writeOptionalPropertiesWithDefaultValue)
		{
			MemoryStream stream = new MemoryStream();

			if (Directory.GetSerializer( diagram.GetDomainClass().Id) is DomainClassXmlSerializer rootSerializer)
			{
				SerializationContext serializationContext = new SerializationContext(Directory, diagramFileName, serializationResult);
				serializationContext.WriteOptionalPropertiesWithDefaultValue = writeOptionalPropertiesWithDefaultValue;
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.Indent = true;
				settings.Encoding = encoding;
				// .Net FX Bug below (at least in 2.0 and 3.5)
				// The StreamWriter created here wants to use the Encoding we are passing into it
				// However, the XmlWriter also writes out an initial preamble for declaring the 
				// encoding of the file (assumingly, so that when reading, the proper encoding can
				// be determined). However, the XmlWriter does not pass in the encoding to the
				// StreamWriter used here. This problem is documented in:
				//
				// http://www.mail-archive.com/mono-bugs@lists.ximian.com/msg12979.html and
				// http://code.google.com/p/gsf/issues/detail?id=12106)
				using (StreamWriter streamWriter = new StreamWriter(stream, encoding) )
				{
					using (XmlWriter writer = XmlWriter.Create(streamWriter, settings))
					{
						rootSerializer.WriteRootElement(serializationContext, diagram, writer);
					}
				}
			}
			return stream;
		}
		
		/// <summary>(Virtual) helper method used to customize model creation, if necessary.</summary>
		/// <remarks>This is called whenever the file with the model does not exist.</remarks>
		/// <param name="modelPartition">The partition used to create the model.</param>
		/// <returns>The root Model instance to use, or null.</returns>
		protected internal virtual DesignerModel CreateModelHelper( Partition modelPartition)
		{
			// Override this to give a new model initial content. The base version returns a root
			// with no children.
			DesignerModel retVal = new DesignerModel(modelPartition);
			return retVal;
		}
		#endregion

		#region Model and Diagram Loading
		/// <summary>
		/// Loads a model and the associated diagram from disk storage.
		/// </summary>
		/// <param name="store">The store to use.</param>
		/// <param name="modelFileName">The model storage file.</param>
		/// <param name="diagramFileName">The diagram storage file.</param>
		/// <param name="schemaResolver">The schema resolver to use.</param>
		/// <param name="validationController">The validation controller to use.</param>
		/// <returns>The root Model element or null if the Model
		/// could not be read from disk.</returns>
		public virtual DesignerModel LoadModelAndDiagram( Store store, string modelFileName, string diagramFileName, ISchemaResolver schemaResolver, ValidationController validationController)
		{
			return LoadModelAndDiagram( new SerializationResult(), store, modelFileName, diagramFileName, schemaResolver, validationController);
		}

		/// <summary>
		/// Loads a model and the associated diagram from disk storage.
		/// </summary>
		/// <param name="store">The store to use.</param>
		/// <param name="serializationResult">The result of the serialization operation.</param>
		/// <param name="modelFileName">The model storage file.</param>
		/// <param name="diagramFileName">The diagram storage file.</param>
		/// <param name="schemaResolver">The schema resolver to use.</param>
		/// <param name="validationController">The validation controller to use.</param>
		/// <returns>The root Model element or null if the Model
		/// could not be read from disk.</returns>
		public virtual DesignerModel LoadModelAndDiagram( SerializationResult serializationResult, Store store, string modelFileName, string diagramFileName, ISchemaResolver schemaResolver, ValidationController validationController)
		{
			if(store == null)
			{
				throw new ArgumentNullException("store");
			}
			// The model and the diagram both live in the store's default partition.
			return LoadModelAndDiagram( serializationResult, store.DefaultPartition, modelFileName, store.DefaultPartition, diagramFileName, schemaResolver, validationController);
		}

		/// <summary>
		/// Loads a model and the associated diagram from disk storage.
		/// </summary>
		/// <param name="serializationResult">The result of the serialization operation.</param>
		/// <param name="modelPartition">The partition housing all of the model elements.</param>
		/// <param name="modelFileName">The model storage file.</param>
		/// <param name="diagramPartition">The partition housing all of the diagram elements.</param>
		/// <param name="diagramFileName">The diagram storage file.</param>
		/// <param name="schemaResolver">The schema resolver to use.</param>
		/// <param name="validationController">The validation controller to use.</param>
		/// <returns>The root Model element or null if the Model
		/// could not be read from disk.</returns>
		public virtual DesignerModel LoadModelAndDiagram( SerializationResult serializationResult, Partition modelPartition, string modelFileName, Partition diagramPartition, string diagramFileName, ISchemaResolver schemaResolver, ValidationController validationController)
		{
			if(serializationResult == null)
			{
				throw new ArgumentNullException("serializationResult");
			}
			if(modelPartition == null)
			{
				throw new ArgumentNullException("modelPartition");
			}
			if(diagramPartition == null)
			{
				throw new ArgumentNullException("diagramPartition");
			}
			// modelFileName is validated by LoadModel, not here.
			if(String.IsNullOrEmpty(diagramFileName))
			{
				throw new ArgumentNullException("diagramFileName");
			}
			// The diagram partition's store must hold a transaction; LoadModel checks the model's
			// store separately.
			if(!diagramPartition.Store.TransactionActive)
			{
				throw new InvalidOperationException(TeldeRaDomainModel.SingletonResourceManager.GetString("MissingTransaction"));
			}

			DesignerModel modelRoot = this.LoadModel(serializationResult, modelPartition, modelFileName, schemaResolver, validationController);
			// A failed model load returns at once: no diagram is read or created, and
			// PostDeserialization is not called.
			if (serializationResult.Failed)
			{
				return modelRoot;
			}

			TeldeRaDiagram diagram = null;
			// Without a diagram serializer, diagram stays null and only the model root is
			// returned.
			if (Directory.GetSerializer(TeldeRaDiagram.DomainClassId) is DomainClassXmlSerializer diagramSerializer)
			{
				// The default diagram is created in the caller's transaction, which is checked
				// above. This branch runs no Load validation on the diagram partition.
				if(!File.Exists(diagramFileName))
				{
					// If the diagram file does not exist, create an empty diagram.
					diagram = this.CreateDiagramHelper(diagramPartition, modelRoot);
				}
				else
				{
					using (FileStream fileStream = File.OpenRead(diagramFileName))
					{
						SerializationContext serializationContext = new SerializationContext(Directory, fileStream.Name, serializationResult);
						SetupMonikerResolver(serializationContext, diagramPartition.Store);
						using (Transaction loadTransaction = diagramPartition.Store.TransactionManager.BeginTransaction("LoadDiagram", true))
						{
							// As with the model, a file of five bytes or fewer is not parsed and
							// falls through to the default diagram below.
							if (fileStream.Length > 5)
							{
								XmlReaderSettings settings = new XmlReaderSettings();
								try
								{
									using (XmlReader reader = XmlReader.Create(fileStream, settings))
									{
										reader.MoveToContent();
										diagram = diagramSerializer.TryCreateInstance(serializationContext, reader, diagramPartition) as TeldeRaDiagram;
										if (diagram != null)
										{
											DomainClassXmlSerializer rootSerializer = this.Directory.GetSerializer(diagram.GetDomainClass().Id);
											rootSerializer.ReadRootElement(serializationContext, diagram, reader, schemaResolver);
										}
									}
								}
								
								catch (XmlException ex)
								{
									// The XML content of the diagram file could not be loaded.
									SerializationUtilities.AddMessage(serializationContext, SerializationMessageKind.Error, ex);
								}

								// If an exception occurred while consuming the Xml, diagramRoot may not be consistent.
								// Don't use it, and rollback the transaction to prevent inconsistent data from getting
								// into the model.
								if (serializationResult.Failed)
								{
									diagram = null;
									// Rolling back ends the transaction, so the IsActive check
									// below skips the commit and nothing read from the diagram
									// file is kept.
									loadTransaction.Rollback();
								}
							}

							// This covers a root element the diagram serializer did not accept and
							// a file too short to parse.
							if (diagram == null && !serializationResult.Failed)
							{
								// If the diagram file exists, but we couldn't access the root diagram element,
								// create an empty diagram.
								diagram = this.CreateDiagramHelper(diagramPartition, modelRoot);
							}

							if(loadTransaction.IsActive)
                            {
								loadTransaction.Commit();
							}
						}

						// If any errors were encountered, don't bother validating.
						if (!serializationResult.Failed && validationController != null)
						{
							using (new SerializationValidationObserver(serializationResult, validationController))
							{
								validationController.Validate(diagramPartition, ValidationCategories.Load);
							}
						}
					}
				}
			}

			// If the diagram was loaded successfully, make it point to the model root and
			// call the diagram post deserialization function.
			if(diagram != null)
			{
				if(!serializationResult.Failed)
				{
					// The diagram is linked to the model root before PostDeserialization, and
					// orphan checking runs after both, so shapes are checked against the loaded
					// model.
					diagram.ModelElement = modelRoot;
					diagram.PostDeserialization( true);
					this.CheckForOrphanedShapes(diagram, serializationResult);
				}
				else
				{
					// PostDeserialization can accept a failed parameter, indicating that it should NOT
					// throw exceptions when serialization fails.
					diagram.PostDeserialization(false);
				}
			}
			return modelRoot;
		}

		/// <summary>(Virtual) helper method used to customize diagram creation, if necessary.</summary>
		/// <remarks>This is called whenever the file containing the diagram is not found.</remarks>
		/// <param name="diagramPartition">The partition containing the diagram instance.</param>
		/// <param name="modelRoot">The root Model instance to use.</param>
		/// <returns>The root TeldeRaDiagram instance to use, or null.</returns>
		protected internal virtual TeldeRaDiagram CreateDiagramHelper( Partition diagramPartition, ModelElement modelRoot)
		{
			TeldeRaDiagram diagram = new TeldeRaDiagram(diagramPartition);
			// A root with no links at all is treated as a new model and gets a default Pools
			// element. Reopening a populated model never adds a second one.
			if(DomainRoleInfo.GetAllElementLinks(modelRoot).Count == 0)
			{
				ElementGroup elementGroup = new ElementGroup(diagramPartition);

			    // The new element is created in the diagram partition, not in the partition that
			    // holds modelRoot.
			    ModelElement primaryElement = new Pools(diagramPartition);

				elementGroup.Add(primaryElement);
				// Marking the element as root makes the prototype merge it directly under
				// modelRoot.
				elementGroup.MarkAsRoot(primaryElement);

                // When the merge is refused, the diagram is still created, just without the pool.
                if (diagram.ElementOperations.CanMergeElementGroupPrototype(modelRoot, elementGroup.CreatePrototype()))
				{
					diagram.ElementOperations.MergeElementGroup(modelRoot, elementGroup);
				}
			}

			// Swimlanes are initialized for every created diagram, whether or not a pool was
			// merged.
			diagram.InitializeSwimlanes();
			return diagram;
		}

		/// <summary>
		/// Serializes a model instance and its associated diagram instance to disk.
		/// </summary>
		/// <param name="serializationResult">The result of the serialization operation.</param>
		/// <param name="modelRoot">The model instance to save.</param>
		/// <param name="modelFileName">The model file name.</param>
		/// <param name="diagram">The diagram to save.</param>
		/// <param name="diagramFileName">The diagram file name.</param>
		public virtual void SaveModelAndDiagram( SerializationResult serializationResult, DesignerModel modelRoot, string modelFileName, TeldeRaDiagram diagram, string diagramFileName)
		{
			SaveModelAndDiagram(serializationResult, modelRoot, modelFileName, diagram, diagramFileName, Encoding.UTF8, false);
		}

		/// <summary>
		/// Serializes a model instance and its associated diagram instance to disk.
		/// </summary>
		/// <param name="serializationResult">The result of the serialization operation.</param>
		/// <param name="modelRoot">The model instance to save.</param>
		/// <param name="modelFileName">The model file name.</param>
		/// <param name="diagram">The diagram to save.</param>
		/// <param name="diagramFileName">The diagram file name.</param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">Defines if the serialization engine write properties what have a default value.</param>
		public virtual void SaveModelAndDiagram( SerializationResult serializationResult, DesignerModel modelRoot, string modelFileName, TeldeRaDiagram diagram, string diagramFileName, bool writeOptionalPropertiesWithDefaultValue)
		{
			SaveModelAndDiagram(serializationResult, modelRoot, modelFileName, diagram, diagramFileName, Encoding.UTF8, writeOptionalPropertiesWithDefaultValue);
		}

		/// <summary>
		/// Serializes a model instance and its associated diagram instance to disk.
		/// </summary>
		/// <param name="serializationResult">The result of the serialization operation.</param>
		/// <param name="modelRoot">The model instance to save.</param>
		/// <param name="modelFileName">The model file name.</param>
		/// <param name="diagram">The diagram to save.</param>
		/// <param name="diagramFileName">The diagram file name.</param>
		/// <param name="encoding">The encoding that will be used to save the file (default = UTF-8).</param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">Defines if the serialization engine write properties what have a default value.</param>
		public virtual void SaveModelAndDiagram( SerializationResult serializationResult, DesignerModel modelRoot, string modelFileName, TeldeRaDiagram diagram, string diagramFileName, Encoding encoding, bool writeOptionalPropertiesWithDefaultValue)
		{
			if(serializationResult == null)
			{
				throw new ArgumentNullException("serializationResult");
			}
			// modelRoot must be non-null, because InternalSaveModel dereferences it.
			if(String.IsNullOrEmpty(modelFileName))
			{
				throw new ArgumentNullException("modelFileName");
			}
			if(diagram == null)
			{
				throw new ArgumentNullException("diagram");
			}
			if(String.IsNullOrEmpty(diagramFileName))
			{
				throw new ArgumentNullException("diagramFileName");
			}

			// If any errors have already been encountered, don't bother saving.
			if (serializationResult.Failed)
			{
				return;
			}

			using (MemoryStream modelDataStream = this.InternalSaveModel(serializationResult, modelRoot, modelFileName, encoding, writeOptionalPropertiesWithDefaultValue))
			{
				if (serializationResult.Failed)
				{
					// Don't continue if the model save failed.
					return;
				}

                // Both model and diagram are serialized to memory before either file is opened, so
                // a serialization failure in either leaves both files untouched.
                using (MemoryStream diagramDataStream = this.InternalSaveDiagram(serializationResult, diagram, diagramFileName, encoding, writeOptionalPropertiesWithDefaultValue))
				{
					if (!serializationResult.Failed)
					{
						if (modelDataStream != null)
						{
							// Save the model, overwriting the previously-serialized model
							using (FileStream fileStream = new FileStream(modelFileName, FileMode.Create, FileAccess.Write, FileShare.None))
							{
								using (BinaryWriter writer = new BinaryWriter(fileStream, encoding))
								{
									writer.Write(modelDataStream.ToArray());
								}
							}
						}

						if (diagramDataStream != null)
						{
							// Save the diagram, overwriting the previously-serialized diagram
							using (FileStream fileStream = new FileStream(diagramFileName, FileMode.Create, FileAccess.Write, FileShare.None))
							{
								using (BinaryWriter writer = new BinaryWriter(fileStream, encoding))
								{
									writer.Write(diagramDataStream.ToArray());
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Serializes a diagram to disk.
		/// </summary>
		/// <param name="serializationResult">The result of the serialization operation.</param>
		/// <param name="diagram">The diagram to save.</param>
		/// <param name="diagramFileName">The diagram file name.</param>
		public virtual void SaveDiagram( SerializationResult serializationResult, TeldeRaDiagram diagram, string diagramFileName)
		{
			SaveDiagram(serializationResult, diagram, diagramFileName, Encoding.UTF8, false);
		}

		/// <summary>
		/// Serializes a diagram to disk.
		/// </summary>
		/// <param name="serializationResult">The result of the serialization operation.</param>
		/// <param name="diagram">The diagram to save.</param>
		/// <param name="diagramFileName">The diagram file name.</param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">Defines if the serialization engine write properties what have a default value.</param>
		public virtual void SaveDiagram( SerializationResult serializationResult, TeldeRaDiagram diagram, string diagramFileName, bool writeOptionalPropertiesWithDefaultValue)
		{
			SaveDiagram(serializationResult, diagram, diagramFileName, Encoding.UTF8, writeOptionalPropertiesWithDefaultValue);
		}

		/// <summary>
		/// Serializes a diagram to disk.
		/// </summary>
		/// <param name="serializationResult">The result of the serialization operation.</param>
		/// <param name="diagram">The diagram to save.</param>
		/// <param name="diagramFileName">The diagram file name.</param>
		/// <param name="encoding">The encoding that will be used to save the file (default = UTF-8).</param>
		/// <param name="writeOptionalPropertiesWithDefaultValue">Defines if the serialization engine write properties what have a default value.</param>
		public virtual void SaveDiagram( SerializationResult serializationResult, TeldeRaDiagram diagram, string diagramFileName, Encoding encoding, bool writeOptionalPropertiesWithDefaultValue)
		{
			if(serializationResult == null)
			{
				throw new ArgumentNullException("serializationResult");
			}
			if(diagram == null)
			{
				throw new ArgumentNullException("diagram");
			}
			if(String.IsNullOrEmpty(diagramFileName))
			{
				throw new ArgumentNullException("diagramFileName");
			}

			// If any errors have already been encountered, don't bother saving.
			if (serializationResult.Failed)
			{
				return;
			}

			using (MemoryStream diagramDataStream = this.InternalSaveDiagram(serializationResult, diagram, diagramFileName, encoding, writeOptionalPropertiesWithDefaultValue))
			{
				if (!serializationResult.Failed && diagramDataStream != null)
				{
					// Save the diagram, overwriting the previously-serialized diagram
					using (FileStream fileStream = new FileStream(diagramFileName, FileMode.Create, FileAccess.Write, FileShare.None))
					{
						using (BinaryWriter writer = new BinaryWriter(fileStream, encoding))
						{
							writer.Write(diagramDataStream.ToArray());
						}
					}
				}
			}
		}
		#endregion

		#region Helper Methods and Properties
		/// <summary>
		/// Provides access to the XmlSerializerDirectory. Default implementation is to create a single instance
		/// that consists of a CoreDesignSurfaceSerializationBehavior (for the domain model supported
		/// by CoreDesignSurface) and a TeldeRaSerializationBehavior (for the 
		/// TeldeRa domain model). </summary>
		/// <value>XmlSerializerDirectory</value>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected virtual DomainXmlSerializerDirectory Directory
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The directory is created on first use and then shared by every load and save
				// done through this helper.
				if(directory == null)
				{
					directory = new DomainXmlSerializerDirectory();
					directory.AddBehavior(CoreDesignSurfaceSerializationBehavior.Instance);
					directory.AddBehavior(TeldeRaSerializationBehavior.Instance);		
				}
				return directory;
			}
		}

		/// <summary>
		/// Returns a Dictionary of monikers that define all Domain Models that are part of this Designer.
		/// </summary>
		/// <param name="store">The store housing all of the model elements.</param>
		/// <returns>Dictionary of monikers that define all Domain Models that are part of this Designer.</returns>
		protected internal virtual IDictionary<Guid, IMonikerResolver> GetMonikerResolvers(Store store)
		{
			if(store == null)
			{
				throw new ArgumentNullException("store");
			}
			// There is one resolver per domain model, keyed by its domain model id.
			return new Dictionary<Guid, IMonikerResolver>() {
				{CoreDesignSurfaceDomainModel.DomainModelId, new CoreDesignSurfaceSerializationBehaviorMonikerResolver( store, Directory )} ,
				{TeldeRaDomainModel.DomainModelId, new TeldeRaSerializationBehaviorMonikerResolver( store, Directory )}
			};
		}

		/// <summary>
		/// Sets up the IMonikerResolver for proper deserialization.
		/// </summary>
		/// <param name="serializationContext">The serializationContext to use.</param>
		/// <param name="store">The store housing the model elements.</param>
		protected virtual void SetupMonikerResolver( SerializationContext serializationContext, Store store)
		{
			if(serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			if(store == null)
			{
				throw new ArgumentNullException("store");
			}
			IDictionary<Guid, IMonikerResolver> monikerResolvers = this.GetMonikerResolvers(store);
			foreach(KeyValuePair<Guid, IMonikerResolver> kvp in monikerResolvers)
			{
				// A resolver already registered on the store for this domain model takes
				// precedence. The one built by GetMonikerResolvers is then discarded.
				IMonikerResolver ser = store.FindMonikerResolver(kvp.Key);
				if(ser == null)
				{
					ser = kvp.Value;
					store.AddMonikerResolver(kvp.Key, ser);
				}
				SimpleMonikerResolver simpleMonikerResolver = ser as SimpleMonikerResolver;
				if (simpleMonikerResolver != null)
				{
					// The resolver is pointed at the current context on every load, so references
					// are resolved and reported against this load's result rather than an earlier
					// one.
					simpleMonikerResolver.SerializationContext = serializationContext;
				}
			}
		}

	
		/// <summary>
		/// Checks for orphaned shapes using IShapeIterator
		/// </summary>
		/// <param name="diagram">the top level diagram</param>
		/// <param name="serializationResult">result to store the errors</param>
		protected virtual void CheckForOrphanedShapes(Diagram diagram, SerializationResult serializationResult)
		{
			// Fill a List using ShapeElement.IterateShapes
			List<ShapeElement> orphanedShapes = new List<ShapeElement>();
			// Orphans are collected first and reported afterwards, so OnOrphaned never runs during
			// the shape iteration.
			diagram.IterateShapes(new OrphanedShapeIterator(orphanedShapes, diagram));

			// Report an error for any orphaned shape (break loop if the serialization failed)
			foreach (ShapeElement se in orphanedShapes)
			{
				// Once any report marks the result as failed, the remaining orphans are not
				// reported.
				if (serializationResult.Failed)
				{
					break;
				}
				se.OnOrphaned(serializationResult);
			}
		}
		/// <summary>
		/// This class is an IShapeIterator and fills the input List with "orphans"
		/// or loose shapes without model element
		/// </summary>
		private class OrphanedShapeIterator : IShapeIterator
		{
			private List<ShapeElement> orphanedShapes;
			private Diagram diagram;
			internal OrphanedShapeIterator(List<ShapeElement> orphanedShapes, Diagram diagram)
			{
				this.orphanedShapes = orphanedShapes;
				this.diagram = diagram;
			}

			#region IShapeIterator Members

			/// <summary>
			/// Find the orphaned shapes in this diagram
			/// </summary>
			/// <param name="shape"></param>
			public void OnShape(ShapeElement shape)
			{
				// The list holds only the shapes the diagram reports as orphaned; every other
				// shape is ignored.
				if (diagram.IsOrphaned(shape))
				{
					orphanedShapes.Add(shape);
				}
			}

			#endregion
		}
		#endregion

		#region SerializationValidationObserver
		/// <summary>
		/// Observer class that listens for new ValidationMessages and populates the serializationResult. 
		/// </summary>
		private sealed class SerializationValidationObserver : ValidationMessageObserver, IDisposable
		{
			private SerializationResult serializationResult;
			private ValidationController validationController;

			internal SerializationValidationObserver( SerializationResult serializationResult, ValidationController validationController)
			{
				this.serializationResult = serializationResult;
				this.validationController = validationController;
				// The observer is registered with the controller as soon as it is built, so it
				// must be disposed to be removed again.
				this.validationController.AddObserver(this);
			}
			/// <summary>
			/// The finalizer only clears the result reference. It never touches the controller,
			/// because other managed objects may already be finalized.
			/// </summary>
			~SerializationValidationObserver()
			{
				this.Dispose(false);
			}
			/// <summary>
			/// Messages that arrive after disposal find serializationResult null and are not
			/// recorded.
			/// </summary>
			protected override void OnValidationMessageAdded(ValidationMessage addedMessage)
			{
				// Add the validation message to the serializationResult
				if (addedMessage != null && this.serializationResult != null)
				{
					SerializationUtilities.AddValidationMessage( this.serializationResult, addedMessage);
				}

				// The base implementation still runs for every message, recorded or not.
				base.OnValidationMessageAdded(addedMessage);
			}

			#region Dispose

			public void Dispose()
			{
				this.Dispose(true);
				GC.SuppressFinalize(this);
			}

			private void Dispose(bool disposing)
			{
				if(disposing)
				{
					if(this.validationController != null)
					{
						// Clearing the controller makes a second Dispose call a no-op.
						this.validationController.RemoveObserver(this);
						this.validationController = null;
					}
				}
				// This is cleared on both the dispose and finalize paths.
				this.serializationResult = null;
			}

			#endregion
		}
		#endregion
	}
}
