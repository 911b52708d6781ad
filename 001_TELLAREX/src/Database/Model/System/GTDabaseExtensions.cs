using System;
using Shared.Extensions;
using Database.Model.Templates.System;

namespace Database.Model.System
{
    /// <summary>
    /// Extension methods for the database models.
    /// </summary>
    public static class GTDabaseExtensions
    {
        /*---------------------------------------------------------------------------------*/
        /// <summary>
        /// Casts a <see cref="Shared.DB.Model.GTTblSystemEnv"/> to a <see cref="IGTStandardSystemEnvs"/>.
        /// </summary>
        /// <param name="a">The <see cref="Shared.DB.Model.GTTblSystemEnv"/> to cast.</param>
        /// <returns>The resulting casting.</returns>
        public static IGTStandardSystemEnvs AsInterface(this Shared.DB.Model.GTTblSystemEnv a)
        {
            // These conversions are implicit, so each class must implement the target interface or
            // the method does not compile. Calling through the interface reaches explicitly
            // implemented members that the class type cannot see.
            return a;
        }

        /// <summary>
        /// Casts a <see cref="Shared.DB.Model.GTTblCreoSystemEnv"/> to a <see cref="IGTCreoSystemEnvs"/>.
        /// </summary>
        /// <param name="a">The <see cref="Shared.DB.Model.GTTblCreoSystemEnv"/> to cast.</param>
        /// <returns>The resulting casting.</returns>
        public static IGTCreoSystemEnvs AsInterface(this Shared.DB.Model.GTTblCreoSystemEnv a)
        {
            return a;
        }


        /// <summary>
        /// Casts a <see cref="Shared.DB.Model.GTTblCedSystemEnv"/> to a <see cref="IGTCedSystemEnvs"/>.
        /// </summary>
        /// <param name="a">The <see cref="Shared.DB.Model.GTTblCedSystemEnv"/> to cast.</param>
        /// <returns>The resulting casting.</returns>
        public static IGTCedSystemEnvs AsInterface(this Shared.DB.Model.GTTblCedSystemEnv a)
        {
            return a;
        }


        /// <summary>
        /// Casts a <see cref="Shared.DB.Model.GTTblInvSystemEnv"/> to a <see cref="IGTInvSystemEnvs"/>.
        /// </summary>
        /// <param name="a">The <see cref="Shared.DB.Model.GTTblInvSystemEnv"/> to cast.</param>
        /// <returns>The resulting casting.</returns>
        public static IGTInvSystemEnvs AsInterface(this Shared.DB.Model.GTTblInvSystemEnv a)
        {
            return a;
        }


        /// <summary>
        /// Casts a <see cref="Shared.DB.Model.GTTblSwxSystemEnv"/> to a <see cref="IGTSwxSystemEnvs"/>.
        /// </summary>
        /// <param name="a">The <see cref="Shared.DB.Model.GTTblSwxSystemEnv"/> to cast.</param>
        /// <returns>The resulting casting.</returns>
        public static IGTSwxSystemEnvs AsInterface(this Shared.DB.Model.GTTblSwxSystemEnv a)
        {
            return a;
        }


        /// <summary>
        /// Casts a <see cref="GTTblFreeStyleSystemEnvs"/> to a <see cref="IGTFreestyleSystemEnvs"/>.
        /// </summary>
        /// <param name="a">The <see cref="GTTblFreeStyleSystemEnvs"/> to cast.</param>
        /// <returns>The resulting casting.</returns>
        public static IGTFreestyleSystemEnvs AsInterface(this GTTblFreeStyleSystemEnvs a)
        {
            // The free-style entity uses this in Equals and GetHashCode to reach Id through its
            // interface.
            return a;
        }

        /// <summary>
        /// Casts a <see cref="Shared.DB.Model.GTTblAcadSystemEnv"/> to a <see cref="IGTAcadSystemEnvs"/>.
        /// </summary>
        /// <param name="a">The <see cref="Shared.DB.Model.GTTblAcadSystemEnv"/> to cast.</param>
        /// <returns>The resulting casting.</returns>
        public static IGTAcadSystemEnvs AsInterface(this Shared.DB.Model.GTTblAcadSystemEnv a)
        {
            return a;
        }


        /// <summary>
        /// Casts a <see cref="Shared.DB.Model.GTTblAutoCadProject"/> to a <see cref="IGTAcadProject"/>.
        /// </summary>
        /// <param name="a">The <see cref="Shared.DB.Model.GTTblAutoCadProject"/> to cast.</param>
        /// <returns>The resulting casting.</returns>
        public static IGTAcadProject AsInterface(this Shared.DB.Model.GTTblAutoCadProject a)
        {
            return a;
        }


        /// <summary>
        /// Casts a <see cref="Shared.DB.Model.GTTblInventorProject"/> to a <see cref="IGTInvProject"/>.
        /// </summary>
        /// <param name="a">The <see cref="Shared.DB.Model.GTTblInventorProject"/> to cast.</param>
        /// <returns>The resulting casting.</returns>
        public static IGTInvProject AsInterface(this Shared.DB.Model.GTTblInventorProject a)
        {
            return a;
        }


        /// <summary>
        /// Casts a <see cref="Shared.DB.Model.GTTblSolidWorksProject"/> to a <see cref="IGTSwxProject"/>.
        /// </summary>
        /// <param name="a">The <see cref="Shared.DB.Model.GTTblSolidWorksProject"/> to cast.</param>
        /// <returns>The resulting casting.</returns>
        public static IGTSwxProject AsInterface(this Shared.DB.Model.GTTblSolidWorksProject a)
        {
            return a;
        }
        /*---------------------------------------------------------------------------------*/
        /*---------------------------------------------------------------------------------*/
        /// <summary>
        /// Returns the given number of milliseconds; 60 seconds by default.
        /// </summary>
        /// <param name="a">The value to check.</param>
        /// <returns>The value if it is set; otherwise 60000 by default.</returns>
        public static int AsMilliseconds(this int? a) => a ?? 60000;

        /// <summary>
        /// Resolves the environment variables contained in a string.
        /// </summary>
        /// <param name="a">The string to check.</param>
        /// <returns>The input with its environment variables expanded; the input itself if it is empty.</returns>
        public static string ResolveSetting(this string a) => a.IsEmpty() ? a : Environment.ExpandEnvironmentVariables(a);
    }
}
