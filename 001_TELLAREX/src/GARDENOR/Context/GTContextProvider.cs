/*
 * Builds one static dependency-injection container the first time any member of GTContextProvider
 * is used, and exposes the app context, the lazy-load context and the main window from it.
 * GTLazyLoadContext is registered as scoped, but it is always resolved from the root provider.
 */
using TELLAREX;
using GARDENOR.ValidationContext;
using Microsoft.Extensions.DependencyInjection;
using Shared;

namespace GARDENOR.Context;

public class GTContextProvider
{
    private static readonly ServiceProvider _sp;

    public static GTAppContext AppContext => _sp.GetService<GTAppContext>();
    public static GTLazyLoadContext LazyLoadContext => _sp.GetService<GTLazyLoadContext>();
    public static MainWindow MainWindow => _sp.GetService<MainWindow>();

    static GTContextProvider()
    {
        ServiceCollection collection = new ServiceCollection();

        collection.AddSingleton<GTAppContext>();
        collection.AddSingleton<GTGlobals>();
            
        collection.AddSingleton<MainWindow>();

        collection.AddSingleton<GTStarterContext>();
        // The Lazy wrappers resolve GTGlobals and GTStarterContext only when their Value is first
        // read.
        collection.AddScoped(v => new GTLazyLoadContext(
            new Lazy<GTGlobals>(() => v.GetService<GTGlobals>()),
            new Lazy<GTStarterContext>(() => v.GetService<GTStarterContext>())
        ));

        _sp = collection.BuildServiceProvider();
    }
}
