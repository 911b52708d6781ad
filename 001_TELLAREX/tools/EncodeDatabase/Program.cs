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
                // PRAGMA takes no parameters: quote() makes the literal from one.
                command.CommandText = "SELECT quote($key);";
                command.Parameters.AddWithValue("$key", "<db-password>");
                command.CommandText = $"PRAGMA rekey = {command.ExecuteScalar()};";
                command.Parameters.Clear();
                command.ExecuteNonQuery();
            }

            Console.WriteLine($"Encoded {args[0]}");
        }
    }
}
