/*
 * Declares an internal contract for running commands against a database and getting back a
 * DataSet, an affected-row count, a data reader or a single value. Each result kind has the same
 * six overloads: a prepared command, a command type with its text, or a stored procedure name with
 * values, each with or without a transaction. DataHelper calls members of these shapes on its
 * Database field.
 */
using System.Data;
using System.Data.Common;

namespace Elrevio.LorneZa.Helpers.Data.Interfaces
{
    /// <summary>
    /// With no access modifier, this interface is visible only inside its own assembly.
    /// </summary>
    interface DataBase
    {
        DataSet ExecuteDataSet(DbCommand command);
        DataSet ExecuteDataSet(CommandType commandType, string commandText);
        DataSet ExecuteDataSet(DbCommand command, DbTransaction transaction);
        /// <summary>
        /// DataHelper uses this form when its parameter array is not null, and uses the
        /// CommandType.StoredProcedure form otherwise.
        /// </summary>
        DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues);
        DataSet ExecuteDataSet(DbTransaction transaction, CommandType commandType, string commandText);
        DataSet ExecuteDataSet(DbTransaction transaction, string storedProcedureName, params object[] parameterValues);
        /// <summary>
        /// DataHelper returns this count to its callers unchanged.
        /// </summary>
        int ExecuteNonQuery(DbCommand command);
        int ExecuteNonQuery(CommandType commandType, string commandText);
        int ExecuteNonQuery(DbCommand command, DbTransaction transaction);
        int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues);
        int ExecuteNonQuery(DbTransaction transaction, CommandType commandType, string commandText);
        int ExecuteNonQuery(DbTransaction transaction, string storedProcedureName, params object[] parameterValues);
        IDataReader ExecuteReader(DbCommand command);
        IDataReader ExecuteReader(CommandType commandType, string commandText);
        IDataReader ExecuteReader(DbCommand command, DbTransaction transaction);
        IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues);
        IDataReader ExecuteReader(DbTransaction transaction, CommandType commandType, string commandText);
        IDataReader ExecuteReader(DbTransaction transaction, string storedProcedureName, params object[] parameterValues);
        /// <summary>
        /// The result is an untyped object, so callers must convert it, much as the identity lookup
        /// parses its reader value.
        /// </summary>
        object ExecuteScalar(DbCommand command);
        object ExecuteScalar(CommandType commandType, string commandText);
        object ExecuteScalar(DbCommand command, DbTransaction transaction);
        object ExecuteScalar(string storedProcedureName, params object[] parameterValues);
        object ExecuteScalar(DbTransaction transaction, CommandType commandType, string commandText);
        object ExecuteScalar(DbTransaction transaction, string storedProcedureName, params object[] parameterValues);
    }
}
