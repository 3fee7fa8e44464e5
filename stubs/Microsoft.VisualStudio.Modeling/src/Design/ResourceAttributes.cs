// Stand-in for the host modelling SDK's resource-backed display attributes (DisplayNameResource,
// DescriptionResource, CategoryResource). They name texts for a property grid; the stand-in has no property
// grid, so nothing reads them and they keep nothing.
using System;

namespace Microsoft.VisualStudio.Modeling.Design
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	public sealed class DisplayNameResourceAttribute : Attribute
	{
		public DisplayNameResourceAttribute(string resourceKey, Type resourceType, string resourceBaseName) { }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class DescriptionResourceAttribute : Attribute
	{
		public DescriptionResourceAttribute(string resourceKey, Type resourceType, string resourceBaseName) { }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	public sealed class CategoryResourceAttribute : Attribute
	{
		public CategoryResourceAttribute(string resourceKey, Type resourceType, string resourceBaseName) { }
	}
}
