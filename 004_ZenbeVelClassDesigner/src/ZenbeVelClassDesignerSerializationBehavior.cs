/*
 * Supplies one shared serialization behavior object for the class designer, created on first use
 * through Instance and adding nothing to its base class.
 */
namespace ZenbeVel.ClassDesigner
{
	#region ZenbeVelClassDesignerSerializationBehavior

	/// <summary>
	/// Serialization behavior for ZenbeVelClassDesigner
	/// </summary>
	public sealed class ZenbeVelClassDesignerSerializationBehavior : ZenbeVelClassDesignerSerializationBehaviorBase
	{
		#region Instance property

		private static ZenbeVelClassDesignerSerializationBehavior instance;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public static ZenbeVelClassDesignerSerializationBehavior Instance
		{
			get
			{
				// Built on the first read; every later read returns that same object.
				if( instance == null )
					instance = new ZenbeVelClassDesignerSerializationBehavior();
				return instance;
			}
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Private, so Instance is the only way to get an object.
		/// </summary>
		private ZenbeVelClassDesignerSerializationBehavior()
			: base()
		{
		}

		#endregion
	}
	#endregion
}
