using System;
using Microsoft.Data.Sqlite;

namespace EncodeDatabase
{
    /// <summary>
    /// EncodeDatabase "&lt;sut.db&gt;": keys a decoded stage database again with the stage key (the
    /// placeholder key GTDbSettingModifyer opens it with), after DecodeDatabase.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (var connection = new SqliteConnection($"Data Source={args[0]};Mode=ReadWrite"))
            {
                connection.Open();
                using var command = connection.CreateCommand();
                command.CommandText = "PRAGMA rekey = '<db-password>';";
                command.ExecuteNonQuery();
            }

            Console.WriteLine($"Encoded {args[0]}");
        }
    }
}
