// Stand-in for the modelling SDK's Shell and Validation namespaces: the designer only imports them,
// so each holds one small public type for the namespace to exist.
namespace Microsoft.VisualStudio.Modeling.Shell
{
	/// <summary>Placeholder so that the imported namespace exists.</summary>
	public static class ShellNamespace { }
}

namespace Microsoft.VisualStudio.Modeling.Validation
{
	/// <summary>Placeholder so that the imported namespace exists.</summary>
	public static class ValidationNamespace { }
}
