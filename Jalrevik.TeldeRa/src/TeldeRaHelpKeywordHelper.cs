using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// Contains methods to support Help Keywords
	/// </summary>
	public abstract class TeldeRaHelpKeywordHelperBase
	{
		/// <summary>
		/// helpKeywords are only allocated/populated on demand.
		/// If helpKeywords is null, that means you need to always
		/// call Initialize before you consult it.
		/// </summary>
		private Dictionary<string, string> helpKeywords;

		/// <summary>
		/// Object constructor
		/// </summary>
		protected TeldeRaHelpKeywordHelperBase()
		{
		}

		/// <summary>
		/// Build up our help keyword collection.
		/// </summary>
		protected virtual void Initialize()
		{
			// Derived classes override this to fill the dictionary. Lookups call it only while the
			// field is still null.
			helpKeywords = new Dictionary<string, string>(0);
		}

		/// <summary>
		/// Get the collection of HelpKeywords
		/// </summary>
		protected IDictionary<string, string> HelpKeywords
		{
			// Once this getter creates the dictionary, lookups no longer call Initialize. Keywords
			// added this way must therefore be in place before the first lookup.
			get
			{
				// Lazy initialize this...
				if (helpKeywords == null)
					helpKeywords = new Dictionary<string, string>(10);
				return helpKeywords;
			}
		}

		/// <summary>
		/// Gets a help keyword to use for the given model element.
		/// </summary>
		/// <param name="modelElement"></param>
		/// <returns>c>String.Empty</c> if there's no help keyword for the model element.</returns>
		public virtual string GetHelpKeyword(ModelElement modelElement)
		{
			// A null argument throws ArgumentNullException. An unknown key returns an empty
			// string, never null.
			if (modelElement == null)
			{
				throw new ArgumentNullException("modelElement");
			}
			if (helpKeywords == null)
			{
				Initialize();
			}

			string result;
			// The key is the element's runtime type full name, so a subclass needs its own entry.
			if (helpKeywords.TryGetValue(modelElement.GetType().FullName, out result))
			{
				return result;
			}
			return string.Empty;
		}

		/// <summary>
		/// Gets a help keyword to use for the given role.
		/// </summary>
		/// <param name="domainRole"></param>
		/// <returns>c>String.Empty</c> if there's no help keyword for the role.</returns>
		public virtual string GetDomainRoleHelpKeyword(DomainRoleInfo domainRole)
		{
			if (domainRole == null)
			{
				throw new ArgumentNullException("domainRole");
			}
			if (helpKeywords == null)
			{
				Initialize();
			}
			string result;
			// The key is the relationship implementation class full name, then "/", then the role
			// name. For example, "Ns.ALinksB/Source".
			if (helpKeywords.TryGetValue(domainRole.DomainRelationship.ImplementationClass.FullName + "/" + domainRole.Name, out result))
			{
				return result;
			}
			return string.Empty;
		}

		/// <summary>
		/// Gets a help keyword to use for the given property.
		/// </summary>
		/// <param name="domainProperty"></param>
		/// <returns>c>String.Empty</c> if there's no help keyword for the property.</returns>
		public virtual string GetDomainPropertyHelpKeyword(DomainPropertyInfo domainProperty)
		{
			if (domainProperty == null)
			{
				throw new ArgumentNullException("domainProperty");
			}
			if (helpKeywords == null)
			{
				Initialize();
			}
			string result;
			// The key is the owning class full name, then "/", then the property name. For
			// example, "Ns.Task/Name".
			if (helpKeywords.TryGetValue(domainProperty.DomainClass.ImplementationClass.FullName + "/" + domainProperty.Name, out result))
			{
				return result;
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// Singleton instance of dynamic Help Keywords
	/// </summary>
	public class TeldeRaHelpKeywordHelper : TeldeRaHelpKeywordHelperBase
	{
		/// <summary>
		/// protected object constructor
		/// </summary>
		protected TeldeRaHelpKeywordHelper()
			: base()
		{
			
		}

		/// <summary>
		/// Gets the singleton HelpKeywordHelper used to obtain dynamic help keyword
		/// information.
		/// </summary>
		public static TeldeRaHelpKeywordHelper Instance
		{
			get
			{
				return null;
			}
		}
	}
}
