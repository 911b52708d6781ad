/*
 * Declares an internal class that has no members and no behavior.
 */
using System.ComponentModel.Design;
using System.ServiceModel;

namespace GARDENOR.Comm
{
    internal class GTSatelliteCommReceiver
    {
    }
}
