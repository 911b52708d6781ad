/*
 * Keeps one shared cache that maps a file string to a GTConfigCdb, building the entry on the first
 * request and handing back the same object on every later request for that file.
 */
using System.Collections.Concurrent;

namespace GARDENOR.Shared.DApp.Creo.Definitions.ConfigValidation
{
  public class GTConfigValidationHolder
  {
    
    #region Singleton
    
    private static GTConfigValidationHolder _instance;
    /// <summary>
    /// The instance is built lazily on the first read of Instance and reused afterwards.
    /// </summary>
    public static GTConfigValidationHolder Instance => _instance ?? (_instance = new GTConfigValidationHolder());
    
    #endregion

    private readonly ConcurrentDictionary<string, GTConfigCdb> _cdps;

    private GTConfigValidationHolder()
    {
      _cdps = new ConcurrentDictionary<string, GTConfigCdb>();
    }

    public GTConfigCdb GetOrCreateValidationContext(string file)
    {
      // A null file throws ArgumentNullException here, as ConcurrentDictionary rejects null keys.
      if (!_cdps.ContainsKey(file)) _cdps[file] = new GTConfigCdb(file);

      return _cdps[file];
    }
  }
}
