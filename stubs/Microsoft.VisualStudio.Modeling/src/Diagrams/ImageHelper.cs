// Stand-in for the host modelling SDK's image helper: turns a resource object (the bytes of an image, as the
// designer's resources hold its toolbox bitmaps) into an image the toolbox can show.
using System.Drawing;
using System.IO;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	public static class ImageHelper
	{
		public static Image GetImage(object resource)
		{
			byte[] bytes = resource as byte[];
			return bytes == null ? null : new Bitmap(new MemoryStream(bytes));
		}
	}
}
