/*
 * Maps one free-style system environment row: Id is the key, SystemEnvId a stored column, and
 * StandardSystemEnvs is kept out of the mapping. The entity holds no values of its own. Every
 * property, including the explicit interface members and SetToDefault, reads and writes a
 * per-instance GTFreestyleSystemEnvsAspect. Both the constructor and MemberwiseClone build that
 * aspect from a shared static prototype before any property is used. Equality and hashing go by Id
 * alone.
 */
using PostSharp.Aspects;
using PostSharp.Aspects.Advices;
using PostSharp.Aspects.Internals;
using System;
using Database.Model.System;

namespace Database.Model
{
    /// <summary>
    /// Database model for a free style System Env entry.
    /// </summary>
    public sealed class GTTblFreeStyleSystemEnvs : Templates.System.IGTFreestyleSystemEnvs
    {
        /// <summary>
        /// Shared by all instances as the template from which InitializeAspect creates each
        /// entity's own aspect.
        /// </summary>
        private static readonly global::Database.Model.Templates.System.GTFreestyleSystemEnvsAspect aspectPrototype = new global::Database.Model.Templates.System.GTFreestyleSystemEnvsAspect();

        /// <summary>
        /// Holds every property value of this entity; being NonSerialized, it and those values are
        /// skipped by serializers that honour the attribute.
        /// </summary>
        [NonSerialized]
        private global::Database.Model.Templates.System.GTFreestyleSystemEnvsAspect aspect;

        /// <summary>
        /// Compares two objects for equality.
        /// </summary>
        /// <param name="obj">An object to compare.</param>
        /// <returns><see langword="false"/> if the compared objects are not representing the same database entry.</returns>
        public override bool Equals(object obj)
        {
            // Equality goes by Id against other IGTFreestyleSystemEnvs entries only.
            Templates.System.IGTFreestyleSystemEnvs freestyleSystemEnvs = obj as Templates.System.IGTFreestyleSystemEnvs;
            if (freestyleSystemEnvs == null)
            {
                // Null and objects without the free-style interface are never equal to this entry.
                return false;
            }
            else
            {
                // Only Id counts: two entries with Id 7 and SystemEnvIds 3 and 5 are equal, and
                // GetHashCode agrees by hashing Id alone.
                return this.AsInterface().Id == freestyleSystemEnvs.Id;
            }
        }

        /// <summary>
        /// Evaluates the hash code of this object.
        /// </summary>
        /// <returns>The hash of <see cref="Id"/>.</returns>
        public override int GetHashCode() => this.AsInterface().Id.GetHashCode();


        /// <summary>
        /// Default constructor.
        /// </summary>
        public GTTblFreeStyleSystemEnvs()
        {
          // The field is still null here, so it briefly points at the prototype; InitializeAspect
          // then replaces it with an aspect bound to this entity.
          if (aspect == null)
          {
              aspect = aspectPrototype;
          }
          this.InitializeAspect();
        }
        /// <summary>
        /// KeyAttribute makes Id the primary key for data-annotation mapping, while the value
        /// itself lives in the aspect.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        [DebuggerAspectGeneratedCode]
        public long Id
        {
          [DebuggerAspectGeneratedCode] get
          {
            return aspect.Id;
          }
          [DebuggerAspectGeneratedCode] set
          {
            aspect.Id = value;
          }
        }

        /// <summary>
        /// NotMapped keeps this reference out of the table; only SystemEnvId below is stored.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        [global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute()]
        [DebuggerAspectGeneratedCode]
        public Templates.System.IGTStandardSystemEnvs StandardSystemEnvs
        {
          [DebuggerAspectGeneratedCode] get
          {
            return aspect.StandardSystemEnvs;
          }
          [DebuggerAspectGeneratedCode] set
          {
            aspect.StandardSystemEnvs = value;
          }
        }

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        [DebuggerAspectGeneratedCode]
        public long SystemEnvId
        {
          [DebuggerAspectGeneratedCode] get
          {
            return aspect.SystemEnvId;
          }
          [DebuggerAspectGeneratedCode] set
          {
            aspect.SystemEnvId = value;
          }
        }

        /// <summary>
        /// Explicit interface members reach the aspect through the same interface, so interface
        /// callers and the public properties see one shared value.
        /// </summary>
        Templates.System.IGTStandardSystemEnvs Templates.System.IGTHasStandardSystemEnvs.StandardSystemEnvs
        {
          [DebuggerAspectGeneratedCode] get
          {
            return (this.aspect as Templates.System.IGTHasStandardSystemEnvs).StandardSystemEnvs;
          }
          [DebuggerAspectGeneratedCode] set
          {
            (this.aspect as Templates.System.IGTHasStandardSystemEnvs).StandardSystemEnvs = value;
          }
        }

        long Templates.System.IGTHasStandardSystemEnvs.SystemEnvId
        {
          [DebuggerAspectGeneratedCode] get
          {
            return (this.aspect as Templates.System.IGTHasStandardSystemEnvs).SystemEnvId;
          }
          [DebuggerAspectGeneratedCode] set
          {
            (this.aspect as Templates.System.IGTHasStandardSystemEnvs).SystemEnvId = value;
          }
        }

        /// <summary>
        /// Returns whatever entry the aspect's SetToDefault returns, which need not be this object.
        /// </summary>
        [DebuggerAspectGeneratedCode]
        Templates.System.IGTFreestyleSystemEnvs Templates.System.IGTHasDefaults<Templates.System.IGTFreestyleSystemEnvs>.SetToDefault()
        {
          return (this.aspect as Templates.System.IGTHasDefaults<Templates.System.IGTFreestyleSystemEnvs>).SetToDefault();
        }
    
        long Templates.System.IGTHasIdentifier.Id
        {
          [DebuggerAspectGeneratedCode] get
          {
            return (this.aspect as Templates.System.IGTHasIdentifier).Id;
          }
          [DebuggerAspectGeneratedCode] set
          {
            (this.aspect as Templates.System.IGTHasIdentifier).Id = value;
          }
        }

        /// <summary>
        /// Reruns initialization, which replaces the current aspect and so drops the values it
        /// held.
        /// </summary>
        [DebuggerAspectGeneratedCode]
        protected void InitializeAspects()
        {
          this.InitializeAspect();
        }

        [DebuggerAspectGeneratedCode]
        private void InitializeAspect()
        {
          // The aspect is created with this entity as its instance and must be runtime-initialized
          // before any property delegates to it.
          AdviceArgs adviceArgs = new AdviceArgs((object) this);
          this.aspect = (global::Database.Model.Templates.System.GTFreestyleSystemEnvsAspect) aspectPrototype.CreateInstance(adviceArgs);
          this.aspect.RuntimeInitializeInstance();
        }

        [DebuggerAspectGeneratedCode]
        protected new object MemberwiseClone()
        {
          // The shallow copy still references the original aspect, so the clone first gets its own
          // aspect and then OnCloned is handed the original; without that step both objects would
          // write to one aspect.
          GTTblFreeStyleSystemEnvs freeStyleSystemEnvs = (GTTblFreeStyleSystemEnvs) base.MemberwiseClone();
          freeStyleSystemEnvs.InitializeAspect();
          freeStyleSystemEnvs.aspect.OnCloned((ICloneAwareAspect) this.aspect);
          return (object) freeStyleSystemEnvs;
        }
    }
}
