// Stands in for Enterprise Library Data's Database: runs stored procedures and commands through an ADO.NET provider factory.
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public abstract class Database
    {
        private readonly string connectionString;
        private readonly DbProviderFactory dbProviderFactory;

        protected Database(string connectionString, DbProviderFactory dbProviderFactory)
        {
            dbProviderFactory.CreateConnectionStringBuilder().ConnectionString = connectionString;
            this.connectionString = connectionString;
            this.dbProviderFactory = dbProviderFactory;
        }

        public DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
        {
            return Execute(CreateCommand(storedProcedureName, parameterValues), Fill);
        }

        public DataSet ExecuteDataSet(CommandType commandType, string commandText)
        {
            return Execute(CreateCommand(commandType, commandText), Fill);
        }

        public int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
        {
            return Execute(CreateCommand(storedProcedureName, parameterValues), command => command.ExecuteNonQuery());
        }

        public int ExecuteNonQuery(CommandType commandType, string commandText)
        {
            return Execute(CreateCommand(commandType, commandText), command => command.ExecuteNonQuery());
        }

        public IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues)
        {
            return Read(CreateCommand(storedProcedureName, parameterValues));
        }

        public IDataReader ExecuteReader(CommandType commandType, string commandText)
        {
            return Read(CreateCommand(commandType, commandText));
        }

        /// <summary>
        /// Enterprise Library declares this abstract. Here a subclass that does not override it,
        /// such as GenericDatabase, throws on every call through the stored-procedure overloads.
        /// This happens because CreateCommand always runs discovery, even when no values are given.
        /// </summary>
        protected virtual void DeriveParameters(DbCommand discoveryCommand)
        {
            throw new NotSupportedException("Parameter discovery is not supported by " + GetType().Name + ".");
        }

        private DbCommand CreateCommand(CommandType commandType, string commandText)
        {
            DbConnection connection = dbProviderFactory.CreateConnection();
            connection.ConnectionString = connectionString;
            connection.Open();
            DbCommand command = connection.CreateCommand();
            command.CommandType = commandType;
            command.CommandText = commandText;
            return command;
        }

        private DbCommand CreateCommand(string storedProcedureName, object[] parameterValues)
        {
            DbCommand command = CreateCommand(CommandType.StoredProcedure, storedProcedureName);
            try
            {
                // Parameters are discovered again on each call here, while Enterprise Library
                // caches them per procedure and connection string.
                DeriveParameters(command);
                DbParameter[] inputs = command.Parameters.Cast<DbParameter>()
                    .Where(p => p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput).ToArray();
                if (inputs.Length != parameterValues.Length)
                {
                    throw new InvalidOperationException("The procedure " + storedProcedureName + " takes " + inputs.Length + " parameters, " + parameterValues.Length + " values were given.");
                }
                for (int i = 0; i < inputs.Length; i++)
                {
                    inputs[i].Value = parameterValues[i] ?? DBNull.Value;
                }
                return command;
            }
            catch
            {
                command.Connection.Close();
                throw;
            }
        }

        private static T Execute<T>(DbCommand command, Func<DbCommand, T> run)
        {
            using (DbConnection connection = command.Connection)
            using (command)
            {
                return run(command);
            }
        }

        private DataSet Fill(DbCommand command)
        {
            DbDataAdapter adapter = dbProviderFactory.CreateDataAdapter();
            adapter.SelectCommand = command;
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet);
            return dataSet;
        }

        private static IDataReader Read(DbCommand command)
        {
            try
            {
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                command.Connection.Close();
                throw;
            }
        }
    }
}
