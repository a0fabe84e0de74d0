// Stand-in for Dial.Data.OleDatabases, the maker's helpers over an Access database through OLE DB, which
// can't be had here. It works over a SQLite file through Mono.Data.Sqlite instead, and runs the Access
// dialect that SearchTableManager writes: [Name:] parameters bound by name whatever their case, bracketed
// names, "Delete * FROM", the type MEMO, index names per table, and Long results as Int32.
// A closed connection is opened by the first command run through it.
// SQLite has no password: the password is taken and left unused.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Dial.Data.OleDatabases
{
    /// <summary>
    /// A named parameter; SQLite types the value by itself, so the OleDbType is taken and left unused.
    /// </summary>
    public class OleDatabaseCommandParameter
    {
        public OleDatabaseCommandParameter(string name, OleDbType type, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public object Value { get; set; }
    }

    public class OleDatabaseCommandParameterCollection<T> : List<T> where T : OleDatabaseCommandParameter
    {
        public T this[string name]
        {
            get { return Find(parameter => string.Equals(parameter.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }
    }

    /// <summary>
    /// The open SQLite connection behind an OleDatabaseConnection.
    /// </summary>
    public class OleDatabaseReference
    {
        internal OleDatabaseReference(SqliteConnection connection)
        {
            Connection = connection;
        }

        internal SqliteConnection Connection { get; private set; }

        /// <summary>
        /// Lists the tables (TABLE_NAME, TABLE_TYPE) that fit the restrictions {catalog, schema, name, type};
        /// only the schema OleDbSchemaGuid.Tables is answered, from SQLite's own catalogue.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            if (schema != OleDbSchemaGuid.Tables)
            {
                throw new NotSupportedException(schema.ToString());
            }
            object name = ((restrictions != null) && (restrictions.Length > 2)) ? restrictions[2] : null;
            var parameters = new OleDatabaseCommandParameterCollection<OleDatabaseCommandParameter>();
            parameters.Add(new OleDatabaseCommandParameter("Name:", OleDbType.VarWChar, name ?? DBNull.Value));
            using (SqliteCommand command = Sql.CreateCommand(Connection, null,
                "SELECT name AS TABLE_NAME, 'TABLE' AS TABLE_TYPE FROM sqlite_master WHERE type = 'table' AND ([Name:] IS NULL OR name = [Name:])", parameters))
            {
                return Sql.ReadTable(command);
            }
        }
    }

    public class OleDatabaseConnection
    {
        private readonly SqliteConnection _connection;

        public OleDatabaseConnection(string path, string password)
        {
            _connection = new SqliteConnection(Sql.ConnectionString(path));
            Reference = new OleDatabaseReference(_connection);
        }

        public OleDatabaseReference Reference { get; private set; }

        public ConnectionState State
        {
            get { return _connection.State; }
        }

        public void Open()
        {
            _connection.Open();
        }

        public void Close()
        {
            _connection.Close();
        }
    }

    public class OleDatabaseCommand : IDisposable
    {
        private readonly SqliteCommand _command;

        public OleDatabaseCommand(OleDatabaseReference reference, string sql)
        {
            _command = Sql.CreateCommand(reference.Connection, null, sql, null);
        }

        /// <summary>
        /// Runs the command and returns its result as a table.
        /// </summary>
        public object Execute()
        {
            return Sql.ReadTable(_command);
        }

        public void Dispose()
        {
            _command.Dispose();
        }
    }

    public class OleDatabaseAccess
    {
        private readonly SqliteConnection _connection;
        private SqliteTransaction _transaction;

        public OleDatabaseAccess(string path, string password)
        {
            _connection = new SqliteConnection(Sql.ConnectionString(path));
        }

        public ConnectionState State
        {
            get { return _connection.State; }
        }

        public void OpenDBConnection()
        {
            if (_connection.State != ConnectionState.Open)
            {
                _connection.Open();
            }
        }

        public void CloseDBConnection()
        {
            RollBackTransaction();
            _connection.Close();
        }

        public void BeginTransaction()
        {
            _transaction = _connection.BeginTransaction();
        }

        public void EndTransaction()
        {
            _transaction.Commit();
            _transaction = null;
        }

        public void RollBackTransaction()
        {
            if (_transaction != null)
            {
                _transaction.Rollback();
                _transaction = null;
            }
        }

        /// <returns>The number of rows affected.</returns>
        public int ExecuteDBNonQuery(string sql, OleDatabaseCommandParameterCollection<OleDatabaseCommandParameter> parameters, bool inTransaction)
        {
            OpenDBConnection();
            using (SqliteCommand command = Sql.CreateCommand(_connection, inTransaction ? _transaction : null, sql, parameters))
            {
                return command.ExecuteNonQuery();
            }
        }

        public DataTable ExecuteDBQuery(string sql, OleDatabaseCommandParameterCollection<OleDatabaseCommandParameter> parameters, bool inTransaction)
        {
            OpenDBConnection();
            using (SqliteCommand command = Sql.CreateCommand(_connection, inTransaction ? _transaction : null, sql, parameters))
            {
                return Sql.ReadTable(command);
            }
        }

        public object ExecuteScalarDBQuery(string sql, OleDatabaseCommandParameterCollection<OleDatabaseCommandParameter> parameters, bool inTransaction)
        {
            OpenDBConnection();
            using (SqliteCommand command = Sql.CreateCommand(_connection, inTransaction ? _transaction : null, sql, parameters))
            {
                return Sql.ToAccessValue(command.ExecuteScalar());
            }
        }
    }

    /// <summary>
    /// Turns the Access dialect into SQLite's and reads results the way Access hands them.
    /// </summary>
    internal static class Sql
    {
        private static readonly Regex DeleteAll = new Regex(@"\bDELETE\s+\*\s+FROM\b", RegexOptions.IgnoreCase);
        private static readonly Regex CreateIndex = new Regex(@"\bCREATE\s+INDEX\s+(\w+)\s+ON\s+(\w+)", RegexOptions.IgnoreCase);
        private static readonly Regex Memo = new Regex(@"\bMEMO\b", RegexOptions.IgnoreCase);
        private static readonly Regex Bracketed = new Regex(@"\[([^\[\]]+)\]");

        internal static string ConnectionString(string path)
        {
            return string.Format("Data Source={0}", path);
        }

        internal static SqliteCommand CreateCommand(SqliteConnection connection, SqliteTransaction transaction, string sql,
            OleDatabaseCommandParameterCollection<OleDatabaseCommandParameter> parameters)
        {
            SqliteCommand command = connection.CreateCommand();
            command.Transaction = transaction;
            sql = DeleteAll.Replace(sql, "DELETE FROM");
            sql = CreateIndex.Replace(sql, "CREATE INDEX $2_$1 ON $2");
            sql = Memo.Replace(sql, "TEXT");
            command.CommandText = Bracketed.Replace(sql, match =>
            {
                OleDatabaseCommandParameter parameter = (parameters == null) ? null : parameters[match.Groups[1].Value];
                if (parameter == null)
                {
                    return match.Value;
                }
                string name = "@p" + parameters.IndexOf(parameter);
                if (!command.Parameters.Contains(name))
                {
                    command.Parameters.Add(new SqliteParameter(name, parameter.Value ?? DBNull.Value));
                }
                return name;
            });
            return command;
        }

        internal static DataTable ReadTable(SqliteCommand command)
        {
            DataTable table = new DataTable();
            List<object[]> rows = new List<object[]>();
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                }
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    rows.Add(values);
                }
            }
            foreach (DataColumn column in table.Columns)
            {
                if ((column.DataType == typeof(long)) && rows.TrueForAll(values => !(ToAccessValue(values[column.Ordinal]) is long)))
                {
                    column.DataType = typeof(int);
                    rows.ForEach(values => values[column.Ordinal] = ToAccessValue(values[column.Ordinal]));
                }
            }
            rows.ForEach(values => table.Rows.Add(values));
            return table;
        }

        /// <summary>
        /// Access hands its Long numbers as Int32: a SQLite integer that fits one becomes one.
        /// </summary>
        internal static object ToAccessValue(object value)
        {
            if ((value is long) && ((long)value >= int.MinValue) && ((long)value <= int.MaxValue))
            {
                return (int)(long)value;
            }
            return value;
        }
    }
}
