/*
 * Adds the IGTFreestyleSystemEnvs interface and its three members to each class this PostSharp
 * aspect is applied to, skipping any member the class already declares.
 */
using PostSharp.Aspects;
using PostSharp.Aspects.Advices;
using PostSharp.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Database.Model.Templates.System
{
    [IntroduceInterface(typeof(IGTFreestyleSystemEnvs))]
    [PSerializable]
    public class GTFreestyleSystemEnvsAspect : InstanceLevelAspect, IGTFreestyleSystemEnvs
    {
        /// <summary>
        /// CopyCustomAttributes copies Key onto the added Id, so the data annotation applies on the
        /// target class itself.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        [CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty), Key]
        public long Id { get; set; }
    
        /// <summary>
        /// Returns the aspect object and resets SystemEnvId to the same -1 its initializer gives.
        /// </summary>
        public IGTFreestyleSystemEnvs SetToDefault()
        {
            // Set default values:
            Id = -1;
            StandardSystemEnvs = null;
            SystemEnvId = -1;

            return this;
        }
    
       
    
        /// <summary>
        /// NotMapped is copied the same way, leaving this reference out of column mapping while
        /// SystemEnvId stays mapped.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        [CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty), NotMapped]
        public IGTStandardSystemEnvs StandardSystemEnvs { get; set; }
    
        
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        [CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public long SystemEnvId { get; set; } = -1;
    }
}
