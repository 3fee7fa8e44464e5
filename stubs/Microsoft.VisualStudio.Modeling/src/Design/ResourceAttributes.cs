// Stand-in for the host modelling SDK's resource-backed display attributes (DisplayNameResource,
// DescriptionResource, CategoryResource): each keeps a resource key, the type whose assembly holds the resources and their base name.
using System;

namespace Microsoft.VisualStudio.Modeling.Design
{
	/// <summary>Common part: a key in the resources named by a base name in the assembly of a type.</summary>
	public abstract class ResourceTextAttribute : Attribute
	{
		protected ResourceTextAttribute(string resourceKey, Type resourceType, string resourceBaseName)
		{
			this.ResourceKey = resourceKey;
			this.ResourceType = resourceType;
			this.ResourceBaseName = resourceBaseName;
		}

		public string ResourceKey { get; private set; }
		public Type ResourceType { get; private set; }
		public string ResourceBaseName { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	public sealed class DisplayNameResourceAttribute : ResourceTextAttribute
	{
		public DisplayNameResourceAttribute(string resourceKey, Type resourceType, string resourceBaseName) : base(resourceKey, resourceType, resourceBaseName) { }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class DescriptionResourceAttribute : ResourceTextAttribute
	{
		public DescriptionResourceAttribute(string resourceKey, Type resourceType, string resourceBaseName) : base(resourceKey, resourceType, resourceBaseName) { }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	public sealed class CategoryResourceAttribute : ResourceTextAttribute
	{
		public CategoryResourceAttribute(string resourceKey, Type resourceType, string resourceBaseName) : base(resourceKey, resourceType, resourceBaseName) { }
	}
}
