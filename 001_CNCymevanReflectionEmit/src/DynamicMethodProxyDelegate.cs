using System;

namespace CN.Cymevan.Reflection.Emit
{
    /// <summary>
    /// Defines a delegate instance method to invoke methods dynamically.
    /// </summary>
    /// <param name="ownerInstance">A System.Object contains the owner instance which contain the target method.</param>
    /// <param name="paramObjs">An array contains parameter instance requred by target method.</param>
    public delegate object DynamicMethodProxyDelegate(object ownerInstance, params object[] paramObjs);

    /// <summary>
    /// Defines a delegate static method to invoke methods dynamically.
    /// </summary>
    /// <param name="paramObjs">An array contains parameter instance requred by target method.</param>
    public delegate object StaticDynamicMethodProxyDelegate(params object[] paramObjs);
}
