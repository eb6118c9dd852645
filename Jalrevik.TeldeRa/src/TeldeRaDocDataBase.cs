using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Shell;
using Microsoft.VisualStudio.Modeling.Validation;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Double-derived DocData class for the TeldeRa designer: loads and saves the .pbpx model with its .pbpx.diagram.
	/// </summary>
	public partial class TeldeRaDocData : TeldeRaDocDataBase
	{
	}

	/// <summary>
	/// DocData base class for the TeldeRa designer.
	/// </summary>
	public abstract class TeldeRaDocDataBase : ModelingDocData
	{
		/// <summary>
		/// TeldeRaDocDataBase constructor.
		/// </summary>
		protected TeldeRaDocDataBase(IServiceProvider serviceProvider, Guid editorFactoryId)
			: base(serviceProvider, editorFactoryId)
		{
		}

		/// <summary>
		/// Domain models the document's store is created with.
		/// </summary>
		protected override IList<Type> GetDomainModels()
		{
			return new Type[] { typeof(CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel) };
		}

		/// <summary>
		/// Loads the model and its diagram file (fileName + ".diagram"), then runs the open validations.
		/// </summary>
		protected override void Load(string fileName, bool isReload)
		{
			SerializationResult serializationResult = new SerializationResult();
			DesignerModel modelRoot = null;
			TeldeRaDomainModel.EnableDiagramRules(this.Store);
			using (Transaction transaction = this.Store.TransactionManager.BeginTransaction("Load model from " + fileName, true))
			{
				modelRoot = TeldeRaSerializationHelper.Instance.LoadModelAndDiagram(serializationResult, this.Store.DefaultPartition, fileName, this.Store.DefaultPartition, fileName + ".diagram", null, null);
				if (!serializationResult.Failed)
				{
					transaction.Commit();
				}
			}
			if (serializationResult.Failed)
			{
				throw new SerializationException(serializationResult);
			}
			this.SetRootElement(modelRoot);
			new ValidationController().Validate(this.Store, ValidationCategories.Open | ValidationCategories.Load);
		}

		/// <summary>
		/// Runs the save validations, then saves the model, its diagram file (fileName + ".diagram") and the diagram image (.bmp) beside them.
		/// </summary>
		protected override void Save(string fileName)
		{
			new ValidationController().Validate(this.Store, ValidationCategories.Save);
			SerializationResult serializationResult = new SerializationResult();
			DesignerModel modelRoot = (DesignerModel)this.RootElement;
			TeldeRaDiagram diagram = null;
			foreach (TeldeRaDiagram storeDiagram in this.Store.ElementDirectory.FindElements<TeldeRaDiagram>())
			{
				diagram = storeDiagram;
				break;
			}
			TeldeRaSerializationHelper.Instance.SaveModelAndDiagram(serializationResult, modelRoot, fileName, diagram, fileName + ".diagram");
			if (serializationResult.Failed)
			{
				throw new SerializationException(serializationResult);
			}
			if (diagram != null)
			{
				using (System.Drawing.Image image = diagram.CreateBitmap(diagram.NestedChildShapes, Diagram.CreateBitmapPreference.FavorClarityOverSmallSize))
					image.Save(System.IO.Path.ChangeExtension(fileName, ".bmp"), System.Drawing.Imaging.ImageFormat.Bmp);
			}
		}
	}
}
