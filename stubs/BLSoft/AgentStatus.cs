// Stand-in for BLSoft's agent status, which no package registry serves: keeps one heartbeat row
// per module and machine in the agent_status table (blsoft.sql), over a connection of its own.
using System;
using MySql.Data.MySqlClient;

namespace BLSoft
{
    public class AgentStatus
    {
        private readonly string connectionString;

        public string ModuleName { get; set; } = string.Empty;

        public AgentStatus(string server, int port, string database, string userid, string password)
        {
            connectionString = new MySqlConnectionStringBuilder
            {
                Server = server,
                Port = (uint)port,
                Database = database,
                UserID = userid,
                Password = password,
                CharacterSet = "utf8mb4"
            }.ConnectionString;
        }

        /// <summary>
        /// Records the state, message and expected interval of this module on this machine. A
        /// failure is logged, never thrown.
        /// </summary>
        public void HeartBeat(bool state, string message, int interval)
        {
            try
            {
                using (var conn = new MySqlConnection(connectionString))
                using (var cmd = new MySqlCommand("INSERT INTO agent_status (module, machine, state, message, beatInterval, lastBeat) VALUES (@module, @machine, @state, @message, @interval, NOW()) " +
                    "ON DUPLICATE KEY UPDATE state=VALUES(state), message=VALUES(message), beatInterval=VALUES(beatInterval), lastBeat=VALUES(lastBeat)", conn))
                {
                    cmd.Parameters.AddWithValue("@module", ModuleName);
                    cmd.Parameters.AddWithValue("@machine", Environment.MachineName);
                    cmd.Parameters.AddWithValue("@state", state);
                    cmd.Parameters.AddWithValue("@message", message);
                    cmd.Parameters.AddWithValue("@interval", interval);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, ModuleName + ": heartbeat failed: " + ex.Message);
            }
        }
    }
}
