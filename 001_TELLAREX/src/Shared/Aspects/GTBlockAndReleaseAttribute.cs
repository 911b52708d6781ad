using System.Collections.Generic;
using PostSharp.Aspects;
using PostSharp.Serialization;

namespace Shared.Aspects;

/// <summary>
/// PostSharp-Annotation: uses a lock to avoid multiple execution of a method.
/// </summary>
[PSerializable]
public class GTBlockAndReleaseAttribute : OnMethodBoundaryAspect
{
    /// <summary>
    /// One lock object per aspect instance. PostSharp shares that instance across calls, so
    /// concurrent calls to the annotated method run one at a time.
    /// </summary>
    private List<string> _objSync = [];

    public override void OnEntry( MethodExecutionArgs args )
    {
        // Monitor is re-entrant, so a recursive call on the same thread passes.
        Monitor.Enter(_objSync);
    }
    
    public override void OnExit( MethodExecutionArgs args )
    {
        // OnExit also runs when the method throws, so the lock is released on failure too.
        Monitor.Exit(_objSync);
    }
    
    protected GTBlockAndReleaseAttribute( PortableFormatterConstructorContext context )
    {
    }

    /// <summary>
    /// Annotation-Constructor: Creates the GTBlockAndRelease-Attribute for AOP
    /// </summary>
    public GTBlockAndReleaseAttribute()
    {        
    }
}
