// SMO stand-in (not Microsoft's code): Microsoft.SqlServer.Management.Smo Server, Backup and its device list, with the members DateChange calls.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Smo
{
    public enum BackupActionType
    {
        Database
    }

    public enum DeviceType
    {
        File
    }

    public class Server
    {
        internal readonly ServerConnection ConnectionContext;

        public Server(ServerConnection serverConnection)
        {
            this.ConnectionContext = serverConnection;
        }
    }

    public class BackupDeviceList
    {
        internal readonly List<string> Files = new List<string>();

        public void AddDevice(string name, DeviceType deviceType)
        {
            this.Files.Add(name);
        }
    }

    public class Backup
    {
        public BackupActionType Action { get; set; }

        public string Database { get; set; }

        public BackupDeviceList Devices { get; } = new BackupDeviceList();

        /// <summary>
        /// Sends a full database backup to the server, as SMO scripts it (quoted name, N'' file
        /// literals), from a connection in that database; errors come back as the server's SqlException.
        /// </summary>
        public void SqlBackup(Server srv)
        {
            if (string.IsNullOrEmpty(this.Database) || this.Devices.Files.Count == 0)
            {
                throw new InvalidOperationException("Backup needs a Database and at least one device.");
            }
            StringBuilder sql = new StringBuilder("BACKUP DATABASE [" + this.Database.Replace("]", "]]") + "] TO ");
            for (int i = 0; i < this.Devices.Files.Count; i++)
            {
                sql.Append(i == 0 ? "" : ", ").Append("DISK = N'").Append(this.Devices.Files[i].Replace("'", "''")).Append("'");
            }
            using (SqlConnection c = srv.ConnectionContext.Connect(this.Database))
            using (SqlCommand cmd = new SqlCommand(sql.ToString(), c))
            {
                cmd.CommandTimeout = 600;
                cmd.ExecuteNonQuery();
            }
        }
    }
}
