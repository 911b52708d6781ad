// Stand-in for PostSharp.Extensibility: MulticastAttribute, the base of every aspect attribute.
using System;

namespace PostSharp.Extensibility
{
    public abstract class MulticastAttribute : Attribute
    {
    }
}
