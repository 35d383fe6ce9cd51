// Stand-in for System.Data.OleDb (OleDbConnection, OleDbCommand, OleDbParameterCollection,
// OleDbDataReader, OleDbDataAdapter) with the Jet provider over dBase IV files, which Mono does not
// implement. Only the members DBFFile.cs uses, and only the statements the program issues:
//   SELECT * FROM <t>
//   Create Table <t> ( [C1] Char(n), ... )
//   Insert Into <t> Values ( ? , ... ? ) ;        (positional parameters)
//   INSERT INTO <t> (C1, [C2], ...) VALUES ('v1', 'v2', ...)
//   DELETE FROM <t> WHERE <C> = 'v'
// A table is the file <t>.dbf of the connection string's Data Source folder. None of these
// classes has a finalizer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    /// <summary>
    /// A connection to the folder named by "Data Source=" in the connection string.
    /// </summary>
    internal class OleDbConnection
    {
        private readonly string connectionString;

        /// <summary>The folder of the tables, set by Open.</summary>
        internal string DataSource;

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void Open()
        {
            Match match = Regex.Match(connectionString, @"Data Source=([^;]*)", RegexOptions.IgnoreCase);
            string folder = match.Groups[1].Value.Trim();
            if (!Directory.Exists(folder))
            {
                throw new InvalidOperationException("'" + folder + "' is not a valid path.");
            }
            DataSource = folder;
        }

        public void Close()
        {
            DataSource = null;
        }
    }

    /// <summary>
    /// The values of the "?" placeholders, bound by position; names are ignored as Jet does.
    /// </summary>
    internal class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value);
        }
    }

    /// <summary>
    /// One statement on an open connection.
    /// </summary>
    internal class OleDbCommand
    {
        private static readonly Regex SelectAll = new Regex(@"^\s*SELECT\s+\*\s+FROM\s+(\S+)\s*$", RegexOptions.IgnoreCase);
        private static readonly Regex CreateTable = new Regex(@"^\s*CREATE\s+TABLE\s+(\S+)\s*\((.*)\)\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex CharColumn = new Regex(@"\[([^\]]+)\]\s*Char\s*\(\s*(-?\d+)\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex InsertValues = new Regex(@"^\s*INSERT\s+INTO\s+(\S+)\s+VALUES\s*\(([\s?,]*)\)\s*;?\s*$", RegexOptions.IgnoreCase);
        private static readonly Regex InsertColumns = new Regex(@"^\s*INSERT\s+INTO\s+(\S+)\s*\(([^)]*)\)\s*VALUES\s*\((.*)\)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex DeleteWhere = new Regex(@"^\s*DELETE\s+FROM\s+(\S+)\s+WHERE\s+\[?(\w+)\]?\s*=\s*'((?:[^']|'')*)'\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex Literal = new Regex(@"'((?:[^']|'')*)'");

        public string CommandText;
        public OleDbConnection Connection;
        public readonly OleDbParameterCollection Parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        private string FileOf(string table)
        {
            if (Connection == null || Connection.DataSource == null)
            {
                throw new InvalidOperationException("The command needs an open connection.");
            }
            return DBaseTable.FileOf(Connection.DataSource, table);
        }

        /// <summary>
        /// Runs a SELECT * FROM statement.
        /// </summary>
        public OleDbDataReader ExecuteReader()
        {
            Match match = SelectAll.Match(CommandText);
            if (!match.Success)
            {
                throw new NotSupportedException("Statement not supported: " + CommandText);
            }
            return new OleDbDataReader(DBaseTable.Open(FileOf(match.Groups[1].Value)));
        }

        /// <summary>
        /// Runs a Create Table, Insert Into or Delete statement and returns the rows it affected.
        /// </summary>
        public int ExecuteNonQuery()
        {
            Match match = CreateTable.Match(CommandText);
            if (match.Success)
            {
                List<DBaseTable.Field> fields = new List<DBaseTable.Field>();
                foreach (Match column in CharColumn.Matches(match.Groups[2].Value))
                {
                    DBaseTable.Field field = new DBaseTable.Field();
                    field.Name = column.Groups[1].Value;
                    field.Name = field.Name.Substring(0, Math.Min(10, field.Name.Length));
                    field.Type = 'C';
                    field.Length = int.Parse(column.Groups[2].Value);
                    if (field.Length < 1 || field.Length > 254)
                    {
                        throw new InvalidOperationException("Invalid field size for " + field.Name + ": " + field.Length);
                    }
                    fields.Add(field);
                }
                if (fields.Count == 0)
                {
                    throw new InvalidOperationException("Syntax error in field definition: " + CommandText);
                }
                DBaseTable.Create(FileOf(match.Groups[1].Value), fields);
                return 0;
            }

            match = InsertValues.Match(CommandText);
            if (match.Success)
            {
                DBaseTable table = DBaseTable.Open(FileOf(match.Groups[1].Value));
                int placeholders = match.Groups[2].Value.Split('?').Length - 1;
                if (placeholders != table.Fields.Count || Parameters.Values.Count != placeholders)
                {
                    throw new InvalidOperationException("Number of query values and destination fields are not the same.");
                }
                table.Append(Parameters.Values.ToArray());
                return 1;
            }

            match = InsertColumns.Match(CommandText);
            if (match.Success)
            {
                DBaseTable table = DBaseTable.Open(FileOf(match.Groups[1].Value));
                string[] names = match.Groups[2].Value.Split(',');
                MatchCollection literals = Literal.Matches(match.Groups[3].Value);
                if (names.Length != literals.Count)
                {
                    throw new InvalidOperationException("Number of query values and destination fields are not the same.");
                }
                object[] values = new object[table.Fields.Count];
                for (int i = 0; i < names.Length; i++)
                {
                    DBaseTable.Field field = table.FieldNamed(names[i].Trim().Trim('[', ']'));
                    values[table.Fields.IndexOf(field)] = literals[i].Groups[1].Value.Replace("''", "'");
                }
                table.Append(values);
                return 1;
            }

            match = DeleteWhere.Match(CommandText);
            if (match.Success)
            {
                DBaseTable table = DBaseTable.Open(FileOf(match.Groups[1].Value));
                return table.Delete(match.Groups[2].Value, match.Groups[3].Value.Replace("''", "'"));
            }

            throw new NotSupportedException("Statement not supported: " + CommandText);
        }
    }

    /// <summary>
    /// The rows of a table, read forward; deleted records are skipped.
    /// </summary>
    internal class OleDbDataReader
    {
        private readonly DBaseTable table;
        private readonly List<object[]> records;
        private int current = -1;

        internal OleDbDataReader(DBaseTable table)
        {
            this.table = table;
            records = table.ReadRecords();
        }

        /// <summary>
        /// One row per field, with ColumnName, ColumnSize (the field width) and DataType.
        /// </summary>
        public DataTable GetSchemaTable()
        {
            DataTable schema = new DataTable("SchemaTable");
            schema.Columns.Add("ColumnName", typeof(string));
            schema.Columns.Add("ColumnSize", typeof(int));
            schema.Columns.Add("DataType", typeof(Type));
            foreach (DBaseTable.Field field in table.Fields)
            {
                schema.Rows.Add(field.Name, field.Length, DBaseTable.TypeOf(field));
            }
            return schema;
        }

        public bool Read()
        {
            current++;
            return current < records.Count;
        }

        public object this[string name]
        {
            get
            {
                return records[current][table.Fields.IndexOf(table.FieldNamed(name))];
            }
        }

        public void Close()
        {
        }
    }

    /// <summary>
    /// Fill runs the command; the program fills only with statements that return no rows, so no
    /// table is added and 0 is returned.
    /// </summary>
    internal class OleDbDataAdapter
    {
        private readonly OleDbCommand selectCommand;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            selectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        public int Fill(DataSet dataSet)
        {
            selectCommand.ExecuteNonQuery();
            return 0;
        }
    }
}
