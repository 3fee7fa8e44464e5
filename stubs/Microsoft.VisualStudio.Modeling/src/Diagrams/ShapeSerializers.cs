// Stand-in for the host modelling SDK's shape serializer bases: ShapeElementXmlSerializer reads and writes what every
// shape keeps in a diagram file (its subject's Id, its bounds, its nested shapes) and BinaryLinkShapeSerializer is its
// connector kind. A shape names its subject by Id, or by qualified name where the subject is referenced by moniker.
// After reading nested shapes it lets the diagram join each connector to its end shapes
// (OnChildConfiguring) and initializes the shapes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	public abstract class ShapeElementXmlSerializer : DomainClassXmlSerializer
	{
		private const string NestedChildShapesTag = "nestedChildShapes";

		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			ShapeElement shape = (ShapeElement)element;
			string subjectReference = reader.GetAttribute("subject");
			if (subjectReference != null)
			{
				foreach (ModelElement candidate in shape.Store.ElementDirectory.AllElements)
				{
					if (SubjectReference(serializationContext, candidate) == subjectReference)
					{
						shape.Associate(candidate);
						break;
					}
				}
			}
			string[] bounds = (reader.GetAttribute("absoluteBounds") ?? string.Empty).Split(',');
			double[] values = new double[bounds.Length];
			for (int i = 0; i < bounds.Length; i++)
			{
				if (!double.TryParse(bounds[i], NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]))
				{
					return;
				}
			}
			if (values.Length == 4)
			{
				shape.Location = new PointD(values[0], values[1]);
				shape.Size = new SizeD(values[2], values[3]);
			}
		}

		/// <summary>Reads the nested shapes, then configures and initializes them.</summary>
		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			ShapeElement shape = (ShapeElement)element;
			if (reader.LocalName != NestedChildShapesTag)
			{
				return;
			}
			if (!reader.IsEmptyElement)
			{
				Dictionary<string, ShapeElementXmlSerializer> serializers = new Dictionary<string, ShapeElementXmlSerializer>();
				foreach (DomainClassInfo shapeClass in shape.Partition.DomainDataDirectory.GetDomainClass(typeof(ShapeElement)).AllDescendants)
				{
					ShapeElementXmlSerializer serializer = serializationContext.Directory.GetSerializer(shapeClass.Id) as ShapeElementXmlSerializer;
					if (serializer != null && !string.IsNullOrEmpty(serializer.XmlTagName))
					{
						serializers[serializer.XmlTagName] = serializer;
					}
				}
				SerializationUtilities.SkipToFirstChild(reader);
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					ShapeElementXmlSerializer serializer;
					ShapeElement child = serializers.TryGetValue(reader.LocalName, out serializer) ? serializer.TryCreateInstance(serializationContext, reader, shape.Partition) as ShapeElement : null;
					if (child == null)
					{
						SerializationUtilities.Skip(reader);
						continue;
					}
					serializer.Read(serializationContext, child, reader);
					shape.AddNestedChild(child);
				}
			}
			SerializationUtilities.Skip(reader);

			if (!shape.IsInitialized)
			{
				shape.OnInitialize();
			}
			Diagram diagram = shape as Diagram;
			foreach (ShapeElement child in shape.NestedChildShapes)
			{
				if (diagram != null && child is BinaryLinkShape)
				{
					diagram.OnChildConfiguring(child, true);
				}
				child.OnInitialize();
			}
		}

		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			ShapeElement shape = (ShapeElement)element;
			if (shape.ModelElement != null)
			{
				writer.WriteAttributeString("subject", SubjectReference(serializationContext, shape.ModelElement));
			}
			if (!(shape is BinaryLinkShape))
			{
				writer.WriteAttributeString("absoluteBounds", string.Format(CultureInfo.InvariantCulture, "{0}, {1}, {2}, {3}", shape.Location.X, shape.Location.Y, shape.Size.Width, shape.Size.Height));
			}
		}

		/// <summary>Writes the nested shapes; compartments are not written, initialization rebuilds them.</summary>
		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			List<ShapeElement> children = new List<ShapeElement>(((ShapeElement)element).NestedChildShapes).FindAll(delegate(ShapeElement s) { return !(s is Compartment); });
			if (children.Count > 0)
			{
				writer.WriteStartElement(NestedChildShapesTag);
				foreach (ShapeElement child in children)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(child.GetDomainClass().Id);
					if (serializer != null)
					{
						serializer.Write(serializationContext, child, writer);
					}
				}
				writer.WriteEndElement();
			}
		}

		/// <summary>How a shape names its subject: the subject's qualified name (as in its monikers) when its class is
		/// referenced by moniker, since such elements get new Ids on every load, else its Id.</summary>
		private static string SubjectReference(SerializationContext serializationContext, ModelElement subject)
		{
			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(subject.GetDomainClass().Id);
			return serializer != null && !string.IsNullOrEmpty(serializer.MonikerTagName)
				? serializer.CalculateQualifiedName(serializationContext.Directory, subject)
				: subject.Id.ToString("D");
		}
	}

	public abstract class BinaryLinkShapeSerializer : ShapeElementXmlSerializer
	{
	}
}
