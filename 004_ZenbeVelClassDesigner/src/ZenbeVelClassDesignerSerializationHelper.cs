/*
 * Exposes one shared serialization helper for the class designer, built lazily on the first read
 * of Instance. The private constructor stops other code from creating further instances, and the
 * helper's serialization behavior is inherited from its base class.
 */
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Shell;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace ZenbeVel.ClassDesigner
{
	public sealed class ZenbeVelClassDesignerSerializationHelper : ZenbeVelClassDesignerSerializationHelperBase
    {	
		#region Singleton

		private static ZenbeVelClassDesignerSerializationHelper instance;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static ZenbeVelClassDesignerSerializationHelper Instance
		{
			[DebuggerStepThrough]
			get
			{
				// The first read creates the instance, and every later read returns that same
				// object.
				if (instance == null)
					instance = new ZenbeVelClassDesignerSerializationHelper();

				return instance;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ZenbeVelClassDesignerSerializationHelper"/> class.
		/// </summary>
		private ZenbeVelClassDesignerSerializationHelper() : base()
		{
		}

		#endregion		
	}
}
