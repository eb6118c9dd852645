using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Elrevio.LorneZa.Helpers.Data
{
    //REGION: DataHelper.
    #region DataHelper.
    /// <summary>
    /// This class defines a Data helper that can be used to remove our custom handler code from the clients code.
    /// </summary>
    public class DataHelper
    {
        #region Fields.
        private const string C_PECTRACNNMANAGER = @"PECTRACNNManager.Engine";
        [ThreadStatic]
        private static Database m_xHelper;
        #endregion

        #region Methods.
        /// <summary>
        /// This function return the connection string for the default DigitalGate service.
        /// </summary>
        /// <returns>The connection string.</returns>
        public static string GetConnectionString()
        {
            // The no-argument overloads below all resolve their connection through this one, so
            // they always use the DigitalGate entry.
            return GetConnectionString(EService.DigitalGate);
        }
        /// <summary>
        /// This function return the connection string for the service specified.
        /// </summary>
        /// <param name="eService">The EService to request the connection.</param>
        /// <returns>The connection string.</returns>
        public static string GetConnectionString(EService eService)
        {
            // The enum member name, not its number, is the key sent to the manager. DigitalGate is
            // sent as "DigitalGate", not "5", so renaming a member changes which connection is
            // requested.
            return GetConnectionString(eService.ToString());
        }
        /// <summary>
        /// This function return the connection string for the service specified.
        /// </summary>
        /// <param name="pszService">The string service to request the connection.</param>
        /// <returns>The connection string.</returns>
        public static string GetConnectionString(string pszService)
        {
            // Kept outside the try so the finally block is the only cleanup path for the
            // late-bound manager object.
            string szMiddleware = "";
            object xObj;

            // The connection manager is reached only through COM late binding by ProgID. If that
            // ProgID is not registered, CreateObject throws before any query runs.
            try
            {
                //Cargamos la referencia a la power engine.
                xObj = Microsoft.VisualBasic.Interaction.CreateObject(C_PECTRACNNMANAGER);
                // GetCnnString is invoked by name at run time, so a renamed or re-signatured
                // manager method fails here with a reflection exception, not at compile time. A
                // null result throws on ToString.
                szMiddleware = xObj.GetType().InvokeMember("GetCnnString", System.Reflection.BindingFlags.InvokeMethod, null, xObj, new object[] { pszService }).ToString();

                //Removemos el "SERVER=" que viene desde el manager.
                return szMiddleware.Remove(0, szMiddleware.IndexOf(";") + 1);
            }
            catch
            {
                // Rethrows with the original stack trace. Callers see the manager's or the
                // reflection layer's own exception.
                throw;
            }
            finally
            {
                // Drops the reference to the COM instance before the forced collection so the
                // collector can release it.
                xObj = null;
                GC.Collect();
            }

        }
        /// <summary>
        /// This function execute a stored procedure and return the resulting dataset.
        /// </summary>
        /// <param name="szStoredProcedure">The stored procedure name.</param>
        /// <returns>A DataSet containing the results.</returns>
        public static DataSet SPExecuteDataSet(string szStoredProcedure)
        {
            // Passes null explicitly so the parameterless stored-procedure path is taken. This
            // differs from calling the params overload with no values, which passes an empty
            // array.
            return SPExecuteDataSet(GetConnectionString(), szStoredProcedure, null);
        }
        /// <summary>
        /// This function execute a stored procedure and return the resulting dataset.
        /// </summary>
        /// <param name="szStoredProcedure">The stored procedure name.</param>
        /// <param name="spParameters">Array of parameters to be assigned to the stored procedure.</param>
        /// <returns>A DataSet containing the results.</returns>
        public static DataSet SPExecuteDataSet(string szStoredProcedure, params object[] spParameters)
        {
            // With no extra arguments, spParameters is an empty array, not null, so the
            // parameter-discovery path in the final overload is used.
            return SPExecuteDataSet(GetConnectionString(), szStoredProcedure, spParameters);
        }
        /// <summary>
        /// This function execute a stored procedure and return the resulting dataset.
        /// </summary>
        /// <param name="eService">The service to request the connection.</param>
        /// <param name="szStoredProcedure">The stored procedure name.</param>
        /// <returns>A DataSet containing the results.</returns>
        public static DataSet SPExecuteDataSet(EService eService, string szStoredProcedure)
        {
            // Same null-versus-empty rule as the DigitalGate overloads, but the connection is
            // looked up for the given service.
            return SPExecuteDataSet(GetConnectionString(eService), szStoredProcedure, null);
        }
        /// <summary>
        /// This function execute a stored procedure and return the resulting dataset.
        /// </summary>
        /// <param name="eService">The service to request the connection.</param>
        /// <param name="szStoredProcedure">The stored procedure name.</param>
        /// <param name="spParameters">Array of parameters to be assigned to the stored procedure.</param>
        /// <returns>A DataSet containing the results.</returns>
        public static DataSet SPExecuteDataSet(EService eService, string szStoredProcedure, params object[] spParameters)
        {
            return SPExecuteDataSet(GetConnectionString(eService), szStoredProcedure, spParameters);
        }
        /// <summary>
        /// This function execute a stored procedure and return the resulting dataset.
        /// </summary>
        /// <param name="szCnnString">The active connection string to use to execute the stored procedure.</param>
        /// <param name="szStoredProcedure">The stored procedure name.</param>
        /// <returns>A DataSet containing the results.</returns>
        public static DataSet SPExecuteDataSet(string szCnnString, string szStoredProcedure)
        {
            // Takes a ready-made connection string, with no manager lookup and no "SERVER="
            // stripping.
            return SPExecuteDataSet(szCnnString, szStoredProcedure, null);
        }
        /// <summary>
        /// This function execute a stored procedure and return the resulting dataset.
        /// </summary>
        /// <param name="szCnnString">The active connection string to use to execute the stored procedure.</param>
        /// <param name="szStoredProcedure">The stored procedure name.</param>
        /// <param name="spParameters">Array of parameters to be assigned to the stored procedure.</param>
        /// <returns>A DataSet containing the results.</returns>
        public static DataSet SPExecuteDataSet(string szCnnString, string szStoredProcedure, params object[] spParameters)
        {
            // Every executing overload funnels into this body. The provider choice here decides
            // SqlClient versus OLE DB for all of them.
            try
            {
                //Creamos la instancia del database.
                if (szCnnString.ToLower().IndexOf("provider") > -1)
                {
                    // Any connection string that contains "provider", matched without regard to
                    // case and anywhere in the text, goes through the OLE DB factory. A value or
                    // name that merely contains that word also switches providers.
                    m_xHelper = new GenericDatabase(szCnnString, System.Data.OleDb.OleDbFactory.Instance);

                }
                else
                {
                    // Strings without "provider" are treated as SqlClient connection strings. An
                    // OLE DB-only keyword here makes the SqlDatabase constructor throw.
                    m_xHelper = new SqlDatabase(szCnnString);
                }

                // A non-null array, even an empty one, goes to the overload that fills parameters
                // from the values in order. The count must match the procedure's parameters, or
                // the library throws.
                if (spParameters != null)
                {
                    // Values bind by position, not by name, so their order must follow the
                    // procedure's parameter order.
                    return m_xHelper.ExecuteDataSet(szStoredProcedure, spParameters);
                }
                else
                {
                    // Runs the procedure with no parameters at all, so any required parameter
                    // makes the call fail on the server.
                    return m_xHelper.ExecuteDataSet(CommandType.StoredProcedure, szStoredProcedure);
                }
            }
            catch
            {
                // The exception goes to the caller unchanged. The finally block still clears the
                // shared field.
                throw;
            }
            finally
            {
                // The field is per thread and shared by every method of this class. It is cleared on
                // both success and failure so no Database instance outlives the call.
                m_xHelper = null;
                GC.Collect();
            }
        }
        /// <summary>
        /// This function execute a stored procedure and return the resulting data reader.
        /// </summary>
        /// <param name="szStoredProcedure">The stored procedure name.</param>
        /// <returns>A Data reader containing the results.</returns>
        public static IDataReader SPExecuteDataReader(string szStoredProcedure)
        {
            return SPExecuteDataReader(GetConnectionString(), szStoredProcedure, null);
        }
        /// <summary>
        /// This function execute a stored procedure and return the resulting data reader.
        /// </summary>
        /// <param name="szStoredProcedure">The stored procedure name.</param>
        /// <param name="spParameters">Array of parameters to be assigned to the stored procedure.</param>
        /// <returns>A Data reader containing the results.</returns>
        public static IDataReader SPExecuteDataReader(string szStoredProcedure, params object[] spParameters)
        {
            return SPExecuteDataReader(GetConnectionString(), szStoredProcedure, spParameters);
        }
        /// <summary>
        /// This function execute a stored procedure and return the resulting data reader.
        /// </summary>
        /// <param name="eService">The service to request the connection.</param>
        /// <param name="szStoredProcedure">The stored procedure name.</param>
        /// <returns>A Data reader containing the results.</returns>
        public static IDataReader SPExecuteDataReader(EService eService, string szStoredProcedure)
        {
            return SPExecuteDataReader(GetConnectionString(eService), szStoredProcedure, null);
        }
        /// <summary>
        /// This function execute a stored procedure and return the resulting data reader.
        /// </summary>
        /// <param name="eService">The service to request the connection.</param>
        /// <param name="szStoredProcedure">The stored procedure name.</param>
        /// <param name="spParameters">Array of parameters to be assigned to the stored procedure.</param>
        /// <returns>A Data reader containing the results.</returns>
        public static IDataReader SPExecuteDataReader(EService eService, string szStoredProcedure, params object[] spParameters)
        {
            return SPExecuteDataReader(GetConnectionString(eService), szStoredProcedure, spParameters);
        }
        /// <summary>
        /// This function execute a stored procedure and return the resulting data reader.
        /// </summary>
        /// <param name="szCnnString">The active connection string to use to execute the stored procedure.</param>
        /// <param name="szStoredProcedure">The stored procedure name.</param>
        /// <returns>A Data reader containing the results.</returns>
        public static IDataReader SPExecuteDataReader(string szCnnString, string szStoredProcedure)
        {
            return SPExecuteDataReader(szCnnString, szStoredProcedure, null);
        }
        /// <summary>
        /// This function execute a stored procedure and return the resulting data reader.
        /// </summary>
        /// <param name="szCnnString">The active connection string to use to execute the stored procedure.</param>
        /// <param name="szStoredProcedure">The stored procedure name.</param>
        /// <param name="spParameters">Array of parameters to be assigned to the stored procedure.</param>
        /// <returns>A Data reader containing the results.</returns>
        public static IDataReader SPExecuteDataReader(string szCnnString, string szStoredProcedure, params object[] spParameters)
        {
            // Same provider selection and parameter rules as SPExecuteDataSet. The difference is
            // that the result stays open after return.
            try
            {
                //Creamos la instancia del database.
                if (szCnnString.ToLower().IndexOf("provider") > -1)
                {
                    m_xHelper = new GenericDatabase(szCnnString, System.Data.OleDb.OleDbFactory.Instance);

                }
                else
                {
                    m_xHelper = new SqlDatabase(szCnnString);
                }

                if (spParameters != null)
                {
                    // The returned reader is still attached to an open connection. The caller must
                    // close or dispose it to release that connection.
                    return m_xHelper.ExecuteReader(szStoredProcedure, spParameters);
                }
                else
                {
                    // Parameterless stored-procedure call. Required parameters make it fail.
                    return m_xHelper.ExecuteReader(CommandType.StoredProcedure, szStoredProcedure);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Clearing the field does not close the returned reader, because the reader holds
                // its own connection.
                m_xHelper = null;
                GC.Collect();
            }
        }
        /// <summary>
        /// This function execute a stored procedure with no return value.
        /// </summary>
        /// <param name="szStoredProcedure">The stored procedure name.</param>
        /// <returns>The number of rows affected.</returns>
        public static int SPExecuteNonQuery(string szStoredProcedure)
        {
            return SPExecuteNonQuery(GetConnectionString(), szStoredProcedure, null);
        }
        /// <summary>
        /// This function execute a stored procedure with no return value.
        /// </summary>
        /// <param name="szStoredProcedure">The stored procedure name.</param>
        /// <param name="spParameters">Array of parameters to be assigned to the stored procedure.</param>
        /// <returns>The number of rows affected.</returns>
        public static int SPExecuteNonQuery(string szStoredProcedure, params object[] spParameters)
        {
            return SPExecuteNonQuery(GetConnectionString(), szStoredProcedure, spParameters);
        }
        /// <summary>
        /// This function execute a stored procedure with no return value.
        /// </summary>
        /// <param name="eService">The service to request the connection.</param>
        /// <param name="szStoredProcedure">The stored procedure name.</param>
        /// <returns>The number of rows affected.</returns>
        public static int SPExecuteNonQuery(EService eService, string szStoredProcedure)
        {
            return SPExecuteNonQuery(GetConnectionString(eService), szStoredProcedure, null);
        }
        /// <summary>
        /// This function execute a stored procedure with no return value.
        /// </summary>
        /// <param name="eService">The service to request the connection.</param>
        /// <param name="szStoredProcedure">The stored procedure name.</param>
        /// <param name="spParameters">Array of parameters to be assigned to the stored procedure.</param>
        /// <returns>The number of rows affected.</returns>
        public static int SPExecuteNonQuery(EService eService, string szStoredProcedure, params object[] spParameters)
        {
            return SPExecuteNonQuery(GetConnectionString(eService), szStoredProcedure, spParameters);
        }
        /// <summary>
        /// This function execute a stored procedure with no return value.
        /// </summary>
        /// <param name="szCnnString">The active connection string to use to execute the stored procedure.</param>
        /// <param name="szStoredProcedure">The stored procedure name.</param>
        /// <returns>The number of rows affected.</returns>
        public static int SPExecuteNonQuery(string szCnnString, string szStoredProcedure)
        {
            return SPExecuteNonQuery(szCnnString, szStoredProcedure, null);
        }
        /// <summary>
        /// This function execute a stored procedure with no return value.
        /// </summary>
        /// <param name="szCnnString">The active connection string to use to execute the stored procedure.</param>
        /// <param name="szStoredProcedure">The stored procedure name.</param>
        /// <param name="spParameters">Array of parameters to be assigned to the stored procedure.</param>
        /// <returns>The number of rows affected.</returns>
        public static int SPExecuteNonQuery(string szCnnString, string szStoredProcedure, params object[] spParameters)
        {
            // Same provider selection and null-versus-empty parameter rules as the other
            // stored-procedure bodies.
            try
            {
                //Creamos la instancia del database.
                if (szCnnString.ToLower().IndexOf("provider") > -1)
                {
                    m_xHelper = new GenericDatabase(szCnnString, System.Data.OleDb.OleDbFactory.Instance);

                }
                else
                {
                    m_xHelper = new SqlDatabase(szCnnString);
                }

                if (spParameters != null)
                {
                    // Returns the provider's affected-row count. Procedures that suppress row
                    // counts, or run only statements that affect no rows, can report -1.
                    return m_xHelper.ExecuteNonQuery(szStoredProcedure, spParameters);
                }
                else
                {

                    // Parameterless stored-procedure call. The count follows the same rules as
                    // above.
                    return m_xHelper.ExecuteNonQuery(CommandType.StoredProcedure, szStoredProcedure);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                m_xHelper = null;
                GC.Collect();
            }
        }
        /// <summary>
        /// This function execute a SQL query and return the resulting dataset.
        /// </summary>
        /// <param name="szSqlQuery">The SQL query to execute.</param>
        /// <returns>A DataSet containing the results.</returns>
        public static DataSet QRYExecuteDataSet(string szSqlQuery)
        {
            return QRYExecuteDataSet(GetConnectionString(), szSqlQuery);
        }
        /// <summary>
        /// This function execute a SQL query and return the resulting dataset.
        /// </summary>
        /// <param name="eService">The service to request the connection.</param>
        /// <param name="szSqlQuery">The SQL query to execute.</param>
        /// <returns>A DataSet containing the results.</returns>
        public static DataSet QRYExecuteDataSet(EService eService, string szSqlQuery)
        {
            return QRYExecuteDataSet(GetConnectionString(eService), szSqlQuery);
        }
        /// <summary>
        /// This function execute a SQL query and return the resulting dataset.
        /// </summary>
        /// <param name="szCnnString">The active connection string to use to execute the query.</param>
        /// <param name="szSqlQuery">The SQL query to execute.</param>
        /// <returns>A DataSet containing the results.</returns>
        public static DataSet QRYExecuteDataSet(string szCnnString, string szSqlQuery)
        {
            // Runs free text with CommandType.Text and no parameter array. Any value built into
            // szSqlQuery reaches the server exactly as written.
            try
            {
                //Creamos la instancia del database.
                if (szCnnString.ToLower().IndexOf("provider") > -1)
                {
                    m_xHelper = new GenericDatabase(szCnnString, System.Data.OleDb.OleDbFactory.Instance);

                }
                else
                {
                    m_xHelper = new SqlDatabase(szCnnString);
                }

                // Every result set the batch produces becomes its own table in the returned
                // DataSet.
                return m_xHelper.ExecuteDataSet(CommandType.Text, szSqlQuery);
            }
            catch
            {
                throw;
            }
            finally
            {
                m_xHelper = null;
                GC.Collect();
            }
        }
        /// <summary>
        /// This function execute a SQL query and return the resulting data reader.
        /// </summary>
        /// <param name="szSqlQuery">The SQL query to execute.</param>
        /// <returns>A Data reader containing the results.</returns>
        public static IDataReader QRYExecuteDataReader(string szSqlQuery)
        {
            return QRYExecuteDataReader(GetConnectionString(), szSqlQuery);
        }
        /// <summary>
        /// This function execute a SQL query and return the resulting data reader.
        /// </summary>
        /// <param name="eService">The service to request the connection.</param>
        /// <param name="szSqlQuery">The SQL query to execute.</param>
        /// <returns>A Data reader containing the results.</returns>
        public static IDataReader QRYExecuteDataReader(EService eService, string szSqlQuery)
        {
            return QRYExecuteDataReader(GetConnectionString(eService), szSqlQuery);
        }
        /// <summary>
        /// This function execute a SQL query and return the resulting data reader.
        /// </summary>
        /// <param name="szCnnString">The active connection string to use to execute the query.</param>
        /// <param name="szSqlQuery">The SQL query to execute.</param>
        /// <returns>A Data reader containing the results.</returns>
        public static IDataReader QRYExecuteDataReader(string szCnnString, string szSqlQuery)
        {
            // Text-command counterpart of SPExecuteDataReader. The same rule holds: the caller
            // owns the returned open reader.
            try
            {
                //Creamos la instancia del database.
                if (szCnnString.ToLower().IndexOf("provider") > -1)
                {
                    m_xHelper = new GenericDatabase(szCnnString, System.Data.OleDb.OleDbFactory.Instance);

                }
                else
                {
                    m_xHelper = new SqlDatabase(szCnnString);
                }

                // The connection stays open until the caller closes the reader.
                return m_xHelper.ExecuteReader(CommandType.Text, szSqlQuery);
            }
            catch
            {
                throw;
            }
            finally
            {
                m_xHelper = null;
                GC.Collect();
            }
        }
        /// <summary>
        /// This function execute a SQL query with no return value.
        /// </summary>
        /// <param name="szSqlQuery">The SQL query to execute.</param>
        /// <returns>The number of rows affected.</returns>
        public static int QRYExecuteNonQuery(string szSqlQuery)
        {
            return QRYExecuteNonQuery(GetConnectionString(), szSqlQuery);
        }
        /// <summary>
        /// This function execute a SQL query with no return value.
        /// </summary>
        /// <param name="eService">The service to request the connection.</param>
        /// <param name="szSqlQuery">The SQL query to execute.</param>
        /// <returns>The number of rows affected.</returns>
        public static int QRYExecuteNonQuery(EService eService, string szSqlQuery)
        {
            return QRYExecuteNonQuery(GetConnectionString(eService), szSqlQuery);
        }
        /// <summary>
        /// This function execute a SQL query with no return value.
        /// </summary>
        /// <param name="szCnnString">The active connection string to use to execute the query.</param>
        /// <param name="szSqlQuery">The SQL query to execute.</param>
        /// <returns>The number of rows affected.</returns>
        public static int QRYExecuteNonQuery(string szCnnString, string szSqlQuery)
        {
            // Text-command counterpart of SPExecuteNonQuery.
            try
            {
                //Creamos la instancia del database.
                if (szCnnString.ToLower().IndexOf("provider") > -1)
                {
                    m_xHelper = new GenericDatabase(szCnnString, System.Data.OleDb.OleDbFactory.Instance);

                }
                else
                {
                    m_xHelper = new SqlDatabase(szCnnString);
                }

                // For a batch, the count is whatever the provider aggregates across its
                // statements.
                return m_xHelper.ExecuteNonQuery(CommandType.Text, szSqlQuery);
            }
            catch
            {
                throw;
            }
            finally
            {
                m_xHelper = null;
                GC.Collect();
            }
        }
        /// <summary>
        /// This function execute a SQL query to get the next identity in a table.
        /// </summary>
        /// <param name="tableName">The table name.</param>
        /// <returns>The next int identity value.</returns>
        public static int GetNextNewIdentity(string tableName)
        {
            return GetNextNewIdentity(GetConnectionString(), tableName);
        }
        /// <summary>
        /// This function execute a SQL query to get the next identity in a table.
        /// </summary>
        /// <param name="eService">The service to request the connection.</param>
        /// <param name="tableName">The table name.</param>
        /// <returns>The next int identity value.</returns>
        public static int GetNextNewIdentity(EService eService, string tableName)
        {
            return GetNextNewIdentity(GetConnectionString(eService), tableName);
        }
        /// <summary>
        /// This function execute a SQL query to get the next identity in a table.
        /// </summary>
        /// <param name="szCnnString">The active connection string to use to execute the query.</param>
        /// <param name="tableName">The table name.</param>
        /// <returns>The next int identity value.</returns>
        public static int GetNextNewIdentity(string szCnnString, string tableName)
        {
            // Single quotes are doubled so the name stays inside the string literal. For example,
            // O'Brien becomes 'O''Brien'. A null name becomes an empty literal. If IDENT_CURRENT
            // reports 41, the query returns 42.
            string szQuery = "SELECT IDENT_CURRENT('" + (tableName ?? "").Replace("'", "''") + "') + 1";
            IDataReader idReader = null;

            try
            {
                // Goes through the text-reader path, so the provider choice follows the same
                // "provider" test. IDENT_CURRENT exists only on SQL Server.
                idReader = QRYExecuteDataReader(szCnnString, szQuery);
                // At most one row is read. The first row returns from inside the loop.
                while ((idReader.Read()))
                {
                    // IDENT_CURRENT gives NULL for an unknown table or no permission, and NULL + 1
                    // is NULL. That reaches int.Parse as an empty string and throws
                    // FormatException.
                    return int.Parse(idReader[0].ToString());
                }
                // Reached only if the query yields no row at all. The result then defaults to 1,
                // the usual first identity value.
                return 1;
            }
            catch
            {
                throw;
            }
            finally
            {
                // The reader is null if the query itself threw, so it is checked before closing.
                // Closing it here releases the connection the reader held.
                if (idReader != null)
                {
                    idReader.Close();
                }
                idReader = null;
                szQuery = null;
                GC.Collect();
            }
        }
        #endregion
    }
    #endregion
    /// <summary>
    /// This enumerator contains all the Production services modules.
    /// </summary>
    public enum EService
    {
        /// <summary>
        /// The member names are sent as text keys to the connection manager, so renaming one
        /// changes the lookup. The numbers are fixed explicitly so stored or persisted values keep
        /// their meaning.
        /// </summary>
        Analyze = 0,
        BAM = 1,
        BusinessProcess = 2,
        ConnectorsManager = 3,
        DeepView = 4,
        /// <summary>
        /// Used as the default service by every overload that takes no EService.
        /// </summary>
        DigitalGate = 5,
        EventDispatcher = 6,
        History = 7,
        Jobs = 8,
        Notification = 9,
        RobotScript = 10,
        Scheduler = 11,
        Sensors = 12
    }
}
