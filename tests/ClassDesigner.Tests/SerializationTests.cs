/*
 * Checks saving and loading a model and its diagram, the messages produced for bad files, and the
 * code generated from a model. NewModel builds the same two-interface model in a store of its own,
 * with one relation of each kind, for the tests that need a model. The round trip saves, loads
 * into a fresh store, and saves again, then compares the two saves as text, so anything lost or
 * reordered on load shows as a difference. Bad files are written to temp files and loaded with
 * Load, and the resulting messages are checked.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Xunit;
using ZenbeVel.ClassDesigner;
using ZenbeVel.ClassDesigner.CodeGeneration;

namespace ClassDesigner.Tests
{
	public class SerializationTests
	{
		/// <summary>
		/// Serves as the model Id in the test XML and inside monikers, which take the form
		/// /&lt;model id&gt;/&lt;interface name&gt;.
		/// </summary>
		private const string ModelId = "5b0c2f64-9a43-4e1e-8d0a-2c7e6f3b9a10";

		/// <summary>Customer and Order with keys, linked one-to-one, many-to-one and many-to-many.</summary>
		private static Model NewModel(CodeLanguage language)
		{
			// Each call makes its own store, so models from different calls never share elements.
			Store store = new Store((IServiceProvider)null);
			store.LoadDomainModels(typeof(CoreDesignSurfaceDomainModel), typeof(ZenbeVelClassDesignerDomainModel));
			using (Transaction transaction = store.TransactionManager.BeginTransaction("model"))
			{
				Model model = new Model(store.DefaultPartition);
				model.Language = language;
				model.OutputNamespace = "Shop";
				ModelInterface customer = new ModelInterface(store) { Name = "Customer", MappingName = "Customers" };
				ModelInterface order = new ModelInterface(store) { Name = "Order", ReadOnly = true };
				model.Interfaces.Add(customer);
				model.Interfaces.Add(order);
				customer.Properties.Add(new ModelProperty(store) { Name = "CustomerID", ColumnType = ZenbeVelType.Int32, KeyType = KeyType.PrimaryKey });
				customer.Properties.Add(new ModelProperty(store) { Name = "Name", CharLength = 40, UseNullables = false });
				customer.Properties.Add(new ModelProperty(store) { Name = "Rank", ColumnType = ZenbeVelType.Int32, DefaultValue = "0" });
				order.Properties.Add(new ModelProperty(store) { Name = "OrderID", ColumnType = ZenbeVelType.Int32, KeyType = KeyType.PrimaryKey });
				order.Properties.Add(new ModelProperty(store) { Name = "CustomerID", ColumnType = ZenbeVelType.Int32, KeyType = KeyType.RelationKey, RelationKey = "Customer" });
				// Each relation runs from its first argument to its second, and each sets one
				// property that the tests read back.
				new OneToOneRelation(customer, order).TargetQuery = QueryType.PkReverseQuery;
				new ManyToOneRelation(order, customer).SourceLazyLoad = false;
				new ManyToManyRelation(customer, order).SourceWhere = "x > 1";
				transaction.Commit();
				return model;
			}
		}

		private static string TempFile(string text = null)
		{
			// A GUID file name keeps tests from writing to the same file.
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zvcd");
			if (text != null) File.WriteAllText(path, text);
			return path;
		}

		private static Model Load(string path, SerializationResult result)
		{
			// Each load goes into a new store's partition, so nothing from an earlier model is
			// present.
			return ZenbeVelClassDesignerSerializationHelper.Instance.LoadModel(result, new Store((IServiceProvider)null).DefaultPartition, path, null);
		}

		[Fact]
		public void ModelAndDiagramSavedAndReadBackAreEqual()
		{
			ZenbeVelClassDesignerSerializationHelper helper = ZenbeVelClassDesignerSerializationHelper.Instance;
			string first = TempFile(), second = TempFile();
			SerializationResult result = new SerializationResult();
			Model model = NewModel(CodeLanguage.VB);
			// The diagram is created from the model's own partition and saved beside the model
			// under the same name plus ".diagram".
			helper.SaveModelAndDiagram(result, model, first, helper.CreateDiagram(model.Partition, model), first + ".diagram");
			ZenbeVelClassDesignerDiagram diagram;
			// Saving the loaded copy again gives a second pair of files; equal text then shows
			// that load and save keep everything and keep its order.
			Model loaded = helper.LoadModelAndDiagram(result, new Store((IServiceProvider)null).DefaultPartition, first, first + ".diagram", null, out diagram);
			helper.SaveModelAndDiagram(result, loaded, second, diagram, second + ".diagram");

			// The messages are joined into the failure text so a failed assertion shows what went
			// wrong.
			Assert.False(result.Failed, string.Join("; ", result.Select(m => m.ToString())));
			Assert.Equal(File.ReadAllText(first), File.ReadAllText(second));
			Assert.Equal(File.ReadAllText(first + ".diagram"), File.ReadAllText(second + ".diagram"));
			Assert.Equal(CodeLanguage.VB, loaded.Language);
			ModelInterface customer = loaded.Interfaces.Single(i => i.Name == "Customer");
			ModelInterface order = loaded.Interfaces.Single(i => i.Name == "Order");
			Assert.True(order.ReadOnly);
			Assert.Equal(new[] { "CustomerID", "Name", "Rank" }, customer.Properties.Select(p => p.Name));
			Assert.False(customer.Properties.ElementAt(1).UseNullables);
			Assert.Equal(QueryType.PkReverseQuery, OneToOneRelation.GetLinksToOneToOneTarget(customer).Single().TargetQuery);
			Assert.Same(order, OneToOneRelation.GetLinksToOneToOneTarget(customer).Single().Target);
			Assert.Same(customer, order.Targets.Single());
			Assert.Same(order, customer.ManyToManyTargets.Single());
			Assert.Equal("x > 1", ManyToManyRelation.GetLinksToManyToManyTargets(customer).Single().SourceWhere);
			// The shapes read back show the loaded interfaces, and the connectors join them.
			Assert.Same(order, diagram.NestedChildShapes.OfType<ManyToOneConnector>().Single().FromShape.ModelElement);
		}

		/// <summary>
		/// Each case gives the file text, whether loading fails, and text a message of the expected
		/// kind must contain; a newer dslVersion fails naming that version, and for the truncated
		/// file any error passes, since every message contains the empty string.
		/// </summary>
		[Theory]
		// A value that does not parse is ignored with a warning; the model still loads.
		[InlineData("<model dslVersion='1.0.0.0' Id='" + ModelId + "' language='Klingon'/>", false, "Klingon")]
		// A relation whose target names no interface is an unresolved reference.
		[InlineData("<model dslVersion='1.0.0.0' Id='" + ModelId + "'><interfaces><modelInterface name='A'><targets><manyToOneRelation Id='0f2d9c4e-1b7a-4c55-9e3d-6a8b2c1d4e5f'>"
			+ "<modelInterfaceMoniker name='/" + ModelId + "/Missing'/></manyToOneRelation></targets></modelInterface></interfaces></model>", true, "/" + ModelId + "/Missing")]
		// A relation with no target moniker at all is dangling.
		[InlineData("<model dslVersion='1.0.0.0' Id='" + ModelId + "'><interfaces><modelInterface name='A'><targets><manyToOneRelation Id='0f2d9c4e-1b7a-4c55-9e3d-6a8b2c1d4e5f'/>"
			+ "</targets></modelInterface></interfaces></model>", true, "ManyToOneRelation")]
		[InlineData("<model dslVersion='2.0.0.0' Id='" + ModelId + "'/>", true, "2.0.0.0")]
		[InlineData("<model dslVersion='1.0.0.0' Id='" + ModelId + "'><interfaces>", true, "")]
		public void ProblemsInAFileBecomeMessages(string xml, bool fails, string mentioned)
		{
			SerializationResult result = new SerializationResult();
			Model model = Load(TempFile(xml), result);

			Assert.Equal(fails, result.Failed);
			// A failed load returns null rather than a partial model.
			Assert.Equal(fails, model == null);
			Assert.Contains(result, m => m.Message.Contains(mentioned) && m.Kind == (fails ? SerializationMessageKind.Error : SerializationMessageKind.Warning));
			// The unparsable language value leaves the model's Language at CSharp.
			if (!fails) Assert.Equal(CodeLanguage.CSharp, model.Language);
		}

		[Fact]
		public void ManyToManyTargetSideTakesTheTargetLazyLoad()
		{
			Model model = NewModel(CodeLanguage.CSharp);
			// The many-to-many link runs from customer to order.
			ManyToManyRelation relation = ManyToManyRelation.GetLinksToManyToManyTargets(model.Interfaces.Single(i => i.Name == "Customer")).Single();
			using (Transaction transaction = model.Store.TransactionManager.BeginTransaction("lazy"))
			{
				relation.TargetLazyLoad = false;
				transaction.Commit();
			}
			string[] lines = new CodeGenerationHelper(model, "Shop").Generate().Split('\n');

			// There are two ManyToManyQuery lines, one for each end of the relation.
			Assert.Equal(2, lines.Count(l => l.Contains("[ManyToManyQuery(")));
			// Only one of them contains LazyLoad=true, so the false given to TargetLazyLoad
			// reaches exactly one end.
			Assert.Single(lines, l => l.Contains("[ManyToManyQuery(") && l.Contains("LazyLoad=true"));
		}

		/// <summary>
		/// The params array collects every fragment after the language; Rank's default of "0"
		/// appears as DefaultValue="0" in C# and as DefaultValue:="0" in VB.
		/// </summary>
		[Theory]
		[InlineData(CodeLanguage.CSharp, "public interface Customer : Entity", "Order[] Orders", "[FkQuery(", "[ManyToManyQuery(", "[PkReverseQuery(", "[FriendKey(typeof(Customer))]", "[SqlType(\"Int32\", DefaultValue=\"0\")]")]
		[InlineData(CodeLanguage.VB, "Public Interface Customer", "Property Orders() As Order()", "<FkQuery(", "<ManyToManyQuery(", "<PkReverseQuery(", "FriendKey(GetType(Customer))>", "<SqlType(\"Int32\", DefaultValue:=\"0\")>")]
		public void GeneratedCodeHoldsInterfacesPropertiesAndRelations(CodeLanguage language, params string[] expected)
		{
			string code = new CodeGenerationHelper(NewModel(language), "Shop").Generate();

			// "Shop" is both the model's OutputNamespace and the namespace given to the helper.
			Assert.Contains("Shop", code);
			Assert.Contains("CustomerID", code);
			foreach (string text in expected)
				Assert.Contains(text, code);
		}
	}
}
