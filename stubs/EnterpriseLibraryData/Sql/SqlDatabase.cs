// Stands in for Enterprise Library Data's SqlDatabase: SQL Server can't be had here, so it runs on PostgreSQL through Npgsql.
using System.Data.Common;
using Npgsql;

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
    public class SqlDatabase : Database
    {
        public SqlDatabase(string connectionString)
            : base(connectionString, NpgsqlFactory.Instance)
        {
        }

        protected override void DeriveParameters(DbCommand discoveryCommand)
        {
            NpgsqlCommandBuilder.DeriveParameters((NpgsqlCommand)discoveryCommand);
        }
    }
}
