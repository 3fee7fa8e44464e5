// Stand-in for the host modelling SDK's graph-object namespace, which the designer only imports: one placeholder type
// so that the namespace exists.
namespace Microsoft.VisualStudio.Modeling.Diagrams.GraphObject
{
	/// <summary>Placeholder so that the imported namespace exists.</summary>
	public static class GraphObjectNamespace
	{
	}
}
