using System;
using Microsoft.Data.Sqlite;

namespace DecodeDatabase
{
    /// <summary>
    /// DecodeDatabase "&lt;sut.db&gt;": removes the stage key from a stage database (the placeholder
    /// key GTDbSettingModifyer opens it with); EncodeDatabase sets it again. The update wizard starts
    /// both, from TELLAREX's folder, around its layout work.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (var connection = new SqliteConnection($"Data Source={args[0]};Mode=ReadWrite;Password=<db-password>;"))
            {
                connection.Open();
                using var command = connection.CreateCommand();
                command.CommandText = "PRAGMA rekey = '';";
                command.ExecuteNonQuery();
            }

            Console.WriteLine($"Decoded {args[0]}");
        }
    }
}
