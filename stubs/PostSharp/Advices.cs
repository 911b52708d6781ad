// Stand-in for PostSharp.Aspects.Advices, PostSharp.Aspects.Internals and PostSharp.Reflection: the
// attributes that tell the weaver which members and interfaces an aspect brings into its target,
// with their options. Nothing reads them here, since nothing is woven.
using System;
using PostSharp.Reflection;

namespace PostSharp.Reflection
{
    public enum Visibility
    {
        Public
    }
}

namespace PostSharp.Aspects.Internals
{
    public sealed class DebuggerAspectGeneratedCodeAttribute : Attribute
    {
    }
}

namespace PostSharp.Aspects.Advices
{
    public enum MemberOverrideAction
    {
        Ignore
    }

    public enum CustomAttributeOverrideAction
    {
        MergeReplaceProperty,
        MergeAddProperty
    }

    public sealed class IntroduceInterfaceAttribute : Attribute
    {
        public IntroduceInterfaceAttribute(Type interfaceType)
        {
        }
    }

    public sealed class IntroduceMemberAttribute : Attribute
    {
        public MemberOverrideAction OverrideAction { get; set; }

        public Visibility Visibility { get; set; }

        public bool IsVirtual { get; set; }
    }

    public sealed class CopyCustomAttributesAttribute : Attribute
    {
        public CopyCustomAttributesAttribute()
        {
        }

        public CopyCustomAttributesAttribute(Type attributeType)
        {
        }

        public CustomAttributeOverrideAction OverrideAction { get; set; }
    }
}
