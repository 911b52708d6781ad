/*
 * Defines a contract whose single member reports whether the context is active.
 */
namespace Shared.DApp.Generic
{
    public interface IGTActivatorContext
    {
        bool IsActive();
    }
}
