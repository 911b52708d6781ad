using PostSharp.Extensibility;

namespace Database.Model.Templates.System
{
    /// <summary>
    /// Marks an aspect template whose state PostSharp serializes at build time, as PSerializable
    /// does. Nothing reads it, since nothing is woven.
    /// </summary>
    [global::System.AttributeUsage(global::System.AttributeTargets.Class)]
    public sealed class GTSerializeAspectTemplateAttribute : MulticastAttribute
    {
    }
}
