namespace ZenbeVel.ClassDesigner
{
	using System;
	using System.Collections.Generic;
	using Microsoft.VisualStudio.Modeling;

	#region HelpKeywordHelperBase class
	/// <summary>
	/// Definition for the ZenbeVelClassDesignerHelpKeywordHelperBase class.
	/// </summary>
	/// <remarks>The purpose of this class is to provide context-sensitive help to the user.</remarks>
	public abstract class ZenbeVelClassDesignerHelpKeywordHelperBase
	{
		/// <summary>
		/// A list of help keywords.
		/// </summary>
		private Dictionary<string, string> helpKeywords;
		/// <summary>
		/// Protected constructor.
		/// </summary>
		protected ZenbeVelClassDesignerHelpKeywordHelperBase()
		{
		}
		/// <summary>
		/// Initializes the help keyword collection.
		/// </summary>
		protected virtual void Initialize()
		{
			// The base version leaves the dictionary empty, so every lookup returns an empty
			// string unless a subclass adds entries.
			this.helpKeywords = new Dictionary<string, string>(0);
		}
		/// <summary>
		/// A list of keywords.
		/// </summary>
		protected IDictionary<string, string> HelpKeywords
		{
			get
			{
				if (this.helpKeywords == null)
				{
					// This getter creates the dictionary without calling Initialize. If it is read
					// before any lookup, the lookups later find a non-null dictionary and skip
					// Initialize.
					this.helpKeywords = new Dictionary<string, string>(10);
				}
				return this.helpKeywords;
			}
		}
		/// <summary>
		/// Gets the help keyword for the specified ModelElement class.
		/// </summary>
		/// <returns>A help keyword for the specified ModelElement class.</returns>
		public virtual string GetHelpKeyword(ModelElement modelElement)
		{
			if(modelElement == null) throw new ArgumentNullException("modelElement");
			// Keywords are loaded lazily on the first lookup, which is when a subclass override of
			// Initialize runs.
			if(this.helpKeywords == null)
			{
				this.Initialize();
			}
			string keyword;
			// The key is the element's runtime type full name. Unmatched types get an empty string
			// rather than null.
			if(this.helpKeywords.TryGetValue(modelElement.GetType().FullName, out keyword))
			{
				return keyword;
			}
			else return string.Empty;
		}

		/// <summary>
		/// Gets the help keyword for the specified relationship domain role.
		/// </summary>
		/// <returns>A help keyword for the specified relationship domain role.</returns>
		public virtual string GetDomainRoleHelpKeyword(DomainRoleInfo domainRole)
		{
			if(domainRole == null) throw new ArgumentNullException("domainRole");
			if(this.helpKeywords == null)
			{
				this.Initialize();
			}
			string keyword;
			// The key has the form "RelationshipFullName/RoleName", built from the relationship's
			// implementation class.
			if(this.helpKeywords.TryGetValue(domainRole.DomainRelationship.ImplementationClass.FullName + "/" + domainRole.Name, out keyword))
			{
				return keyword;
			}
			else return string.Empty;
		}
		/// <summary>
		/// Gets the help keyword for the specified domain property.
		/// </summary>
		/// <returns>A help keyword for the specified domain property.</returns>
		public virtual string GetDomainPropertyHelpKeyword(DomainPropertyInfo domainProperty)
		{
			if(domainProperty == null) throw new ArgumentNullException("domainProperty");
			if(this.helpKeywords == null)
			{
				this.Initialize();
			}
			string keyword;
			// The key has the form "DeclaringClassFullName/PropertyName", using the class that
			// declares the property.
			if(this.helpKeywords.TryGetValue(domainProperty.DomainClass.ImplementationClass.FullName + "/" + domainProperty.Name, out keyword))
			{
				return keyword;
			}
			else return string.Empty;
		}
	}
	#endregion

	#region HelpKeywordHelper class
	/// <summary>
	/// Definition for the ZenbeVelClassDesignerHelpKeywordHelper class.
	/// </summary>
	/// <remarks>The purpose of this class is to provide context-sensitive help to the user.</remarks>
	public class ZenbeVelClassDesignerHelpKeywordHelper : ZenbeVelClassDesignerHelpKeywordHelperBase
	{
		/// <summary>
		/// Protected constructor.
		/// </summary>
		protected ZenbeVelClassDesignerHelpKeywordHelper()
			: base()
		{
		}

		/// <summary>
		/// Gets the ZenbeVelClassDesignerHelpKeywordHelper singleton instance.
		/// </summary>
		public static ZenbeVelClassDesignerHelpKeywordHelper Instance 
		{ 
			get
			{
				return null;
			}
		}
	}
	#endregion
}
