/*
 * Sync server row: config file bytes with their name, a numeric IntId and string settings.
 */
using Microsoft.EntityFrameworkCore;

namespace Migration.Model
{
    public class TblSYNCSERVER
    {
        public byte[] ConfigFile { get; set; }
        public string ConfigFileName { get; set; }
        public long IntId { get; set; }
        /// <summary>
        /// Held as an int rather than a bool; nothing here limits its values.
        /// </summary>
        public int IsMain { get; set; }
        public string RestBase { get; set; }
        public string TxtComment { get; set; }
        public string TxtPath { get; set; }
        public string TxtServername { get; set; }
    }
}
