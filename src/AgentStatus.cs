using System;
using System.Windows.Forms;
using BLSoft;
using MySql.Data.MySqlClient;

namespace ReaderUtils
{
    /// <summary>
    /// The heartbeat: keeps this program's one row of the agentstatus table (db/schema.sql) up to
    /// date. Built with no arguments it has no database and HeartBeat does nothing. A failed beat
    /// is logged, not thrown, since beats come from the UI thread and FormClosed.
    /// </summary>
    public class AgentStatus
    {
        readonly string                                 m_connectionString;

        public AgentStatus()
        {
        }

        public AgentStatus(string server, int port, string database, string userid, string password)
        {
            var builder = new MySqlConnectionStringBuilder();
            builder.Server = server;
            builder.Port = (uint)port;
            builder.Database = database;
            builder.UserID = userid;
            builder.Password = password;
            m_connectionString = builder.ConnectionString;
        }

        public void HeartBeat(bool active, string message, int intervalMinutes)
        {
            if (m_connectionString == null)
                return;

            try
            {
                using (var conn = new MySqlConnection(m_connectionString))
                using (var command = new MySqlCommand("REPLACE INTO agentstatus (agent, active, message, intervalMinutes, lastBeat) VALUES (@agent, @active, @message, @intervalMinutes, NOW())", conn))
                {
                    command.Parameters.AddWithValue("@agent", Application.ProductName);
                    command.Parameters.AddWithValue("@active", active);
                    command.Parameters.AddWithValue("@message", message);
                    command.Parameters.AddWithValue("@intervalMinutes", intervalMinutes);
                    conn.Open();
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Exception, "Heartbeat failed: " + ex.Message);
            }
        }
    }
}
