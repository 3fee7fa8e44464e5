using System;
using System.ComponentModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Validation;
using Microsoft.VisualStudio.Modeling.Design;
namespace ZenbeVel.ClassDesigner
{
	#region Supporting type declarations

	#region Accessor rules
    /// <summary>
    /// Access level offered for a member in the designer. Values are numbered explicitly, so the
    /// default value of an uninitialized Accessor field is Private (0), and reordering the members
    /// does not change their numbers; changing a number changes the meaning of any value already
    /// stored or compared as an integer. Each member's description key follows the pattern
    /// "ZenbeVel.ClassDesigner.Accessor/&lt;Member&gt;.Description" and is looked up in the
    /// DomainModelResx resource base named on the attribute, so renaming a member means adding a
    /// matching resource entry, or the property pane has no description for it. The same key
    /// pattern holds for every enum in this file.
    /// </summary>
    [CLSCompliant(true)]
    public enum Accessor
	{
		/// <summary>
		/// Private
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.Accessor/Private.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		Private = 0,

		/// <summary>
		/// Protected
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.Accessor/Protected.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		Protected = 1,

		/// <summary>
		/// Public
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.Accessor/Public.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		Public = 2,
	}


	#endregion // Accessor rules

	#region CodeLanguage rules
	/// <summary>
	/// Enumeration of supported code language. 
	/// </summary>
    [CLSCompliant(true)]
    public enum CodeLanguage
	{
		/// <summary>
		/// C# language.
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.CodeLanguage/CSharp.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		CSharp,
		/// <summary>
		/// VB.NET language.
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.CodeLanguage/VB.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		VB,
	}


	#endregion // CodeLanguage rules

	#region KeyType rules
	/// <summary>
	/// KeyType enumeration
	/// </summary>
    [CLSCompliant(true)]
    public enum KeyType
	{
		/// <summary>
		/// None
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.KeyType/None.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		None = 0,

		/// <summary>
		/// Primary Key
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.KeyType/PrimaryKey.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		PrimaryKey = 1,

		/// <summary>
		/// Relation Key
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.KeyType/RelationKey.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		RelationKey = 2,

		/// <summary>
		/// Friend Key
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.KeyType/FriendKey.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		FriendKey = 3,
	}


	#endregion // KeyType rules

	#region ZenbeVelType rules
	/// <summary>
	/// C# and ZenbeVel supporting data types
	/// </summary>
    [CLSCompliant(true)]
    public enum ZenbeVelType
	{
		/// <summary>
		/// Byte[]
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.ZenbeVelType/Binary.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		Binary = 0,

		/// <summary>
		/// bool or Boolean
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.ZenbeVelType/Boolean.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		Boolean = 1,

		/// <summary>
		/// byte or Byte
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.ZenbeVelType/Byte.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		Byte = 2,

		/// <summary>
		/// char or Char
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.ZenbeVelType/Char.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		Char = 3,

		/// <summary>
		/// DateTime or datetime
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.ZenbeVelType/DateTime.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		DateTime = 4,

		/// <summary>
		/// decimal or Decimal
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.ZenbeVelType/Decimal.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		Decimal = 5,

		/// <summary>
		/// double or Double
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.ZenbeVelType/Double.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		Double = 6,

		/// <summary>
		/// Guid
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.ZenbeVelType/Guid.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		Guid = 7,

		/// <summary>
		/// short or Int16
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.ZenbeVelType/Int16.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		Int16 = 8,

		/// <summary>
		/// int or Int32
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.ZenbeVelType/Int32.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		Int32 = 9,

		/// <summary>
		/// long or Int64
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.ZenbeVelType/Int64.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		Int64 = 10,

		/// <summary>
		/// ntext, string, String
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.ZenbeVelType/ntext.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		ntext = 11,

		/// <summary>
		/// float or Single
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.ZenbeVelType/Single.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		Single = 12,

		/// <summary>
		/// String
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.ZenbeVelType/String.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		String = 13,

		/// <summary>
		/// TimeSpan
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.ZenbeVelType/TimeSpan.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		TimeSpan = 14,

		/// <summary>
		/// Type
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.ZenbeVelType/Type.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		Type = 15,

		/// <summary>
		/// nvarchar
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.ZenbeVelType/nvarchar.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		nvarchar = 16,
	}


	#endregion // ZenbeVelType rules

	#region QueryType rules
	/// <summary>
	/// QueryType enumeration
	/// </summary>
    [CLSCompliant(true)]
    public enum QueryType
	{
		/// <summary>
		/// Foreign Key Query
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.QueryType/FkQuery.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		FkQuery = 0,

		/// <summary>
		/// Foreign Key Reverse Query
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.QueryType/FkReverseQuery.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		FkReverseQuery = 1,

		/// <summary>
		/// Primary Key Query
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.QueryType/PkQuery.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		PkQuery = 2,

		/// <summary>
		/// Primary Key Reverse Query
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.QueryType/PkReverseQuery.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		PkReverseQuery = 3,

		/// <summary>
		/// None
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.QueryType/None.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		None = 4,

		/// <summary>
		/// Many to many query.
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.QueryType/ManyToManyQuery.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		ManyToManyQuery = 5,

		/// <summary>
		/// Custom query.
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.QueryType/CustomQuery.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		CustomQuery = 6,
	}


	#endregion // QueryType rules

	#region RelationKeyType rules
	/// <summary>
	/// Relation Key Rules
	/// </summary>
    [CLSCompliant(true)]
    public enum RelationKeyType
	{
		/// <summary>
		/// Local Column
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.RelationKeyType/Column.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		Column = 0,

		/// <summary>
		/// Remote Table
		/// </summary>
		[DescriptionResource("ZenbeVel.ClassDesigner.RelationKeyType/Table.Description", typeof(global::ZenbeVel.ClassDesigner.ZenbeVelClassDesignerDomainModel), "ZenbeVel.ClassDesigner.GeneratedCode.DomainModelResx")]
		Table = 1,
	}


	#endregion // RelationKeyType rules

	#endregion // Supporting type declarations
}
