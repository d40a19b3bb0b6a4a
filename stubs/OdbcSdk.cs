// Stand-in for the maker's ODBC library for the voice-mail server's directory database. It works
// on the stand-in server (stubs/server) over System.Data.Odbc with `?` parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using Calranex.Utility;

namespace Calranex.UnityConnection.OdbcSdk
{
    public enum DbParamType
    {
        Guid
    }

    /// <summary>
    /// Outcome of a database call; ErrorDetails holds the server's message on failure.
    /// </summary>
    public class DbFetchResult
    {
        public bool Successful;
        public string ErrorDetails;

        public override string ToString()
        {
            return string.Format("Successful={0}, ErrorDetails={1}", Successful, ErrorDetails);
        }
    }

    /// <summary>
    /// One ODBC login to the directory database. Each call opens its own connection.
    /// </summary>
    public class UnityConnectionServerOdbcSdk
    {
        private readonly string _driverName;
        private string _connectionString;
        private string _commandText;
        private bool _commandIsStoredProcedure;
        private readonly List<KeyValuePair<string, object>> _commandParams = new List<KeyValuePair<string, object>>();

        /// <summary>
        /// A null driver name means the `PostgreSQL Unicode` driver; the stand-in ignores the
        /// application name.
        /// </summary>
        public UnityConnectionServerOdbcSdk(string pApplicationName, string pDriverName)
        {
            _driverName = pDriverName ?? "PostgreSQL Unicode";
        }

        /// <summary>
        /// Opens and closes one connection; later calls use the same server and login.
        /// </summary>
        public DbFetchResult LoginDatabaseBlocking(string pServer, string pLogin, string pPassword)
        {
            _connectionString = string.Format("Driver={{{0}}};Server={1};Port=5432;Database=unitydirdb;Uid={2};Pwd={3};",
                _driverName, pServer, pLogin, pPassword);

            return Run(false, pConnection => { });
        }

        /// <summary>
        /// First column of the first row as text, or pDefaultValue when there is none or on failure.
        /// </summary>
        public string GetSingleValueFromQuery(string pQuery, bool pLogErrors, string pDefaultValue, params object[] pParams)
        {
            object value = null;
            Run(pLogErrors, pConnection => value = NewCommand(pConnection, pQuery, pParams).ExecuteScalar());

            return value == null || value is DBNull ? pDefaultValue : value.ToString();
        }

        public DbFetchResult FillDataTableBlocking(string pQuery, out DataTable pTable, bool pLogErrors, params object[] pParams)
        {
            var table = new DataTable();
            var result = Run(pLogErrors, pConnection => new OdbcDataAdapter(NewCommand(pConnection, pQuery, pParams)).Fill(table));
            pTable = table;

            return result;
        }

        /// <summary>
        /// Starts a command for ExecuteProc; a stored procedure is given by its name only.
        /// </summary>
        public void StartNewCommand(string pCommandText, bool pIsStoredProcedure)
        {
            _commandText = pCommandText;
            _commandIsStoredProcedure = pIsStoredProcedure;
            _commandParams.Clear();
        }

        /// <summary>
        /// Parameters are passed in the order they are added; the name is for messages only.
        /// </summary>
        public void AddCommandParam(string pName, DbParamType pType, object pValue)
        {
            _commandParams.Add(new KeyValuePair<string, object>(pName, pValue));
        }

        public DbFetchResult ExecuteProc()
        {
            var result = Run(false, pConnection =>
            {
                string text = _commandText;
                if (_commandIsStoredProcedure)
                {
                    text = "{call " + _commandText + "(" + string.Join(",", _commandParams.Select(p => "?")) + ")}";
                }

                var command = new OdbcCommand(text, pConnection);
                command.CommandType = _commandIsStoredProcedure ? CommandType.StoredProcedure : CommandType.Text;
                foreach (var param in _commandParams)
                {
                    object value = param.Value is string ? new Guid((string)param.Value) : param.Value;
                    command.Parameters.Add(param.Key, OdbcType.UniqueIdentifier).Value = value ?? DBNull.Value;
                }

                command.ExecuteNonQuery();
            });

            if (!result.Successful)
            {
                result.ErrorDetails = _commandText + "(" + string.Join(", ", _commandParams.Select(p => p.Key + "=" + p.Value)) + "): " + result.ErrorDetails;
            }

            return result;
        }

        /// <summary>
        /// Rows affected, or -1 on failure (the failure is logged as an error).
        /// </summary>
        public int ExecuteNonQuery(string pQuery, params object[] pParams)
        {
            int rows = -1;
            Run(true, pConnection => rows = NewCommand(pConnection, pQuery, pParams).ExecuteNonQuery());

            return rows;
        }

        private DbFetchResult Run(bool pLogErrors, Action<OdbcConnection> pAction)
        {
            try
            {
                if (_connectionString == null)
                {
                    throw new InvalidOperationException("not logged in");
                }

                using (var connection = new OdbcConnection(_connectionString))
                {
                    connection.Open();
                    pAction(connection);
                }

                return new DbFetchResult { Successful = true };
            }
            catch (Exception ex)
            {
                if (pLogErrors)
                {
                    Logger.Log("(error) database call failed: " + ex.Message);
                }

                return new DbFetchResult { Successful = false, ErrorDetails = ex.Message };
            }
        }

        private static OdbcCommand NewCommand(OdbcConnection pConnection, string pQuery, object[] pParams)
        {
            var command = new OdbcCommand(pQuery, pConnection);
            foreach (object value in pParams)
            {
                command.Parameters.AddWithValue("p" + command.Parameters.Count, value ?? DBNull.Value);
            }

            return command;
        }
    }
}
