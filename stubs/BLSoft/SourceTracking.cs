// Stand-in for BLSoft's source tracking, which no package registry serves: finds a data source
// by name in the source table (blsoft.sql), adding it when missing.
using System;
using MySql.Data.MySqlClient;

namespace BLSoft
{
    public class SourceTracking
    {
        public enum SourceType
        {
            Website
        }

        private readonly MySqlConnection conn;
        private readonly string table;

        /// <summary>
        /// conn must be open. database names the schema that holds the source table; empty means
        /// the connection's own.
        /// </summary>
        public SourceTracking(MySqlConnection conn, string database)
        {
            this.conn = conn;
            table = string.IsNullOrEmpty(database) ? "source" : string.Format("`{0}`.source", database.Replace("`", "``"));
        }

        public int GetSourceId(string name, string broadcastName, SourceType type, string url, DateTime? last)
        {
            using (var cmd = new MySqlCommand("SELECT id FROM " + table + " WHERE name=@name", conn))
            {
                cmd.Parameters.AddWithValue("@name", name);
                object id = cmd.ExecuteScalar();

                if (id != null)
                {
                    return Convert.ToInt32(id);
                }

                cmd.CommandText = "INSERT INTO " + table + " (name, broadcastName, type, url, lastUpdate) VALUES (@name, @broadcastName, @type, @url, @last)";
                cmd.Parameters.AddWithValue("@broadcastName", broadcastName);
                cmd.Parameters.AddWithValue("@type", type.ToString());
                cmd.Parameters.AddWithValue("@url", url);
                cmd.Parameters.AddWithValue("@last", last);
                cmd.ExecuteNonQuery();
                return (int)cmd.LastInsertedId;
            }
        }
    }
}
