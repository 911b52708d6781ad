/*
 * Lists the Creo applications the program handles. Attributes tag each one with an application
 * type key, a display name, an executable file name, a project creator type and the releases it is
 * valid for. All five entries share GTCreoProjectCreator and the same Creo2 to Creo8 release list,
 * so they differ only in their name strings and executable.
 */
using GARDENOR.Shared.DApp.Creo;
using Shared.Enums.Attributes;

namespace GARDENOR.Shared.Enums.SUT {
    public enum GTCreoAppId {
        /// <summary>
        /// The attributes on each member must match one another: GTApplicationType is the lowercase
        /// key, and GTExec is that key plus .exe.
        /// </summary>
        [GTApplicationType("parametric")]
        [GTDisplayName("Creo Parametric")]
        [GTExec("parametric.exe")]
        [GTProjectCreator(typeof(GTCreoProjectCreator))]
        [GTString("Creo Parametric")]
        [GTValidReleases("Creo2, Creo3, Creo4, Creo5, Creo6, Creo7, Creo8")] 
        Parametric,

        [GTApplicationType("direct")]
        [GTDisplayName("Creo Direct")]
        [GTExec("direct.exe")]
        [GTProjectCreator(typeof(GTCreoProjectCreator))]
        [GTString("Creo Direct")]
        [GTValidReleases("Creo2, Creo3, Creo4, Creo5, Creo6, Creo7, Creo8")]
        Direct,

        [GTApplicationType("simulate")]
        [GTDisplayName("Creo Simulate")]
        [GTExec("simulate.exe")]
        [GTProjectCreator(typeof(GTCreoProjectCreator))]
        [GTString("Creo Simulate")]
        [GTValidReleases("Creo2, Creo3, Creo4, Creo5, Creo6, Creo7, Creo8")]
        Simulate,

        [GTApplicationType("layout")]
        [GTDisplayName("Creo Layout")]
        [GTExec("layout.exe")]
        [GTProjectCreator(typeof(GTCreoProjectCreator))]
        [GTString("Creo Layout")]
        [GTValidReleases("Creo2, Creo3, Creo4, Creo5, Creo6, Creo7, Creo8")]
        Layout,


        /// <summary>
        /// Multi-word names are run together in lowercase for the key and the executable, as in
        /// optionsmodeler and optionsmodeler.exe, while the display strings keep their spaces.
        /// </summary>
        [GTApplicationType("optionsmodeler")]
        [GTDisplayName("Creo Options Modeler")]
        [GTExec("optionsmodeler.exe")]
        [GTProjectCreator(typeof(GTCreoProjectCreator))]
        [GTString("Creo Options Modeler")]
        [GTValidReleases("Creo2, Creo3, Creo4, Creo5, Creo6, Creo7, Creo8")]
        OptionsModeler
    }
}
