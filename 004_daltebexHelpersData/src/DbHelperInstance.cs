using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Threading;
using System.IO;
using System.Xml;
using System.Data.EntityClient;
using System.Reflection;
using System.Runtime;
using System.Text;
using print = System.Diagnostics.Debug;
using daltebex.CommonX;
using daltebex.Helpers.Misc;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Linq;

namespace daltebex.Helpers.Data
{
    /// <summary>
    /// Handles colleciton of information about a database instance, including the current application's username and windows-authenticaiton-based
    /// connection strings.
    /// </summary>
    public class DbHelperInstance
    {
        private string _sqlConnectionString;
        private string _efConnectionString;
        private SqlException _sqlException;

        /// <summary>SQL Server instance</summary>
        public string ServerInstance { get; set; }

        /// <summary>Name of the database</summary>
        public string DBName { get; set; }

        /// <summary>Name of the EF database model</summary>
        public string ModelName { get; set; }  
        
        /// <summary>Enlist the transactions in DTC flag</summary>
        public bool Enlist { get; set; }

        /// <summary>SQL connection error message</summary>
        public string SqlConnectionErrorMessage { get; private set; }

        /// <summary>Name of the application using the database</summary>
        public string ApplicationNameUsingDB { get; set; }

        /// <summary>Server property product version</summary>
        public string ServerPropertyProductVersion { get; set; }

        /// <summary>Server property product level</summary>
        public string ServerPropertyProductLevel { get; set; }

        /// <summary>Server property edition</summary>
        public string ServerPropertyEdition { get; set; }

        SqlCommand _dbCommand = new SqlCommand();
        SqlConnection _dbConnection = new SqlConnection();
        private readonly string _wbDBXmlFileName = "wbDB.xml";
        private readonly string _siFileName = "SI.xml";
        private string _wbDBXmlFileFullName = string.Empty;

        /// <summary>
        /// Constructor. 
        /// </summary>
        public DbHelperInstance()
        {
            ServerInstance = string.Empty;
            DBName = string.Empty;
            ModelName = string.Empty;
            Enlist = false;
            _sqlConnectionString = string.Empty;
            _efConnectionString = string.Empty;            
            CommonInit();
        }

        /// <summary>
        /// Constructor. A SQL Server instance, db name, model name and enlist flag.
        /// </summary>
        public DbHelperInstance(string server, string dbName, string model, bool enlist)
        {
            ServerInstance = server;
            DBName = dbName;
            ModelName = model;
            Enlist = enlist;
            // Both builders run a test connection, so this constructor throws ArgumentException if
            // the server cannot be reached.
            _sqlConnectionString = SQLConnectionStringBuilder(dbName);
            _efConnectionString = EFConnectionStringBuilder(model, dbName);
            CommonInit();
        }

        /// <summary>
        /// Constructor. SQL and Entity Framework connection strings.
        /// </summary>
        public DbHelperInstance(string sqlConnection, string efConnection)
        {
            // This constructor leaves ServerInstance, DBName and ModelName null, so the builder
            // methods that fall back on them get null values.
            _sqlConnectionString = sqlConnection;
            _efConnectionString = efConnection;
            CommonInit();
        }

        /// <summary>
        /// Initialize common properties.
        /// </summary>
        private void CommonInit()
        {
            Assembly entryAssembly = Assembly.GetEntryAssembly();

            if (entryAssembly != null)
            {
                // ApplicationName is left null when there is no entry assembly, for example when
                // the code is hosted by an unmanaged process.
                FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(entryAssembly.Location);
                ApplicationNameUsingDB = Path.GetFileName(fileVersion.FileName);
            }
        }

        /// <summary>
        /// Execute a SQL statement that does not return a result.
        /// </summary>
        /// <param name="sqlStmt">The SQL stataement to execute.</param>
        /// <param name="connStrInUse">Optional - the connection string to use (defaults to the instance connection string)</param>
        /// <returns>The number of rows affected by a non-select statement (Insert/Update/Delete).</returns>
        public int SqlExecuteNonQuery(string sqlStmt, string connStrInUse)
        {
            // A timeout of 0 makes ADO.NET wait without limit.
            return SqlExecuteNonQuery(sqlStmt, connStrInUse, 0);
        }


        /// <summary>
        /// Execute a SQL statement that does not return a result.
        /// </summary>
        /// <param name="sqlStmt">The SQL stataement to execute.</param>    
        /// <param name="connStrInUse">Optional - the connection string to use (defaults to the instance connection string)</param>
        /// <returns>The number of rows affected by a non-select statement (Insert/Update/Delete).</returns>
        public int SqlExecuteNonQuery(string sqlStmt)
        {
            return SqlExecuteNonQuery(sqlStmt, _sqlConnectionString);
        }

        /// <summary>
        /// Execute a SQL statement that does not return a result.
        /// </summary>
        /// <param name="sqlStmt">The SQL stataement to execute.</param>    
        /// <param name="connStrInUse">The connection string to use.</param>
        /// <param name="commandTimeout">The number of seconds to wait for the command to execute.</param>
        /// <returns>The number of rows affected by a non-select statement (Insert/Update/Delete).</returns>
        public int SqlExecuteNonQuery(string sqlStmt, string connStrInUse, int commandTimeout)
        {
            int linesAffected = 0;

            try
            {
                using (SqlConnection conn = new SqlConnection(connStrInUse))
                {
                    conn.Open();

                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.CommandText = sqlStmt;
                        cmd.Connection = conn;
                        cmd.CommandTimeout = commandTimeout;

                        print.Assert(cmd != null);
                        linesAffected = cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error occurred in thread '" + Thread.CurrentThread.Name + "'", ex);
            }

            return linesAffected;
        }

        /// <summary>
        /// Execute a SQL statement that does not return a result.
        /// </summary>
        /// <param name="sqlStmt">The SQL stataement to execute.</param>    
        /// <param name="connStrInUse">The connection string to use.</param>
        /// <param name="commandTimeout">The number of seconds to wait for the command to execute.</param>
        /// <returns>The number of rows affected by a non-select statement (Insert/Update/Delete).</returns>
        public int SqlExecuteNonQuery(string sqlStmt, string connStrInUse, int commandTimeout, int numRetries)
        {
            int linesAffected = 0;
            bool success = false;
            int tryNum = 1;
            StringBuilder errors = new StringBuilder(1024);

            try
            {
                using (SqlConnection conn = new SqlConnection(connStrInUse))
                {
                    conn.Open();

                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.CommandText = sqlStmt;
                        cmd.Connection = conn;
                        cmd.CommandTimeout = commandTimeout;

                        // Reuses one open connection for every attempt. numRetries is the total
                        // number of attempts, and values of 1 or less still run once. Each failure
                        // waits 10 seconds, so 3 attempts can add up to 30 seconds of waiting.
                        do
                        {
                            try
                            {
                                print.Assert(cmd != null);
                                linesAffected = cmd.ExecuteNonQuery();
                                success = true;
                            }
                            catch (Exception ex)
                            {
                                errors.Append(StringHelpers.GetExceptionMessage(ex) + " ");
                                Thread.Sleep(TimeSpan.FromSeconds(10));
                                tryNum += 1;
                            }
                        }
                        while (!success && tryNum <= numRetries);
                    }
                }

                // Unsuccessful after all retries, throw error 
                if (!success)
                {                    
                    throw new Exception("(WB) DB error occurred in thread '" + Thread.CurrentThread.Name + "'. " + errors.ToString());
                }
            }
            catch (Exception ex)
            {
                // Also catches the exception thrown just above, so the retry error text ends up as
                // the inner exception.
                throw new Exception("(WB) DB error occurred in thread '" + Thread.CurrentThread.Name + "'.", ex);
            }

            return linesAffected;
        }
        
        /// <summary>
        /// Get the record count for a query.
        /// </summary>
        /// <param name="sqlStmt">The SQL statement.  e.g.    From cpt_d  Where cpt = x3.   NOTE: do NOT include the select clasue!!! It is added.</param>        
        public int GetRecordCount(string sqlStmt)
        {
            int val = 0;

            try
            {
                using (SqlConnection conn = new SqlConnection(_sqlConnectionString))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // The caller passes only the FROM/WHERE part. The cast below needs
                        // Count(*) to return int, which overflows past int.MaxValue rows.
                        cmd.CommandText = "Select Top 1 Count(*) as NumRecords " + sqlStmt;
                        cmd.Connection = conn;
                        cmd.CommandTimeout = 0;

                        conn.Open();

                        print.Assert(cmd != null);
                        val = (int)cmd.ExecuteScalar();                        
                    }
                }
            }
            catch (Exception ex)
            {
                print.Assert(false, ex.Message);
                Log.WriteTraceMessage("(DBH)", StringHelpers.GetExceptionMessage(ex));
                throw ex;
            }
            return val;
        }

        /// <summary>
        /// Get the first value of a recordset such as from a query.
        /// </summary>
        /// <param name="sqlStmt">The SQL statement.</param>
        public string GetFirstFieldValueText(string sqlStmt)
        {
            return GetFirstFieldValueText(sqlStmt, 0);
        }
        /// <summary>
        /// Get the first value of a recordset such as from a query.
        /// </summary>
        /// <param name="sqlStmt">The SQL statement.</param>   
        /// <param name="commandTimeout">Command timeout. 0 indicates std timeout.</param>
        public string GetFirstFieldValueText(string sqlStmt, int commandTimeout)
        {
            string val = string.Empty;

            try
            {
                using (SqlConnection conn = new SqlConnection(_sqlConnectionString))
                {
                    conn.Open();

                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.CommandText = sqlStmt;
                        cmd.Connection = conn;
                        cmd.CommandTimeout = commandTimeout;

                        print.Assert(cmd != null);
                        // A direct cast: a non-string column throws, and DBNull throws too. A null
                        // result (no rows) comes back as null.
                        val = (string)cmd.ExecuteScalar();
                    }
                }
            }
            catch (Exception ex)
            {                
                string errorMsg = "GetFirstFieldValueText, " + StringHelpers.GetExceptionMessage(ex);
                Log.WriteTraceMessage("(WB)", errorMsg);
                print.Assert(false, errorMsg);
                throw new Exception(errorMsg);
            }
            return val;
        }

        /// <summary>
        /// Get the first value of a recordset such as from a query.
        /// </summary>
        /// <param name="sqlStmt">The SQL statement.</param>
        public string GetFirstFieldValueTextNoDBNull(string sqlStmt)
        {
            string val = string.Empty;

            try
            {
                using (SqlConnection conn = new SqlConnection(_sqlConnectionString))
                {
                    conn.Open();

                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.CommandText = sqlStmt;
                        cmd.Connection = conn;
                        cmd.CommandTimeout = 0;
                        print.Assert(cmd != null);
                        object value = cmd.ExecuteScalar();
                        // No rows and DBNull both map to an empty string, and any other type is
                        // converted with ToString.
                        val = value == null || value is DBNull ? string.Empty : value.ToString(); ;                       
                    }
                }
            }
            catch (Exception ex)
            {
                string errorMsg = "GetFirstFieldValueTextNoDBNull, " + StringHelpers.GetExceptionMessage(ex);
                Log.WriteTraceMessage("(WB)", errorMsg);
                print.Assert(false, errorMsg);
                throw new Exception(errorMsg);
            }
            return val;
        }

        /// <summary>
        /// Get the first value of a recordset such as from a query.
        /// </summary>
        /// <param name="sqlStmt">The SQL statement.</param>        
        public T GetScalarTableValue<T>(string sqlStmt)
        {
            return GetScalarTableValue<T>(sqlStmt, 0);
        }

        /// <summary>
        /// Get the first value of a recordset such as from a query.
        /// </summary>
        /// <param name="sqlStmt">The SQL statement.</param>        
        /// <param name="commandTimeout">Command timeout. 0 indicates std timeout.</param>
        public T GetScalarTableValue<T>(string sqlStmt, int commandTimeout)
        {
            T val = default(T);

            try
            {
                using (SqlConnection conn = new SqlConnection(_sqlConnectionString))
                {
                    conn.Open();

                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.CommandText = sqlStmt;
                        cmd.Connection = conn;
                        cmd.CommandTimeout = commandTimeout;
                        print.Assert(cmd != null);
                        object value = cmd.ExecuteScalar();
                        if (value != null && !(value is DBNull))
                        {
                            // Unboxing needs the exact type, so for example an int column read as
                            // long throws InvalidCastException. No rows or DBNull leaves
                            // default(T).
                            val = (T)value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string errorMsg = "GetScalarTableValue, " + StringHelpers.GetExceptionMessage(ex);
                Log.WriteTraceMessage("(WB)", errorMsg);
                print.Assert(false, errorMsg);
                throw new Exception(errorMsg);
            }
            return val;
        }

        /// <summary>
        /// Execute a query sql.
        /// </summary>
        public IDataReader ExecuteQueryDataReader(string sqlStmt, string dbConnStr)
        {
            IDataReader returnVal = null;
            // Only one reader is tracked per instance; opening a new one closes the connection
            // behind any reader returned earlier.
            CloseDataReader();
            _dbConnection = new SqlConnection(dbConnStr);
            _dbCommand = new SqlCommand(sqlStmt, _dbConnection);
            try
            {
                //Assert that the command and connection are valid.
                print.Assert(_dbCommand != null);
                print.Assert(_dbConnection != null);
                _dbCommand.CommandTimeout = 0;

                //Open the connection and execute the command.
                _dbConnection.Open();
                // The reader depends on the _dbConnection field. Callers must call CloseDataReader
                // (not just dispose the reader) to release the connection.
                returnVal = _dbCommand.ExecuteReader();
            }
            catch (Exception ex)
            {
                //Make sure that the connection is cleaned up.
                CloseDataReader();
                //Re-throws and exception to allow the developer to handle errors.
                print.Assert(false);
                throw ex;
            }

            return returnVal;
        }

        /// <summary>
        /// Execute a query sql.
        /// </summary>
        public IDataReader ExecuteQueryDataReader(string sqlStmt)
        {
            return ExecuteQueryDataReader(sqlStmt, _sqlConnectionString);
        }

        /// <summary>
        /// Close the Data Reader and the Command and Connection associated with it (if the reader was created using the ExecuteQueryDataReader function.)
        /// </summary>
        public void CloseDataReader()
        {
            try
            {
                //Make sure that the connection is valid and is open before trying to close it.
                if (_dbConnection != null)
                {
                    if (_dbConnection.State != ConnectionState.Closed)
                    {
                        _dbConnection.Close();
                    }
                    // Assumes the command exists whenever the connection does; if it is null, the
                    // catch below swallows the error and the finally still clears both fields.
                    _dbCommand.Dispose();
                    _dbConnection.Dispose();
                }
            }
            catch
            {
                //We don't want to raise any errors to the client.
                print.Assert(false);
            }
            finally
            {
                //Destory the command and connetion
                _dbCommand = null;
                _dbConnection = null;
            }
        }

        /// <summary>
        /// Formats and returns a valid windows connection string for MS SQL.
        /// NOTE: a test connection is executed and an exception is thrown from within this method.
        /// </summary>        
        /// <param name="initialCatalog">The database to use.</param>
        /// <returns>A Windows connection string for MS SQL.</returns>
        public string SQLConnectionStringBuilder(string initialCatalog)
        {
            SqlConnectionStringBuilder connString = GetSQLConnectionStringBuilder(initialCatalog);
            // Opens a real connection and runs "Select 1" before returning the string; on failure
            // the message includes the full connection string.
            if (!SQLTestConnection(connString.ToString()))
            {
                throw new ArgumentException(SqlConnectionErrorMessage);
            }

            return connString.ToString();
        }

        /// <summary>
        /// Returns a SqlConnectionStringBuilder with current member variables.
        /// </summary>        
        /// <param name="initialCatalog">The database to use.</param>
        /// <returns>A Windows connection string for MS SQL.</returns>
        public SqlConnectionStringBuilder GetSQLConnectionStringBuilder(string initialCatalog)
        {
            SqlConnectionStringBuilder connString = new SqlConnectionStringBuilder();
            connString.DataSource = ServerInstance;
            // An empty catalog falls back to DBName, so the same builder works for the default
            // database or any other catalog.
            if (string.IsNullOrEmpty(initialCatalog))
            {
                connString.InitialCatalog = DBName;
            }
            else
            {
                connString.InitialCatalog = initialCatalog;
            }
            connString.IntegratedSecurity = true;
            connString.ApplicationName = string.IsNullOrEmpty(ApplicationNameUsingDB) ? string.Empty : ApplicationNameUsingDB;
            connString.PersistSecurityInfo = false;
            connString.WorkstationID = System.Environment.MachineName;
            connString.Enlist = Enlist;
            return connString;
        }        

        /// <summary>
        /// Formats and returns a valid windows connection string for MS SQL.  
        /// </summary>
        /// <param name="serverInstance">Server instance.</param>
        /// <param name="dbName">Database name.</param>
        /// <returns>A connection string.</returns>
        public string GetSQLConnectionString(string serverInstance, string dbName)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = serverInstance;
            builder.InitialCatalog = dbName;
            builder.IntegratedSecurity = true;
            builder.ApplicationName = string.IsNullOrEmpty(ApplicationNameUsingDB) ? string.Empty : ApplicationNameUsingDB;
            builder.PersistSecurityInfo = false;
            builder.WorkstationID = System.Environment.MachineName;
            builder.Enlist = Enlist;

            return builder.ToString();
        }

        /// <summary>
        /// Tests a SQL connection string.
        /// </summary>
        /// <param name="connectionString">The connection string to test.</param>
        /// <returns>True for successful connection or false.</returns>
        public bool SQLTestConnection(string connectionString)
        {
            bool retVal = false;
            SqlConnectionErrorMessage = string.Empty;

            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    conn.Open();

                    using (SqlCommand cmd = new SqlCommand("Select 1", conn))
                    {
                        cmd.CommandTimeout = 0;
                        cmd.ExecuteScalar();
                    }

                    retVal = conn.State == ConnectionState.Open;
                }                
            }
            catch (Exception ex)
            {
                print.Assert(false, ex.Message);
                // Stays null for non-SQL failures; GetServerNameTestDBConnection passes it to the
                // log delegate.
                _sqlException = ex as SqlException;

                StringBuilder sb = new StringBuilder();

                sb.Append("An error occurred while trying to connect to the server." + Environment.NewLine);
                sb.Append(StringHelpers.GetExceptionMessage(ex) + Environment.NewLine);
                sb.Append("For ConnectionString: " + connectionString);

                SqlConnectionErrorMessage = sb.ToString();
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Tests a SQL connection.
        /// </summary>
        /// <param name="serverInstance">Server instance.</param>
        /// <param name="dbName">The connection catalog.</param>
        /// <returns>True for successful connection or false.</returns>
        public bool TestSQLConnection(string serverInstance, string dbName)
        {      
            return SQLTestConnection(GetSQLConnectionString(serverInstance, dbName));
        }

        /// <summary>
        /// Formats and returns an entity windows connection string for MS SQL.
        /// </summary>        
        public string EFConnectionStringBuilder(string modelName, string initialCatalog)
        {
            string provider = "System.Data.SqlClient";
            SqlConnectionStringBuilder sqlBuilder = GetSQLConnectionStringBuilder(initialCatalog);

            EntityConnectionStringBuilder entityBuilder = new EntityConnectionStringBuilder();
            entityBuilder.Provider = provider;
            entityBuilder.ProviderConnectionString = sqlBuilder.ToString();
            if (string.IsNullOrEmpty(modelName))
            {
                entityBuilder.Metadata = "res://*/" + ModelName + ".csdl|res://*/" + ModelName + ".ssdl|res://*/" + ModelName + ".msl";
            }
            else
            {
                entityBuilder.Metadata = "res://*/" + modelName + ".csdl|res://*/" + modelName + ".ssdl|res://*/" + modelName + ".msl";
            }
            
            return entityBuilder.ToString();
        }

        /// <summary>
        /// Tests an Entity Frameworkconnection string.
        /// </summary>
        /// <param name="connectionString">The connection string to test.</param>
        /// <returns>True for successful connection or false.</returns>
        public bool EFTestConnection(string connectionString)
        {            
            bool retVal = false;
            using (EntityConnection conn = new EntityConnection(connectionString))
            {
                conn.Open();
                retVal = true;
                conn.Close();
            }
            return retVal;
        }

        /// <summary>
        /// Returns the connection string with its initial catalog set to the given database name.
        /// </summary>        
        /// <returns>Connection string for the given database</returns>
        public string GetConnectionStringDBName(string connString, string dbName)
        {
            SqlConnectionStringBuilder sqlBuilder = new SqlConnectionStringBuilder(connString);
            sqlBuilder.InitialCatalog = dbName;

            return sqlBuilder.ToString();
        }

        /// <summary>
        /// Get list of installed sql instance from xml config file.
        /// </summary>         
        /// <returns>Collection of avalible sql instances.</returns>
        public ObservableCollection<dbHelperSQLInstance> GetSQLInstances(delegateWriteExceptionLog writeExceptionLog)
        {
            ObservableCollection<dbHelperSQLInstance> sqlInstances = new ObservableCollection<dbHelperSQLInstance>();
            string wbDBXmlFileFullName = GetWbDBXmlFileFullName(writeExceptionLog);
            
            string sqlInstance = string.Empty;
            bool isAvailable = true;
            sqlInstance = string.Empty;
            isAvailable = true;
            // Always returns exactly two entries, Server first and then Local; an instance that
            // fails the check is shown as "*N/A*" and marked unavailable.
            if (!GetServerNameTestDBConnection(wbDBXmlFileFullName, ref sqlInstance, writeExceptionLog, dbHelper.InstanceTypes.Server))
            {
                sqlInstance = "*N/A*";
                isAvailable = false;
            }
            sqlInstances.Add(new dbHelperSQLInstance()
            {
                DisplayName = "Server: " + sqlInstance,
                InstanceType = dbHelper.InstanceTypes.Server,
                InstanceTypeName = dbHelper.InstanceTypes.Server.ToString(),
                SQLInstance = sqlInstance,
                IsAvailable = isAvailable
            });

            sqlInstance = string.Empty;
            isAvailable = true;
            if (!GetServerNameTestDBConnection(wbDBXmlFileFullName, ref sqlInstance, writeExceptionLog, dbHelper.InstanceTypes.Local))
            {
                sqlInstance = "*N/A*";
                isAvailable = false;
            }
            sqlInstances.Add(new dbHelperSQLInstance()
            {
                DisplayName = "Local Machine: " + sqlInstance,
                InstanceType = dbHelper.InstanceTypes.Local,
                InstanceTypeName = dbHelper.InstanceTypes.Local.ToString(),
                SQLInstance = sqlInstance,
                IsAvailable = isAvailable
            });
            return sqlInstances;
        }

        /// <summary>
        /// Get current sql instance for product.
        /// </summary>         
        /// <returns>Current sql instance for product.</returns>
        public dbHelper.InstanceTypes GetCurrentSQLInstance(SQLInstanceProduct product, delegateWriteExceptionLog writeExceptionLog)
        {
            dbHelper.InstanceTypes type = dbHelper.InstanceTypes.Server;
            string siPath = GetSiFilePath(writeExceptionLog);
            // GetSiFilePath creates SI.xml when it is missing, with every product set to Server.
            // If the file has no entries, Server is returned.
            if (File.Exists(siPath))
            {
                ProductsSelectedSQLInstances Instances = GetSQLInstancesForProducts(siPath, writeExceptionLog);

                if (Instances.ProductList.Count > 0)
                {
                    var instance = Instances.ProductList.Where(p => p.Product == product).FirstOrDefault();
                    if (instance == null)
                    {
                        if (writeExceptionLog != null)
                        {
                            writeExceptionLog(string.Format("There is no sql instances for product {0} in file {1}", product.ToString(), siPath));
                        }
                        return type;
                    }
                    return instance.InstanceType;
                }
            }
            else
            {
                if (writeExceptionLog != null)
                {
                    writeExceptionLog("Can't find SI.xml path or create SI.xml");
                }
            }
            return type;
        }

        /// <summary>
        /// Get all instances for products in xml file.
        /// </summary>
        /// <param name="path">Path To SI.xml.</param>        
        /// <param name="writeExceptionLog">Delegate, used for error logging.</param>
        /// <returns></returns>
        private static ProductsSelectedSQLInstances GetSQLInstancesForProducts(string siPath, DbHelperInstance.delegateWriteExceptionLog writeExceptionLog)
        {
            try
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(ProductsSelectedSQLInstances));
                XElement xml = XElement.Load(siPath);
                return (ProductsSelectedSQLInstances)deserializer.Deserialize(xml.CreateReader());
            }
            catch (Exception e)
            {
                if (writeExceptionLog != null)
                {
                    writeExceptionLog(e.Message);
                }
                throw new Exception(string.Format("Can't get SQL Instances from file {0}", siPath));
            }
        }

        private string GetSiFilePath(delegateWriteExceptionLog writeExceptionLog)
        {
            string message = "Getting SI.xml file path: ";
            string siPath = string.Empty;
            if (string.IsNullOrEmpty(_wbDBXmlFileFullName))
            {
                GetWbDBXmlFileFullName(writeExceptionLog);
            }
            if (!string.IsNullOrEmpty(_wbDBXmlFileFullName) && File.Exists(_wbDBXmlFileFullName))
            {
                FileInfo info = new FileInfo(_wbDBXmlFileFullName);
                siPath = Path.Combine(info.DirectoryName, _siFileName);
                if (!File.Exists(siPath))
                {
                    CreateSIFile(siPath, writeExceptionLog);
                }
            }
            else
            {
                if (writeExceptionLog != null)
                {
                    message += "File wbdb.xml is not found or not exist.";
                    writeExceptionLog(message, null);
                    // The throw only happens when a log delegate is given; with null, an empty
                    // path is returned, so callers then see File.Exists as false.
                    throw new Exception(message);
                }
            }
            return siPath;
        }

        /// <summary>
        /// Set current sql instance for product.
        /// </summary>  
        /// <param name="product">Produts <see cref="SQLInstanceProduct"/>.</param>
        /// <param name="instanceType">Instnace type. (<see cref="dbHelper.InstanceTypes"/>).</param>
        public void SetCurrentSQLInstance(SQLInstanceProduct product, dbHelper.InstanceTypes instanceType, delegateWriteExceptionLog writeExceptionLog)
        {            
            string siPath = GetSiFilePath(writeExceptionLog);

            ProductsSelectedSQLInstances instances = GetSQLInstancesForProducts(siPath, writeExceptionLog);
            var instance = instances.ProductList.Where(p => p.Product == product).FirstOrDefault();
            if (instance != null)
            {
                instance.InstanceType = instanceType;
            }
            else
            {
                // A product missing from the file is added rather than ignored, so the file picks
                // up enum values added later.
                instances.ProductList.Add(new ProductInstance() { InstanceType = instanceType, Product = product });
            }
            SaveSIFile(siPath, writeExceptionLog, instances);
        }

        /// <summary>
        /// Create the SI.xml file with the server instance for every product.
        /// </summary>
        /// <param name="path">Path To SI.xml.</param>
        /// <param name="writeExceptionLog">Delegate, used for error logging.</param>
        private void CreateSIFile(string siPath, delegateWriteExceptionLog writeExceptionLog)
        {
            ProductsSelectedSQLInstances Instances = new ProductsSelectedSQLInstances();
            Instances.ProductList = new System.Collections.Generic.List<ProductInstance>();
            // One entry per SQLInstanceProduct value, each defaulting to Server.
            foreach (SQLInstanceProduct product in Enum.GetValues(typeof(SQLInstanceProduct)))
            {
                Instances.ProductList.Add(new ProductInstance() { Product = product, InstanceType = dbHelper.InstanceTypes.Server });
            }

            SaveSIFile(siPath, writeExceptionLog, Instances);
        }

        /// <summary>
        /// Save instances for products to the xml file.
        /// </summary>
        /// <param name="path">Path To SI.xml.</param>
        /// <param name="instances">/<see cref="ProductsSelectedSQLInstances"/>.</param>
        /// <param name="writeExceptionLog">Delegate, used for error logging.</param>
        private static void SaveSIFile(string siPath, delegateWriteExceptionLog writeExceptionLog, ProductsSelectedSQLInstances instances)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ProductsSelectedSQLInstances));
                using (var sw = new StringWriter())
                {
                    serializer.Serialize(sw, instances);
                    // Passing through XDocument makes the file written to disk formatted
                    // (indented) XML.
                    XDocument xDoc = XDocument.Parse(sw.ToString());
                    xDoc.Save(siPath);
                }
            }
            catch (Exception ex)
            {
                if (writeExceptionLog != null)
                {
                    writeExceptionLog(ex.Message);
                }
                throw new Exception(string.Format("Can't create SI.xml file {0}, exception occurs: {1}", siPath, ex.Message));
            }                

        }

        /// <summary>
        /// Create server instance File.
        /// </summary>
        /// <param name="path">Path to file.</param>
        /// <param name="instance">Server instance.</param>
        /// <returns></returns>
        private bool CreateServerInstanceFile(string path, string instance)
        {
            if (!File.Exists(path))
            {
                XmlDocument doc = new XmlDocument();
                XmlNode docNode = doc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                doc.AppendChild(docNode);
                XmlElement orderNode = doc.CreateElement("", "DataBaseConnection", "");
                doc.AppendChild(orderNode);

                XmlElement instanceNode = doc.CreateElement("", "ServerInstance", "");
                XmlText instanceText = doc.CreateTextNode(instance);
                instanceNode.AppendChild(instanceText);

                // Item(1) is the DataBaseConnection root, because Item(0) is the XML declaration
                // appended first.
                doc.ChildNodes.Item(1).AppendChild(instanceNode);
                doc.Save(path);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get instances from config by instance type.
        /// </summary>
        /// <param name="path">Wb connection file.</param>
        /// <param name="instanceType">Instance type. Default is <see cref="dbHelper.InstanceTypes.Server"/>.</param>
        /// <returns>Instance.</returns>
        public string GetServerInstance(string path, dbHelper.InstanceTypes instanceType = dbHelper.InstanceTypes.Server)
        {
            return dbHelper.GetServerInstance(path, instanceType);
        }

        /// <summary>
        /// Save Server Instances to xml file.
        /// </summary>
        /// <param name="path">Wb connection file.</param>
        /// <param name="serverInstance">Server Instance.</param>
        /// <param name="localInstance">Local Instance.</param>
        public void SetServerInstance(string path, string serverInstance, string localInstance = "")
        {   
            dbHelper.SetServerInstance(path, serverInstance, localInstance);
        }

        /// <summary>
        /// Method to return the server instance, default is ".\SQLExpress"
        /// </summary>           
        /// <returns>SQL server instance</returns>
        public string GetWbDBServerInstanceName(delegateWriteExceptionLog writeExceptionLog, dbHelper.InstanceTypes instanceType = dbHelper.InstanceTypes.Server)
        {           
            string MethodName = "GetWbDBServerInstanceName";
            // Returned whenever the config file is missing or reading it fails; errors are logged,
            // not thrown.
            string srvInstance = ".\\SQLExpress";
            string errorMsg = string.Empty;
            string skiptext = " Defaulting server and instance name to '" + srvInstance + "'.";
            try
            {
                string wbDBXmlFileFullName = GetWbDBXmlFileFullName(writeExceptionLog);
                if (!string.IsNullOrEmpty(wbDBXmlFileFullName))
                {
                    srvInstance = GetServerInstance(wbDBXmlFileFullName, instanceType);                
                }
                else
                {
                    errorMsg = Log.BuildLogMsg("Error", ("Could not find " + _wbDBXmlFileName + " file. " + skiptext), MethodName);
                    if (writeExceptionLog != null)
                    {
                        writeExceptionLog(errorMsg);
                    }
                    Log.WriteTraceMessage("(DBH)", errorMsg);
                }
            }
            catch (Exception ex)
            {
                errorMsg = Log.BuildLogMsg("Error", (ex.Source + skiptext), MethodName, ex);
                if (writeExceptionLog != null)
                {
                    writeExceptionLog(errorMsg);
                }
                Log.WriteTraceMessage("(DBH)", errorMsg);
            }
            return srvInstance;
        }

        /// <summary>
        /// Gets the server instance name from the config file and tests the database connection.
        /// </summary>        
        /// <param name="msSQLMachineInstance">Instance name.</param>
        /// <param name="instanceType">Instance type. Default is <see cref="dbHelper.InstanceTypes.Server"/>.</param> 
        /// <returns>True if the connection test was successful</returns>
        public bool GetServerNameTestDBConnection(string wbDBXmlFileFullName, ref string msSQLMachineInstance, delegateWriteExceptionLog writeExceptionLog, string dbName, dbHelper.InstanceTypes instanceType = dbHelper.InstanceTypes.Server)
        {
            bool testSuccessful = false;
            string errorMsg = string.Empty;
            string applicationName = string.Empty;
            Exception exception = null;

            _sqlException = null;
            try
            {
                // needed for SqlConnectionStringBuilder application name
                Assembly entryAssembly = Assembly.GetEntryAssembly();
                if (entryAssembly != null)
                {
                    applicationName = entryAssembly.GetName().Name;
                }
                msSQLMachineInstance = GetServerInstance(wbDBXmlFileFullName, instanceType);                
            }
            catch (FileNotFoundException ex)
            {
                exception = ex;
                errorMsg = Log.BuildLogMsg("Error", ex.Source, "DbHelperInstance.GetServerNameTestDBConnection");
                if (writeExceptionLog != null)
                {
                    writeExceptionLog(errorMsg);
                }
                Log.WriteTraceMessage("(DBH)", errorMsg);
            }
            catch (Exception ex)
            {
                exception = ex;
                errorMsg = Log.BuildLogMsg("Error", ex.Source, "DbHelperInstance.GetServerNameTestDBConnection");
                if (writeExceptionLog != null)
                {
                    writeExceptionLog(errorMsg);
                }
                Log.WriteTraceMessage("(DBH)", errorMsg);
            }

            // An instance that failed to load leaves the ref value as the caller passed it, so a
            // non-empty value from the caller is still tested.
            if (!string.IsNullOrEmpty(msSQLMachineInstance))
            {
                ServerInstance = msSQLMachineInstance;
                SqlConnectionStringBuilder connString = new SqlConnectionStringBuilder();
                connString.ApplicationName = applicationName;
                connString.DataSource = msSQLMachineInstance;
                connString.InitialCatalog = dbName;
                connString.IntegratedSecurity = true;
                connString.PersistSecurityInfo = false;
                connString.WorkstationID = Environment.MachineName;
                // This connection string has no Enlist setting, unlike the other builders, and its
                // application name comes from the assembly name rather than the file name.
                if (SQLTestConnection(connString.ToString()))
                {
                    using (IDataReader drInstanceProperties = ExecuteQueryDataReader("SELECT SERVERPROPERTY('productversion'), SERVERPROPERTY ('productlevel'), SERVERPROPERTY ('edition')", connString.ToString()))
                    {
                        // The SERVERPROPERTY columns come back as sql_variant; 'as string' gives
                        // null for any value that is not a string.
                        while (drInstanceProperties.Read())
                        {
                            ServerPropertyProductVersion = drInstanceProperties[0] as string;
                            ServerPropertyProductLevel = drInstanceProperties[1] as string;
                            ServerPropertyEdition = drInstanceProperties[2] as string;
                        }
                        drInstanceProperties.Close();
                    }
                    CloseDataReader();
                    testSuccessful = true;
                }
                else
                {
                    errorMsg = "Connection to database '" + connString.InitialCatalog + "' failed. Reason: " + SqlConnectionErrorMessage;
                    if (writeExceptionLog != null)
                    {
                        writeExceptionLog(errorMsg, _sqlException);
                    }
                    Log.WriteTraceMessage("(DBH)", errorMsg);
                }
            }
            else
            {
                errorMsg = string.Format("Database connection information is missing for {0} in {1}.", instanceType == dbHelper.InstanceTypes.Local ? "Local Machine" : instanceType.ToString(), applicationName);
                if (writeExceptionLog != null)
                {
                    writeExceptionLog(errorMsg, exception);
                }
                Log.WriteTraceMessage("(DBH)", errorMsg);
            }            
            return testSuccessful;
        }

        /// <summary>
        /// Gets the server instance name from the config file and tests the connection to the wbDB database.
        /// </summary>        
        /// <param name="msSQLMachineInstance">Instance name.</param>
        /// <param name="instanceType">Instance type. Default is <see cref="dbHelper.InstanceTypes.Server"/>.</param>
        /// <returns>True if the connection test was successful</returns>
        public bool GetServerNameTestDBConnection(string wbDBXmlFileFullName, ref string msSQLMachineInstance, delegateWriteExceptionLog writeExceptionLog, dbHelper.InstanceTypes instanceType = dbHelper.InstanceTypes.Server)
        {
            // The database tested is always "wbDB".
            return GetServerNameTestDBConnection(wbDBXmlFileFullName, ref msSQLMachineInstance, writeExceptionLog, "wbDB", instanceType);
        }        
        
        /// <summary>
        /// Method to return the wbDB.xml file full name with it's relative path
        /// </summary>           
        /// <returns> Relative path cwith wbdb.xml file name</returns>
        public string GetWbDBXmlFileFullName(delegateWriteExceptionLog writeExceptionLog)
        {            
            //Before check if wbDBpath is null or empty check if wbDb.xml file exists
            string errorMsg = string.Empty;
            bool wbDbIsSet = false;
            
            try
            {
                Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE").ToUpper();
                string commonDocumentsPath = GetPublicDocumentsFolderPath();
                // Search order: Public Documents\Window Book, then, for each logical drive in
                // turn, Program Files, Program Files (x86), and the entry assembly's folder. The
                // first existing wbDB.xml wins.
                if (!string.IsNullOrEmpty(commonDocumentsPath) && CheckExistsSetWBDBXMLFile(Path.GetPathRoot(commonDocumentsPath), Path.Combine(commonDocumentsPath, "Window Book")))
                {
                    wbDbIsSet = true;
                }

                if (!wbDbIsSet)
                {
                    foreach (String drive in Environment.GetLogicalDrives())
                    {
                        if (CheckExistsSetWBDBXMLFile(drive, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Window Book")))
                        {
                            wbDbIsSet = true;
                            break;
                        }
                        // Check the x86 program files folder if it still has not been set
                        if (!wbDbIsSet)
                        {
                            string x86Path = Environment.GetEnvironmentVariable("ProgramFiles(x86)");
                            // ProgramFiles(x86) is only defined on 64-bit Windows, so null means
                            // skip this folder.
                            if(x86Path != null && CheckExistsSetWBDBXMLFile(drive, Path.Combine(x86Path, "Window Book")))
                            {
                                wbDbIsSet = true;
                               break;
                            }
                        }
                        if (!wbDbIsSet)
                        {
                            Assembly entryAssembly = Assembly.GetEntryAssembly();
                            if (entryAssembly != null && CheckExistsSetWBDBXMLFile(drive, Path.GetDirectoryName(entryAssembly.Location)))
                            {
                                wbDbIsSet = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {                
                errorMsg = Log.BuildLogMsg("Error", "wbDB.xml file folder exception.", "DbHelperInstance.GetWbDBXmlFileFullName", ex);
                if (writeExceptionLog != null)
                {
                    writeExceptionLog(errorMsg);
                }
                Log.WriteTraceMessage("(DBH)", errorMsg);
            }

            //Check if the wbDB.xml file was found, otherwise log the error and clear the file name
            if (!wbDbIsSet)
            {
                errorMsg = Log.BuildLogMsg("Error", "wbDB.xml file was not found in applicable folders on local disk drives.", "DbHelperInstance.GetWbDBXmlFileFullName");
                if (writeExceptionLog != null)
                {
                    writeExceptionLog(errorMsg, new FileNotFoundException(_wbDBXmlFileName));
                }
                Log.WriteTraceMessage("(DBH)", errorMsg);
                // Clears the field so a path left by the last failed probe is never returned as if
                // it had been found.
                _wbDBXmlFileFullName = string.Empty;
            }

            return _wbDBXmlFileFullName;
        }

        /// <summary>
        /// This method Checks if xml file from a given path exists and sets the _wbDBXmlFileFullName variablewith the file path
        /// </summary>
        /// <param name="drive">xml file drive, used for second paramter replacement  </param>
        /// <param name="path">Relative xml file path</param>
        /// <returns>Indicates if the wbDB file has already been set</returns>
        private bool CheckExistsSetWBDBXMLFile(String drive, String path)
        {
            bool pathIsSet = false;
            try
            {
                //Perform a drive switch in the given path to check for correct drive
                _wbDBXmlFileFullName = Path.Combine(path.Replace(path.Substring(0, drive.Length), drive), _wbDBXmlFileName);
                if (File.Exists(_wbDBXmlFileFullName))
                {
                    pathIsSet = true;
                }
            }
            catch(Exception)
            {
                // do nothing, it is a request by a path. Maybe user  will want to know if path exists
            }
            return pathIsSet;
        }

        /// <summary>
        /// Retrieves the common public documents folder path from registry
        /// </summary>
        /// <returns> Public folder path</returns>
        private string GetPublicDocumentsFolderPath()
        { 
            string path = string.Empty;
            RegistryKey reg = Registry.LocalMachine;
            try
            {
                // OpenSubKey returns null if the key is missing, so the GetValue below throws and
                // the caller's catch handles it.
                reg = reg.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders");
                path = (string)reg.GetValue(@"Common Documents");                
            }
            finally
            {
                // Closes the LocalMachine root if OpenSubKey failed, and the opened subkey
                // otherwise.
                reg.Close();
            }
            return path;            
        }   

        /// <summary>
        /// Bulk insert retry logic
        /// </summary>
        /// <param name="bulkCopy">SqlBulkCopy object</param>
        /// <param name="dataTable">DataTable containing the data to be inserted in the database</param>
        /// <param name="messagesList">List to which activity comments are added. These messages are used to update the database as ImportEntityMessages.</param>
        /// <returns>Boolean indicating write success or failure</returns>
        public bool BulkCopyDataWithRetries(SqlBulkCopy bulkCopy, DataTable dataTable, SqlConnection conn, List<string> messagesList)
        {
            string methodName = "DbHelperInstance.BulkCopyDataWithRetries";
            int secondsBetweenWriteToSvrRetries = 10;

            bool success = false;
            int tryNum = 1;
            // Clears the caller's list, so it only ever holds messages from this call.
            messagesList.Clear();

            // Makes at most 3 attempts, with 10 seconds between them. A closed or broken
            // connection is reopened before each write.
            do
            {
                try
                {
                    //If database connection was lost, re-open before retrying the insert
                    if (conn.State == ConnectionState.Broken || conn.State == ConnectionState.Closed)
                    {
                        conn.Open();
                        if (conn.State == ConnectionState.Open)
                        {
                            messagesList.Add("Info: Successfully re-opened database connection. " + methodName);
                        }
                    }

                    //try to insert the data table
                    bulkCopy.WriteToServer(dataTable);

                    success = true;
                }
                catch (Exception ex)
                {
                    messagesList.Add("Error: Bulk copy write error for try " + tryNum.ToString() + ". " + StringHelpers.GetExceptionMessage(ex) + " Retrying " + dataTable.Rows.Count.ToString() + " rows in " + secondsBetweenWriteToSvrRetries.ToString() + " seconds. " + methodName);

                    // add info comments to determine status of connection
                    messagesList.Add("Info: Database connection status=" + conn.State.ToString() + ". " + methodName);
                    
                    // Best Practice: Wait 10 seconds before trying again.
                    Thread.Sleep(TimeSpan.FromSeconds(10));

                    // go to the next try
                    success = false;
                    tryNum += 1;
                }
            }
            while (!success && tryNum <= 3);

            // Unsuccessful after all retries, add error message
            if (!success)
            {                                           
                messagesList.Add("Error: Bulk insert into database table '" + bulkCopy.DestinationTableName + "' failed for " + dataTable.Rows.Count.ToString() + " rows. " + methodName);
            }

            // The table is cleared only once the write succeeded; on failure the caller keeps the
            // rows.
            if (success)
                dataTable.Clear();
            return success;
        }

        #region DB Size Methods
        public DbSizeInfo GetDbSizeInfo(string dbName)
        {
            return GetDbSizeInfo(this._sqlConnectionString, dbName);
        }

        public DbSizeInfo GetDbSizeInfo(string connectionString, string dbName)
        {
            DbSizeInfo result = new DbSizeInfo();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();

                // Doubles any closing bracket so the name stays inside the [ ] quoting; null is
                // treated as an empty name.
                string quotedDbName = (dbName ?? string.Empty).Replace("]", "]]");
                string sql = string.Format(@"SELECT IsExpress = CASE WHEN charindex('Express Edition',@@version) > 0 THEN 1 ELSE 0 END;
EXEC sp_helpdb [{0}];
USE [{0}];
EXEC sp_spaceused;
", quotedDbName);

                SqlCommand cmd = new SqlCommand(sql, conn);
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // The batch returns result sets in a fixed order: 0 is the Express flag, 1 is
                    // the sp_helpdb summary, 2 is its file list (one row per file), and 3 comes
                    // from sp_spaceused. Sets past 3 are read but ignored, so reordering the SQL
                    // would put values into the wrong fields.
                    int resultSetNumber = 0;
                    do
                    {
                        while (reader.Read())
                        {
                            DbFileInfo file = null;
                            if (resultSetNumber == 2)
                            {
                                file = new DbFileInfo(result);
                                result.Files.Add(file);
                            }

                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                switch (resultSetNumber)
                                {
                                    case 0: // IsExpress
                                        if (reader.GetName(i) == "IsExpress")
                                        {
                                            result.IsExpress = reader.GetInt32(i) == 1;
                                            // The 10 GB limit is set for an Express edition only.
                                            if (result.IsExpress)
                                                result.DbFileSizeLimit = (long)ByteConverter.Convert(10, ByteDimensions.GB, ByteDimensions.B); //express
                                        }
                                        break;
                                    case 1: // db_size
                                        if (reader.GetName(i) == "db_size")
                                        {
                                            result.TotalSize = DataHelpers.ParseDbFileSize(reader.GetString(i));
                                        }
                                        break;
                                    case 2: // files
                                        if (file != null)
                                        {
                                            switch (reader.GetName(i))
                                            {
                                                case "size":
                                                    file.Size = DataHelpers.ParseDbFileSize(reader.GetString(i));
                                                    break;
                                                case "maxsize":
                                                    file.SettingFileSizeLimit = DataHelpers.ParseDbFileSize(reader.GetString(i));
                                                    break;
                                                case "filename":
                                                    file.FilePath = reader.GetString(i);
                                                    break;
                                            }
                                        }
                                        break;
                                    case 3: // unallocated space
                                        if (reader.GetName(i) == "unallocated space")
                                        {
                                            // First() throws if no file path ends in ".mdf", so
                                            // this result set must follow the sp_helpdb file list
                                            // that holds the primary data file.
                                            result.Files.First(p => p.FilePath.EndsWith(".mdf")).UnallocatedSize = DataHelpers.ParseDbFileSize(reader.GetString(i));
                                        }
                                        break;
                                }
                            }
                        }
                        resultSetNumber++;
                    }
                    while (reader.NextResult());
                }
            }
            return result;
        }

        public daltebex.CommonX.Enumerations.DBSizeLevels IsDatabaseFileSizeLimitOverflow(string connectionString, string dbName)
        {
            DbSizeInfo info = GetDbSizeInfo(connectionString, dbName);
            // Checks free space on the .mdf files only, and tests the tighter limit first so that
            // a file under both limits reports UnableToPerformFunction and not Warning.
            if (info.Files.FirstOrDefault(p => p.FilePath.EndsWith(".mdf") && p.AvailableSize < ByteConverter.Convert(8192, ByteDimensions.kB, ByteDimensions.B)) != null)
            {
                return CommonX.Enumerations.DBSizeLevels.UnableToPerformFunction;
            }
            else if (info.Files.FirstOrDefault(p => p.FilePath.EndsWith(".mdf") && p.AvailableSize < ByteConverter.Convert(2, ByteDimensions.GB, ByteDimensions.B)) != null)
            {
                return CommonX.Enumerations.DBSizeLevels.Warning;
            }
            return CommonX.Enumerations.DBSizeLevels.Ok;
        }

        public daltebex.CommonX.Enumerations.DBSizeLevels IsDatabaseFileSizeLimitOverflow(string dbName)
        {
            DbSizeInfo info = GetDbSizeInfo(dbName);
            if (info.Files.FirstOrDefault(p => p.FilePath.EndsWith(".mdf") && p.AvailableSize < ByteConverter.Convert(8192, ByteDimensions.kB, ByteDimensions.B)) != null)
            {
                return CommonX.Enumerations.DBSizeLevels.UnableToPerformFunction;
            }
            else if (info.Files.FirstOrDefault(p => p.FilePath.EndsWith(".mdf") && p.AvailableSize < ByteConverter.Convert(2, ByteDimensions.GB, ByteDimensions.B)) != null)
            {
                return CommonX.Enumerations.DBSizeLevels.Warning;
            }
            return CommonX.Enumerations.DBSizeLevels.Ok;
        }

        public daltebex.CommonX.Enumerations.DBSizeLevels CheckDBDataSpaceLevel(string connectionString, string dbName)
        {
            return GetSizeLevel(GetDBDataSpaceSize(connectionString, dbName));
        }

        public static daltebex.CommonX.Enumerations.DBSizeLevels GetSizeLevel(long size)
        {
            // -1 comes from GetDBDataSpaceSize when volume stats cannot be read; it must be
            // checked before the byte thresholds, which would otherwise treat it as
            // UnableToPerformFunction.
            if (size == -1) { return CommonX.Enumerations.DBSizeLevels.Unknown; }
            // Thresholds: under 8192 KB (8,388,608 bytes, assuming 1024-based units) is
            // UnableToPerformFunction; under 2 GB (2,147,483,648 bytes) is Warning; anything else
            // is Ok.
            if (size < ByteConverter.Convert(8192, ByteDimensions.kB, ByteDimensions.B))
            {
                return CommonX.Enumerations.DBSizeLevels.UnableToPerformFunction;
            }
            if (size < ByteConverter.Convert(2, ByteDimensions.GB, ByteDimensions.B))
            {
                return CommonX.Enumerations.DBSizeLevels.Warning;
            }
            return CommonX.Enumerations.DBSizeLevels.Ok;
        }


        public daltebex.CommonX.Enumerations.DBSizeLevels CheckDBDataSpaceLevel(string dbName)
        {
            return CheckDBDataSpaceLevel(this._sqlConnectionString, dbName);
        }

        public long GetDBDataSpaceSize(string dbName)
        {
            return GetDBDataSpaceSize(this._sqlConnectionString, dbName);
        }

        public long GetDBDataSpaceSize(string connectionString, string dbName)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                // Returns the smallest free-byte count among the volumes holding this database's
                // .mdf files. If no row matches, the result is DBNull and -1 (Unknown) is returned.
                SqlCommand cmd = new SqlCommand(@"SELECT MIN(available_bytes)
FROM sys.master_files AS f
INNER JOIN sys.databases AS d ON d.database_id = f.database_id
CROSS APPLY sys.dm_os_volume_stats(f.database_id, f.file_id)
WHERE d.name = @dbName AND f.physical_name LIKE '%.mdf'", conn);
                cmd.Parameters.AddWithValue("@dbName", (object)dbName ?? string.Empty);

                try
                {
                    object availableBytes = cmd.ExecuteScalar();
                    return availableBytes is DBNull ? -1 : (long)availableBytes;
                }
                catch (SqlException ex)
                {
                    // A failure naming dm_os_volume_stats is mapped to -1 (Unknown); every other
                    // SQL error is rethrown unchanged.
                    if (ex.Message.Contains("dm_os_volume_stats"))
                    {
                        return -1;
                    }
                    else { throw; }
                }
            }
        }
        #endregion        

        public IDataReader SwitchCatalogAndExecuteQuery(string sqlStmt, string newCatalog, string oldCatalog = "wbDB")
        {
            IDataReader returnVal = null;
            CloseDataReader();

            // Change Initial Catalog name in connection string
            string connString;
            // The catalog is switched when the connection string's catalog, in whatever form the
            // string names it, is oldCatalog.
            SqlConnectionStringBuilder connStringBuilder = new SqlConnectionStringBuilder(this._sqlConnectionString);
            if (string.Equals(connStringBuilder.InitialCatalog, oldCatalog, StringComparison.OrdinalIgnoreCase))
            {
                connStringBuilder.InitialCatalog = newCatalog;
                connString = connStringBuilder.ToString();
            }
            else
            {
                connString = this._sqlConnectionString;
            }

            _dbConnection = new SqlConnection(connString);
            _dbCommand = new SqlCommand(sqlStmt, _dbConnection);
            try
            {
                //Assert that the command and connection are valid.
                print.Assert(_dbCommand != null);
                print.Assert(_dbConnection != null);
                _dbCommand.CommandTimeout = 0;

                //Open the connection and execute the command.
                _dbConnection.Open();
                returnVal = _dbCommand.ExecuteReader();
            }
            catch (Exception ex)
            {
                //Make sure that the connection is cleaned up.
                CloseDataReader();
                //Re-throws and exception to allow the developer to handle errors.
                print.Assert(false);
                throw ex;
            }

            return returnVal;
        }

        /// <summary>
        /// Delegate used for error logging.
        /// </summary>
        public delegate void delegateWriteExceptionLog(string errorMsg, Exception ex = null);
    }
}
