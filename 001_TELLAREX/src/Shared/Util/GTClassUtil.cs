using System.Collections.Generic;
using System.Linq;

namespace Shared.Util;

public static class GTClassUtil
{
    /// <summary>
    /// One instance of every concrete class with a public parameterless constructor in the loaded
    /// assemblies that implements or derives from type.
    /// </summary>
    public static List<T> GetInstancesForType<T>(Type type)
    {
        return AppDomain.CurrentDomain.GetAssemblies()
            .SelectMany(a =>
            {
                try
                {
                    return a.GetTypes();
                }
                catch (System.Reflection.ReflectionTypeLoadException e)
                {
                    return e.Types.Where(t => t != null).ToArray();
                }
            })
            .Where(t => type.IsAssignableFrom(t) && t.IsClass && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
            .Select(t => (T)Activator.CreateInstance(t))
            .ToList();
    }
}
