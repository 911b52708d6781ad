/*
 * Carries deferred handles to the globals and the starter context, so neither is built until it is
 * needed.
 */
using System;
using GARDENOR.ValidationContext;
using Shared;

namespace GARDENOR.Context;

public class GTLazyLoadContext(Lazy<GTGlobals> globals, Lazy<GTStarterContext> starterContext)
{
    public Lazy<GTGlobals> Globals { get; } = globals;
    public Lazy<GTStarterContext> StarterContext { get; } = starterContext;
}
