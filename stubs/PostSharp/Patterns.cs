// Stand-in for PostSharp.Patterns.Model as the entity classes import it: ExplicitAspects, which
// names the aspects applied to a class (GTTblAutoCadProject). Nothing is woven here.
using System;

namespace PostSharp.Patterns.Model
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExplicitAspectsAttribute : Attribute
    {
        public ExplicitAspectsAttribute(params Type[] aspectTypes)
        {
        }
    }
}
