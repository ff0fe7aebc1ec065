using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using MySqlConnector;
using Paie.Core.paie;
using Paie.Outils;

namespace Paie.databases
{
    /// <summary>
    /// Runs the program's SQL on the engine chosen by CoreConstantes.db_type (1 SQL Server, 3 MySQL
    /// or MariaDB), on the connection string "Paie" of the application's configuration. Every
    /// statement commits on its own.
    /// </summary>
    public class DB
    {
        private static DbProviderFactory factory()
        {
            switch (CoreConstantes.db_type)
            {
                case CoreConstantes.db_type_SqlServer: return SqlClientFactory.Instance;
                case CoreConstantes.db_type_MySQL: return MySqlConnectorFactory.Instance;
                default: throw new NotSupportedException("db_type " + CoreConstantes.db_type);
            }
        }

        private static DbConnection open()
        {
            DbConnection connection = factory().CreateConnection();
            connection.ConnectionString = ConfigurationManager.ConnectionStrings["Paie"].ConnectionString;
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Binds every parameter by its name, with '@' put before a name that lacks it; the
        /// dictionary keys are only an order.
        /// </summary>
        private static DbCommand command(DbConnection connection, string sql, Dictionary<int, DBParametre> p)
        {
            DbCommand cmd = connection.CreateCommand();
            cmd.CommandText = sql;
            if (p != null)
            {
                foreach (DBParametre parametre in p.Values)
                {
                    DbParameter prm = cmd.CreateParameter();
                    prm.ParameterName = parametre.name.StartsWith("@") ? parametre.name : "@" + parametre.name;
                    prm.Value = parametre.value ?? DBNull.Value;
                    cmd.Parameters.Add(prm);
                }
            }
            return cmd;
        }

        /// <summary>
        /// A query that starts with SELECT or WITH runs as it is; anything else is a table name,
        /// read with sql2 as the rest of the statement (e.g. a WHERE clause).
        /// </summary>
        private static string query(string sql, string sql2)
        {
            string start = (sql ?? "").TrimStart().ToUpperInvariant();
            return start.StartsWith("SELECT") || start.StartsWith("WITH") ? sql : "SELECT * FROM " + sql + " " + sql2;
        }

        public DataSet getResults_DataSet(string sql, string sql2, Dictionary<int, DBParametre> p)
        {
            using (DbConnection connection = open())
            using (DbCommand cmd = command(connection, query(sql, sql2), p))
            {
                DbDataAdapter adapter = factory().CreateDataAdapter();
                adapter.SelectCommand = cmd;
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                return ds;
            }
        }

        public DataTable getResults(string sql, string sql2, Dictionary<int, DBParametre> p)
        {
            return getResults_DataSet(sql, sql2, p).Tables[0];
        }

        /// <summary>
        /// Runs sql (one or more statements) and reports the rows it changed; an error is logged
        /// and reported in the result instead of thrown. label and flag only name the action.
        /// </summary>
        public DBAction executeNonQuery(string sql, Dictionary<int, DBParametre> p, string label, int flag)
        {
            DBAction action = new DBAction();
            try
            {
                using (DbConnection connection = open())
                using (DbCommand cmd = command(connection, sql, p))
                {
                    action.nbrLignesAffecte += cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                action.isExceptionOccured = true;
                action.err_msg = ex.Message;
                SYS_LOG_Modele.tracerException(ex);
            }
            return action;
        }

        public DBAction executeNonQuery(string sql, Dictionary<int, DBParametre> p, string label)
        {
            return executeNonQuery(sql, p, label, 0);
        }

        /// <summary>Like executeNonQuery, with nothing logged when it fails.</summary>
        public void executeNonQuery_Sans_Err(string sql, Dictionary<int, DBParametre> p, string label)
        {
            try
            {
                using (DbConnection connection = open())
                using (DbCommand cmd = command(connection, sql, p))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves the added, changed and deleted rows of the first table of ds into tableOrSelect, a
        /// table name or the SELECT the rows were read with.
        /// </summary>
        public void updateDataSet(DataSet ds, string tableOrSelect, string label)
        {
            using (DbConnection connection = open())
            using (DbCommand cmd = command(connection, query(tableOrSelect, ""), null))
            {
                DbDataAdapter adapter = factory().CreateDataAdapter();
                adapter.SelectCommand = cmd;
                DbCommandBuilder builder = factory().CreateCommandBuilder();
                builder.DataAdapter = adapter;
                adapter.Update(ds.Tables[0]);
            }
        }

        /// <summary>Inserts every row of dt into table.</summary>
        public void insert(DataTable dt, string table, int idSociete)
        {
            string[] names = new string[dt.Columns.Count];
            string[] values = new string[dt.Columns.Count];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = dt.Columns[i].ColumnName;
                values[i] = "@p" + i;
            }
            string sql = "INSERT INTO " + table + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", values) + ")";
            using (DbConnection connection = open())
            {
                foreach (DataRow row in dt.Rows)
                {
                    Dictionary<int, DBParametre> p = new Dictionary<int, DBParametre>();
                    for (int i = 0; i < values.Length; i++)
                    {
                        p.Add(i, new DBParametre(values[i], row[i]));
                    }
                    using (DbCommand cmd = command(connection, sql, p))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
    }

    public class DBParametre
    {
        public string name;
        public object value;

        public DBParametre(string name, object value)
        {
            this.name = name;
            this.value = value;
        }
    }

    public class DBAction
    {
        public int nbrLignesAffecte;
        public string err_msg;
        public bool isExceptionOccured;
    }

    /// <summary>The configured authentication mode of the SQL Server connection.</summary>
    public static class SQLConnexion_SQLServer
    {
        public static int typeAuthentification;
    }
}
