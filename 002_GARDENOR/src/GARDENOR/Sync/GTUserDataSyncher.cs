/*
 * Syncs the userdata subfolder named after the current Windows user (Environment.UserName).
 */
using System;

namespace GARDENOR.Sync
{
    internal class GTUserDataSyncher : GTGenericUserDataSyncher
    {
        public GTUserDataSyncher() : base(Environment.UserName, "Userdata Syncher")
        {
        }
    }
}
