/*
 * Maps Creo UI languages to attribute data: the language argument passed on the Creo command line,
 * a display-name key, an ISO 639-2 three-letter code and a language string. None and System have
 * empty ISO codes. German and French each give both of their ISO 639-2 forms, joined by a slash.
 */
using Shared.Enums.Attributes;

namespace GARDENOR.Shared.Enums.SUT {
    public enum GTCreoLangId {
        /// <summary>
        /// None leaves every attribute empty, while System passes the word system as both its
        /// argument and its string.
        /// </summary>
        [GTCreoLangCmdArg("")]
        [GTDisplayName("Creo_Lang_Empty")]
        [GTIsoThreeLetterCode("")]
        [GTString("")]
        None,

        [GTCreoLangCmdArg("system")]
        [GTDisplayName("Creo_Lang_System")]
        [GTIsoThreeLetterCode("")]
        [GTString("system")]
        System,

        /// <summary>
        /// English uses c as its GTString rather than a language name, while most other members use
        /// the lowercase language name.
        /// </summary>
        [GTCreoLangCmdArg("EN")]
        [GTDisplayName("Creo_Lang_English")]
        [GTIsoThreeLetterCode("eng")]
        [GTString("c")]
        English,

        [GTCreoLangCmdArg("DE")]
        [GTDisplayName("Creo_Lang_German")]
        [GTIsoThreeLetterCode("ger/deu")]
        [GTString("german")]
        German,

        [GTCreoLangCmdArg("IT")]
        [GTDisplayName("Creo_Lang_Italian")]
        [GTIsoThreeLetterCode("ita")]
        [GTString("italian")]
        Italian,

        [GTCreoLangCmdArg("FR")]
        [GTDisplayName("Creo_Lang_French")]
        [GTIsoThreeLetterCode("fra/fre")]
        [GTString("french")]
        France,

        [GTCreoLangCmdArg("ES")]
        [GTDisplayName("Creo_Lang_Spanish")]
        [GTIsoThreeLetterCode("spa")]
        [GTString("spanish")]
        Spanish,

        [GTCreoLangCmdArg("JA")]
        [GTDisplayName("Creo_Lang_Japanese")]
        [GTIsoThreeLetterCode("jpn")]
        [GTString("japanese")]
        Japanise,

        /// <summary>
        /// Simplified Chinese pairs ZH_CN with ISO chi and string chs. Traditional Chinese pairs
        /// ZH_TW with zho and cht. Both arguments use an underscore, unlike the two-letter codes of
        /// the other languages.
        /// </summary>
        [GTCreoLangCmdArg("ZH_CN")]
        [GTDisplayName("Creo_Lang_Chinese_Simplified")]
        [GTIsoThreeLetterCode("chi")]
        [GTString("chs")]
        ChinesiseSimple,

        [GTCreoLangCmdArg("ZH_TW")]
        [GTDisplayName("Creo_Lang_Chinese_Traditional")]
        [GTIsoThreeLetterCode("zho")]
        [GTString("cht")]
        Chinesise,

        [GTCreoLangCmdArg("KO")]
        [GTDisplayName("Creo_Lang_Korean")]
        [GTIsoThreeLetterCode("kor")]
        [GTString("korean")]
        Corean,

        [GTCreoLangCmdArg("RU")]
        [GTDisplayName("Creo_Lang_Russian")]
        [GTIsoThreeLetterCode("rus")]
        [GTString("russian")]
        Russian,


        /// <summary>
        /// Portuguese has no GTCreoLangCmdArg attribute, unlike every other member, and its display
        /// key names the Brazilian variant.
        /// </summary>
        [GTDisplayName("Creo_Lang_Brazilian_Portuguese")]
        [GTIsoThreeLetterCode("por")]
        [GTString("portuguese")]
        Portuguese
    }
}
