using System.Collections.Generic;
using TELLAREX.Shared.DB;

namespace Shared.Util;

public static class GTClassUtil
{
    /// <summary>
    /// One instance of every concrete class in the loaded assemblies that implements or derives
    /// from type.
    /// </summary>
    public static List<T> GetInstancesForType<T>(Type type)
    {
        return GTDbSettingModifyer.GetInstancesForType<T>(type);
    }
}
