// Does Visual Studio's part for the class designer and no more: opens a model file (and the diagram
// file beside it, <model>.diagram, when there is one), prints the serialization messages and the code
// the designer generates for the model, and saves the model (and diagram) to the second path.
using System;
using Microsoft.VisualStudio.Modeling;
using ZenbeVel.ClassDesigner;
using ZenbeVel.ClassDesigner.CodeGeneration;

internal static class Program
{
	private static int Main(string[] args)
	{
		if (args.Length != 2)
		{
			Console.Error.WriteLine("usage: DesignerHost <model file> <output model file>");
			return 2;
		}
		Store store = new Store((IServiceProvider)null);
		SerializationResult result = new SerializationResult();
		ZenbeVelClassDesignerDiagram diagram;
		Model model = ZenbeVelClassDesignerSerializationHelper.Instance.LoadModelAndDiagram(result, store.DefaultPartition, args[0], args[0] + ".diagram", null, out diagram);
		foreach (SerializationMessage message in result)
			Console.WriteLine(message);
		if (model == null || result.Failed)
			return 1;

		Console.WriteLine(new CodeGenerationHelper(model, model.OutputNamespace).Generate());

		SerializationResult saveResult = new SerializationResult();
		ZenbeVelClassDesignerSerializationHelper.Instance.SaveModelAndDiagram(saveResult, model, args[1], diagram, args[1] + ".diagram");
		foreach (SerializationMessage message in saveResult)
			Console.WriteLine(message);
		return saveResult.Failed ? 1 : 0;
	}
}
