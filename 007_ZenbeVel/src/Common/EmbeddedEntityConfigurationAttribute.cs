using System;

namespace ZenbeVel.Common
{
    /// <summary>
    /// Carries an entity's mapping as EntityConfiguration XML. Written [EmbeddedEntityConfiguration(...)]
    /// or [EmbeddedEntityConfigurationAttribute(...)]; both resolve to this one class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EmbeddedEntityConfigurationAttribute : Attribute
    {
        public EmbeddedEntityConfigurationAttribute(string content)
        {
            Content = content;
        }

        public string Content { get; }
    }
}
