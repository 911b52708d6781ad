// Stand-in for PostSharp.Aspects: the aspect bases and their advice arguments. Nothing weaves them
// into the targets here; code that was woven already calls CreateInstance, RuntimeInitializeInstance
// and OnCloned itself.
using System;
using System.Reflection;
using PostSharp.Extensibility;

namespace PostSharp.Aspects
{
    public class AdviceArgs
    {
        public AdviceArgs(object instance)
        {
        }
    }

    public class MethodExecutionArgs : AdviceArgs
    {
        public MethodExecutionArgs(object instance)
            : base(instance)
        {
        }
    }

    public abstract class MethodInterceptionArgs : AdviceArgs
    {
        protected MethodInterceptionArgs(object instance)
            : base(instance)
        {
        }

        /// <summary>
        /// Runs the intercepted method.
        /// </summary>
        public abstract void Proceed();
    }

    public interface ICloneAwareAspect
    {
        void OnCloned(ICloneAwareAspect original);
    }

    /// <summary>
    /// An aspect with one instance per target object: the shared prototype hands out copies bound
    /// to their target.
    /// </summary>
    public abstract class InstanceLevelAspect : MulticastAttribute, ICloneAwareAspect
    {
        /// <summary>
        /// Returns a copy of this aspect (its fields copied) for the target the arguments name.
        /// </summary>
        public virtual object CreateInstance(AdviceArgs adviceArgs)
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Called once a target's aspect instance exists; a derived aspect sets itself up here.
        /// </summary>
        public virtual void RuntimeInitializeInstance()
        {
        }

        /// <summary>
        /// Called on the aspect of a cloned target: takes over the values of the original's aspect,
        /// while staying bound to the clone.
        /// </summary>
        public virtual void OnCloned(ICloneAwareAspect original)
        {
            for (var type = GetType(); type != typeof(InstanceLevelAspect); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    field.SetValue(this, field.GetValue(original));
                }
            }
        }
    }

    public abstract class OnMethodBoundaryAspect : MulticastAttribute
    {
        public virtual void OnEntry(MethodExecutionArgs args)
        {
        }

        public virtual void OnExit(MethodExecutionArgs args)
        {
        }
    }

    public abstract class MethodInterceptionAspect : MulticastAttribute
    {
        public virtual void OnInvoke(MethodInterceptionArgs args)
        {
            args.Proceed();
        }
    }
}
