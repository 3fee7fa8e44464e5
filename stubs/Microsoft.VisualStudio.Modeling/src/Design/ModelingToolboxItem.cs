// Stand-in for the host modelling SDK's toolbox item: it keeps what the designer's toolbox helper gives it
// (caption, bitmap, tab name, tooltip, element prototype, filters) for a host toolbox to show.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace Microsoft.VisualStudio.Modeling.Design
{
	public class ModelingToolboxItem
	{
		public ModelingToolboxItem(string id, int position, string displayName, Bitmap bitmap, string tabNameId, string tabName, string f1Keyword, string tooltip, ElementGroupPrototype prototype, ToolboxItemFilterAttribute[] filters)
		{
			this.Id = id;
			this.Position = position;
			this.DisplayName = displayName;
			this.Bitmap = bitmap;
			this.TabName = tabName;
			this.Tooltip = tooltip;
			this.Prototype = prototype;
			this.Filters = new ReadOnlyCollection<ToolboxItemFilterAttribute>(filters ?? new ToolboxItemFilterAttribute[0]);
		}

		public string Id { get; private set; }
		public int Position { get; private set; }
		public string DisplayName { get; private set; }
		public Bitmap Bitmap { get; private set; }
		public string TabName { get; private set; }
		public string Tooltip { get; private set; }
		public ElementGroupPrototype Prototype { get; private set; }
		public ReadOnlyCollection<ToolboxItemFilterAttribute> Filters { get; private set; }
	}
}
