using PostSharp.Aspects;
using PostSharp.Serialization;

namespace Shared.Aspects;

/// <summary>
/// Postsharp retry aspect
/// </summary>
[PSerializable]
public class GTRetryOnExceptionAttribute : MethodInterceptionAspect
{
    /// <summary>
    ///     Gets or sets the number of retries.
    /// </summary>
    /// <value>
    ///     The number of retries.
    /// </value>
    public int MaxRetries { get; set; }

    public override void OnInvoke( MethodInterceptionArgs args )
    {
        var retries = 0;
        while (true)
        {
            try
            {
                args.Proceed();
                break; // worked
            }
            catch
            {
                // With MaxRetries 20, the method runs at most 21 times. After the last failure the
                // exception is rethrown to the caller.
                if (++retries > MaxRetries)    // exception
                {
                    throw;
                }

                // 5 ms pause between attempts.
                Thread.Sleep(5);
            }
        }
    }

    protected GTRetryOnExceptionAttribute( PortableFormatterConstructorContext context )
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GTRetryOnExceptionAttribute"/> class.
    /// </summary>
    public GTRetryOnExceptionAttribute()
    {
        // Default when the attribute sets no MaxRetries.
        MaxRetries = 20;
    }
}
