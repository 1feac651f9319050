/*
 * Builds and checks SQL Server and Entity Framework connection strings from shared static
 * settings, runs single non-query statements, and keeps server instance names in a small XML file.
 * Connection-string calls copy ServerInstance, DBName, Enlist and ApplicationNameUsingDB into a
 * new DbHelperInstance, so those properties must be set before building.
 * SQLConnectionStringBuilder then checks the string with SQLTestConnection and throws with the
 * calling thread's last error message if the check fails. EFConnectionStringBuilder wraps the same
 * SQL string with a provider and model metadata paths. GetServerInstance and SetServerInstance
 * read and update the ServerInstance and LocalInstance elements under DataBaseConnection, and
 * SetServerInstance creates the file first when it is absent.
 */
using System;
using System.Data.EntityClient;
using System.Data.Services.Client;
using System.Data.SqlClient;

namespace daltebex.Helpers.Data
{
    public static class dbHelper
    {
        public static string ServerInstance { get; set; }

        public static string DBName { get; set; }

        public static string ModelName { get; set; }

        public static bool Enlist { get; set; }

        /// <summary>
        /// Runs one statement on a connection opened just for this call and returns
        /// ExecuteNonQuery's count. Any failure, including failure to open the connection, is
        /// rethrown as a plain Exception that names the current thread and keeps the original as
        /// its inner exception.
        /// </summary>
        public static int SqlExecuteNonQuery(string sqlStmt, string connStrInUse)
        {
            int result = 0;
            try
            {
                using (SqlConnection sqlConn = new SqlConnection(connStrInUse))
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.CommandText = sqlStmt;
                        sqlCmd.Connection = sqlConn;
                        // A timeout of 0 makes the command wait with no time limit.
                        sqlCmd.CommandTimeout = 0;
                        sqlConn.Open();
                        result = sqlCmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Error occurred in thread '{0}'", System.Threading.Thread.CurrentThread.Name), e);
            }

            return result;
        }


        /// <summary>
        /// The last connection error of the calling thread.
        /// </summary>
        public static string SqlConnectionErrorMessage { get { return _sqlConnectionErrorMessage; } private set { _sqlConnectionErrorMessage = value; } }
        /// <summary>
        /// Each thread has its own copy of this field, and the copy starts as null on every thread
        /// until a test call on that thread sets it.
        /// </summary>
        [ThreadStatic]
        static string _sqlConnectionErrorMessage;

        public static string ApplicationNameUsingDB { get; set; }
        
        /// <summary>
        /// Returns the connection string only when the test succeeds. Otherwise it throws an
        /// ArgumentException that carries the message stored for this thread.
        /// </summary>
        public static string SQLConnectionStringBuilder(string initialCatalog)
        {
            var builder = GetSQLConnectionStringBuilder(initialCatalog);

            // check database is alive?
            if (SQLTestConnection(builder.ToString()) == false)
            {
                throw new ArgumentException(SqlConnectionErrorMessage);
            }

            return builder.ToString();
        }
        public static SqlConnectionStringBuilder GetSQLConnectionStringBuilder(string initialCatalog)
        {
            // The static ServerInstance, DBName, Enlist and, when set, ApplicationNameUsingDB are
            // copied into a fresh helper on each call. Changing them affects only later builds.
            DbHelperInstance helper = new DbHelperInstance() { ServerInstance = ServerInstance, DBName = DBName, Enlist = Enlist };
            if (!string.IsNullOrEmpty(ApplicationNameUsingDB))
                helper.ApplicationNameUsingDB = ApplicationNameUsingDB;
            return helper.GetSQLConnectionStringBuilder(initialCatalog);
        }
        public static bool SQLTestConnection(string connectionString)
        {
            DbHelperInstance helper = new DbHelperInstance();
            var result = helper.SQLTestConnection(connectionString);
            // The message is kept per thread, so concurrent callers keep their own last error.
            SqlConnectionErrorMessage = helper.SqlConnectionErrorMessage;
            return result;
        }
        /// <summary>
        /// Takes a server and database name instead of a full string, and also records the helper's
        /// error message for this thread.
        /// </summary>
        public static bool TestSQLConnection(string serverInstance, string dbName)
        {
            DbHelperInstance helper = new DbHelperInstance();
            var result = helper.TestSQLConnection(serverInstance, dbName);
            SqlConnectionErrorMessage = helper.SqlConnectionErrorMessage;
            return result;
        }
        /// <summary>
        /// The SQL string is built here but not tested, unlike in SQLConnectionStringBuilder.
        /// </summary>
        public static string EFConnectionStringBuilder(string modelName, string initialCatalog)
        {
            var sqlBuilder = GetSQLConnectionStringBuilder(initialCatalog);

            // create EFBuilder
            var eFBuilder = new EntityConnectionStringBuilder();
           
            //モデル名指定がない場合、デフォルトのモデル名を設定
            if (string.IsNullOrEmpty(modelName))
            {
                eFBuilder.Provider = "System.Data.SqlClient";
                eFBuilder.ProviderConnectionString = sqlBuilder.ToString();
                eFBuilder.Metadata = "res://*/" + ModelName + ".csdl|res://*/" + ModelName + ".ssdl|res://*/" + ModelName + ".msl";
            }
            else
            {
                eFBuilder.Provider = "System.Data.SqlClient";
                eFBuilder.ProviderConnectionString = sqlBuilder.ToString();
                eFBuilder.Metadata = "res://*/" + modelName + ".csdl|res://*/" + modelName + ".ssdl|res://*/" + modelName + ".msl";
            }

            return eFBuilder.ToString();
        }
        /// <summary>
        /// The method never returns false. If Open fails, the exception propagates, and result
        /// becomes true only after Open succeeds.
        /// </summary>
        public static bool EFTestConnection(string connectionString)
        {
            bool result = false;
            using (EntityConnection conn = new EntityConnection(connectionString))
            {
                conn.Open();
                result = true;
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// Writes a new file only when none exists and returns true. When a file is already there
        /// it returns false and leaves that file unchanged.
        /// </summary>
        private static bool CreateServerInstanceFile(string path, string serverInstance, string localInstance="")
        {
            if (!System.IO.File.Exists(path))
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                var newNode0 = doc.CreateNode(System.Xml.XmlNodeType.XmlDeclaration, "", "");
                doc.AppendChild(newNode0);
                var newNode1 = doc.CreateElement("", "DataBaseConnection", "");
                doc.AppendChild(newNode1);
                var newNode2 = doc.CreateElement("", "ServerInstance", "");
                var xmlText = doc.CreateTextNode(serverInstance);
                newNode2.AppendChild(xmlText);
                // Item(1) is the DataBaseConnection root, because the XML declaration was appended
                // first at index 0.
                doc.ChildNodes.Item(1).AppendChild(newNode2);
                var newNode3 = doc.CreateElement("", "LocalInstance", "");
                var xmlText2 = doc.CreateTextNode(localInstance);
                newNode3.AppendChild(xmlText2);
                doc.ChildNodes.Item(1).AppendChild(newNode3);
                doc.Save(path);
                return true;
            }
            return false;
        }
        public enum InstanceTypes { Server, Local }
        
        /// <summary>
        /// A missing file throws FileNotFoundException. A missing element returns an empty string.
        /// </summary>
        public static string GetServerInstance(string path, InstanceTypes instanceType = InstanceTypes.Server)
        {
            string result = string.Empty;

            if (!System.IO.File.Exists(path))
            {
                throw new System.IO.FileNotFoundException(path);
            }
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // FileShare.ReadWrite lets the file be read while another handle has it open for
            // writing.
            using (var fs = new System.IO.FileStream(path,System.IO.FileMode.Open, System.IO.FileAccess.Read,System.IO.FileShare.ReadWrite))
            {
                doc.Load(fs);
            }
            System.Xml.XmlNode node = null;
            switch (instanceType)
            {
                case InstanceTypes.Server:
                    node = doc.SelectSingleNode("/DataBaseConnection/ServerInstance");
                    break;
                case InstanceTypes.Local:
                    node = doc.SelectSingleNode("/DataBaseConnection/LocalInstance");
                    break;
            }
            if (node != null)
            {
                result = node.InnerText;
            }
            return result;
        }
        /// <summary>
        /// A null, empty or whitespace value leaves its element unchanged. If both values are
        /// blank, nothing is saved.
        /// </summary>
        public static void SetServerInstance(string path, string serverInstance, string localInstance="")
        {
            if (!System.IO.File.Exists(path))
            {
                CreateServerInstanceFile(path, serverInstance, localInstance);
            }
            // This throws if creating the file did not leave a file on disk.
            if (!System.IO.File.Exists(path))
            {
                throw new System.IO.FileNotFoundException(path);
            }

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // When the file was just created, it already holds both values, so the updates below
            // rewrite the same text.
            doc.Load(path);
            System.Xml.XmlNode node = null;
            if (!string.IsNullOrWhiteSpace(serverInstance))
            {
                node = doc.SelectSingleNode("/DataBaseConnection/ServerInstance");
                if (node != null)
                {
                    node.InnerText = serverInstance;
                }
            }
            if (!string.IsNullOrWhiteSpace(localInstance))
            {
                node = doc.SelectSingleNode("/DataBaseConnection/LocalInstance");
                if (node != null)
                {
                    node.InnerText = localInstance;
                }
            }
            // node holds whichever element was looked up last, so the save depends on that lookup
            // having found its element.
            if (node != null)
            {
                doc.Save(path);
            }
        }
    }

}
