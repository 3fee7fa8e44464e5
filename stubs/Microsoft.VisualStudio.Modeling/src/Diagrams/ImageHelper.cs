// Stand-in for the host modelling SDK's image helper: turns a resource object (an image, or the bytes of one)
// into an image the toolbox can show.
using System.Drawing;
using System.IO;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	public static class ImageHelper
	{
		public static Image GetImage(object resource)
		{
			Image image = resource as Image;
			if (image != null)
			{
				return image;
			}
			byte[] bytes = resource as byte[];
			return bytes == null ? null : new Bitmap(new MemoryStream(bytes));
		}
	}
}
