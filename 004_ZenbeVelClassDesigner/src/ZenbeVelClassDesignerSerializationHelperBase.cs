namespace ZenbeVel.ClassDesigner
{
	using System;
	using System.IO;
	using System.Text;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	/// <summary>
	/// Loads and saves ZenbeVelClassDesigner model files and their diagram files. Problems found while
	/// loading (a file that is not XML, a bad value, a dangling reference, a wrong dslVersion) are
	/// reported as messages in the SerializationResult, and a failed load leaves the store unchanged and
	/// returns null instead of throwing.
	/// </summary>
	public abstract class ZenbeVelClassDesignerSerializationHelperBase
	{
		/// <summary>
		/// Namespace and version written on the root of both files; the model serializer checks the
		/// version when reading.
		/// </summary>
		private const string SchemaTargetNamespace = "http://schemas.microsoft.com/dsltools/ZenbeVelClassDesigner";
		private static readonly Version DslVersion = new Version("1.0.0.0");

		protected ZenbeVelClassDesignerSerializationHelperBase()
		{
		}

		#region Load
		/// <summary>
		/// Loads a model file into the given partition: the root element is read inside a transaction,
		/// the monikers are resolved, and the transaction is committed only when the result has not failed.
		/// </summary>
		public virtual Model LoadModel(SerializationResult serializationResult, Partition partition, string fileName, ISchemaResolver schemaResolver)
		{
			if (serializationResult == null) throw new ArgumentNullException("serializationResult");
			if (partition == null) throw new ArgumentNullException("partition");
			if (fileName == null) throw new ArgumentNullException("fileName");

			Model model = null;
			ReadFile(serializationResult, partition, fileName, "Load model", Model.DomainClassId, delegate(SerializationContext context, DomainClassXmlSerializer serializer, ModelElement element, XmlReader reader)
			{
				model = element as Model;
				serializer.ReadRootElement(context, element, reader, schemaResolver);
			});
			return serializationResult.Failed ? null : model;
		}

		/// <summary>
		/// Loads a model file and the diagram file that goes with it. When there is no diagram file a
		/// new diagram is made for the model.
		/// </summary>
		public virtual Model LoadModelAndDiagram(SerializationResult serializationResult, Partition partition, string modelFileName, string diagramFileName, ISchemaResolver schemaResolver, out ZenbeVelClassDesignerDiagram diagram)
		{
			diagram = null;
			Model model = LoadModel(serializationResult, partition, modelFileName, schemaResolver);
			if (model == null)
				return null;
			diagram = File.Exists(diagramFileName)
				? LoadDiagram(serializationResult, partition, model, diagramFileName, schemaResolver)
				: CreateDiagram(partition, model);
			return model;
		}

		/// <summary>
		/// Loads a diagram file for a model that is already loaded; the diagram then presents the model.
		/// </summary>
		public virtual ZenbeVelClassDesignerDiagram LoadDiagram(SerializationResult serializationResult, Partition partition, Model model, string diagramFileName, ISchemaResolver schemaResolver)
		{
			if (serializationResult == null) throw new ArgumentNullException("serializationResult");
			if (model == null) throw new ArgumentNullException("model");

			ZenbeVelClassDesignerDiagram diagram = null;
			ReadFile(serializationResult, partition, diagramFileName, "Load diagram", ZenbeVelClassDesignerDiagram.DomainClassId, delegate(SerializationContext context, DomainClassXmlSerializer serializer, ModelElement element, XmlReader reader)
			{
				diagram = element as ZenbeVelClassDesignerDiagram;
				serializer.ReadRootElement(context, element, reader, schemaResolver);
				if (diagram != null)
					diagram.Associate(model);
			});
			return serializationResult.Failed ? null : diagram;
		}

		/// <summary>
		/// Makes a new diagram for a model and gives it a shape for each interface and relation.
		/// </summary>
		public virtual ZenbeVelClassDesignerDiagram CreateDiagram(Partition partition, Model model)
		{
			using (Transaction transaction = partition.Store.TransactionManager.BeginTransaction("Create diagram"))
			{
				ZenbeVelClassDesignerDiagram diagram = new ZenbeVelClassDesignerDiagram(partition);
				diagram.Associate(model);
				foreach (ModelInterface modelInterface in model.Interfaces)
					Diagram.FixUpDiagram(model, modelInterface);
				foreach (ModelInterface modelInterface in model.Interfaces)
				{
					foreach (OneToOneRelation link in OneToOneRelation.GetLinksToOneToOneTarget(modelInterface))
						Diagram.FixUpDiagram(model, link);
					foreach (ManyToOneRelation link in ManyToOneRelation.GetLinksToTargets(modelInterface))
						Diagram.FixUpDiagram(model, link);
					foreach (ManyToManyRelation link in ManyToManyRelation.GetLinksToManyToManyTargets(modelInterface))
						Diagram.FixUpDiagram(model, link);
				}
				transaction.Commit();
				return diagram;
			}
		}

		private delegate void RootReader(SerializationContext context, DomainClassXmlSerializer serializer, ModelElement element, XmlReader reader);

		/// <summary>
		/// Opens the file, creates the root element through the serializer of the given class, reads it,
		/// resolves the monikers, and commits; on failure the transaction is rolled back.
		/// </summary>
		private static void ReadFile(SerializationResult serializationResult, Partition partition, string fileName, string transactionName, Guid rootClassId, RootReader readRoot)
		{
			Store store = partition.Store;
			// Loading the domain models again into a store that has them changes nothing.
			store.LoadDomainModels(typeof(CoreDesignSurfaceDomainModel), typeof(ZenbeVelClassDesignerDomainModel));
			DomainXmlSerializerDirectory directory = CreateDirectory();
			SerializationContext context = new SerializationContext(directory, fileName, serializationResult);
			using (Transaction transaction = store.TransactionManager.BeginTransaction(transactionName))
			{
				try
				{
					XmlReaderSettings settings = new XmlReaderSettings();
					settings.IgnoreWhitespace = true;
					settings.IgnoreComments = true;
					using (XmlReader reader = XmlReader.Create(fileName, settings))
					{
						reader.MoveToContent();
						DomainClassXmlSerializer serializer = directory.GetSerializer(rootClassId);
						ModelElement root = serializer.TryCreateInstance(context, reader, partition);
						if (root == null)
						{
							// The root is not the expected element, so the file is not one of ours.
							ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.UnexpectedXmlElement(context, reader);
							serializationResult.Failed = true;
						}
						else
						{
							readRoot(context, serializer, root, reader);
						}
					}
					if (!serializationResult.Failed)
						new ZenbeVelClassDesignerSerializationBehaviorMonikerResolver(store, directory).ResolveMonikers(context);
				}
				catch (XmlException exception)
				{
					ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.CannotReadDocument(serializationResult, fileName, exception);
				}
				catch (IOException exception)
				{
					ZenbeVelClassDesignerSerializationBehaviorSerializationMessages.CannotReadDocument(serializationResult, fileName, exception);
				}
				if (serializationResult.Failed)
					transaction.Rollback();
				else
					transaction.Commit();
			}
		}
		#endregion

		#region Save
		/// <summary>
		/// Writes the model to a file. Nothing is written when serialization fails.
		/// </summary>
		public virtual void SaveModel(SerializationResult serializationResult, Model model, string fileName)
		{
			if (model == null) throw new ArgumentNullException("model");
			WriteFile(serializationResult, fileName, Model.DomainClassId, model);
		}

		/// <summary>
		/// Writes the diagram to its own file.
		/// </summary>
		public virtual void SaveDiagram(SerializationResult serializationResult, ZenbeVelClassDesignerDiagram diagram, string diagramFileName)
		{
			if (diagram == null) throw new ArgumentNullException("diagram");
			WriteFile(serializationResult, diagramFileName, ZenbeVelClassDesignerDiagram.DomainClassId, diagram);
		}

		/// <summary>
		/// Writes the model and then, when the model was written, its diagram.
		/// </summary>
		public virtual void SaveModelAndDiagram(SerializationResult serializationResult, Model model, string modelFileName, ZenbeVelClassDesignerDiagram diagram, string diagramFileName)
		{
			SaveModel(serializationResult, model, modelFileName);
			if (!serializationResult.Failed && diagram != null)
				SaveDiagram(serializationResult, diagram, diagramFileName);
		}

		private static void WriteFile(SerializationResult serializationResult, string fileName, Guid rootClassId, ModelElement root)
		{
			if (serializationResult == null) throw new ArgumentNullException("serializationResult");
			DomainXmlSerializerDirectory directory = CreateDirectory();
			SerializationContext context = new SerializationContext(directory, fileName, serializationResult);
			MemoryStream text = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.Encoding = new UTF8Encoding(false);
			using (XmlWriter writer = XmlWriter.Create(text, settings))
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(rootClassId);
				if (rootClassId == Model.DomainClassId)
				{
					serializer.WriteRootElement(context, root, writer);
				}
				else
				{
					// The diagram serializer writes only what the root settings give it.
					RootElementSettings rootSettings = new RootElementSettings();
					rootSettings.SchemaTargetNamespace = SchemaTargetNamespace;
					rootSettings.Version = DslVersion;
					serializer.Write(context, root, writer, rootSettings);
				}
			}
			// The file is written only once the whole document has been serialized without failure.
			if (!serializationResult.Failed)
				File.WriteAllBytes(fileName, text.ToArray());
		}
		#endregion

		/// <summary>
		/// A serializer directory holding the serializers that ZenbeVelClassDesignerSerializationBehavior lists.
		/// </summary>
		private static DomainXmlSerializerDirectory CreateDirectory()
		{
			DomainXmlSerializerDirectory directory = new DomainXmlSerializerDirectory();
			directory.AddBehavior(ZenbeVelClassDesignerSerializationBehavior.Instance);
			return directory;
		}
	}
}
