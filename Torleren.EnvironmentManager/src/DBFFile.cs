using System;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace Torleren.EnvironmentManager
{
    /// <summary>
    /// Reads and writes dBase IV tables through the Jet OLE DB provider. The directory is the data
    /// source and the file name is the table name.
    /// </summary>
    public class DBFFile
    {
        public static DataTable TryAndRead(string dbfFile)
        {
            DataTable dData = null;

            Boolean bTemporaryDisableIdp = false;
            // The path is lowercased so that ".dbf" is found by Replace whatever its case. The
            // lowered path is then used for the file access as well.
            dbfFile = dbfFile.ToLower();
            // For example c:\p\a.dbf gives c:\p\a.inf and then c:\p\a.inf-bak. The .inf file is
            // moved aside for the read and moved back afterwards.
            string infFile = dbfFile.Replace(".dbf", ".inf");     // Derive inf path incase idp enabled, since we need to disable it to 
            string tempInfFile = infFile.Replace(".inf", ".inf-bak");  // read the dbf.

            // If the -bak file already exists, the .inf is left in place so the backup is not
            // overwritten. The flag stays false, and nothing is moved back.
            if ((File.Exists(infFile) == true)  &&     // if inf exists as well as temp, idp must still be on
                (File.Exists(tempInfFile) == false))   // so ignore temp if file doesn't exist
            {
                File.Move(infFile, tempInfFile);   // temporarily disable if idp
                bTemporaryDisableIdp = true;
            }

            try
            {
                // Read errors are swallowed and give null, so the .inf can be restored below. A
                // failed Move still throws past this.
                dData = Read(dbfFile);
            }
            catch
            {};
            
            if (bTemporaryDisableIdp)
            {
                File.Move(tempInfFile, infFile);     // re-enable idp if it is on
            }

            return dData;
        }

        /// <summary>
        /// Returns false on any write failure. It uses the same .inf move-aside and restore as
        /// TryAndRead.
        /// </summary>
        public static Boolean TryAndWrite(DataTable dataTable, string dbfFile)
        {
            Boolean bResult = false;
            Boolean bReEnableIdp = false;

            dbfFile = dbfFile.ToLower();
            string infFile = dbfFile.Replace(".dbf", ".inf");   // Derive inf path incase idp enabled 
                                                                // since we need to disable it to 
            string tempInfFile = infFile.Replace(".inf", ".inf-bak"); //  write to inf

            if ((File.Exists(infFile) == true)  &&     // if inf exists as well as temp, idp must still be on
                (File.Exists(tempInfFile) == false))   // so ignore temp if file doesn't exist
            {
                File.Move(infFile, tempInfFile);   // temporarily disable if idp
                bReEnableIdp = true;
            }

            try
            {
                bResult = Write(dataTable, dbfFile);
            }
            catch
            {}
            
            if (bReEnableIdp)
            {
                File.Move(tempInfFile, infFile);     // re-enable idp if it is on
            }

            return bResult;
        }

        /// <summary>
        /// Returns -1 on any failure, including bad arguments or a missing file. Otherwise it
        /// returns the provider's affected-row count.
        /// </summary>
        public static int TryAndExecuteNonQuery(string sqlQueryString, string dbfFile)
        {
            int iRows = -1;
            try
            {
                iRows = ExecuteNonQuery(sqlQueryString, dbfFile);
            }
            catch
            {
            };
            return iRows;
        }

        private static int ExecuteNonQuery(string sqlQueryString, string dbfFile)
        {
            if (sqlQueryString == null)
            {
                throw new ArgumentNullException("sqlQueryString");
            }
            else if (dbfFile == null)
            {
                throw new ArgumentNullException("dbfFile");
            }
            else if (sqlQueryString == string.Empty)
            {
                throw new ArgumentException("sqlQueryString", "A query string must be specified");
            }
            else if (dbfFile == string.Empty)
            {
                throw new ArgumentException("dbfFile", "A DBF file must be specified");
            }
            else if (!File.Exists(dbfFile))
            {
                throw new FileNotFoundException("The DBF file could not be found", dbfFile);
            }

            string tableDirectory = Path.GetDirectoryName(dbfFile);
            string tableName = Path.GetFileNameWithoutExtension(dbfFile);

            string connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"dBase IV\"", tableDirectory);
            OleDbConnection olecon = new OleDbConnection(connectionString);

            // Open database connection
            olecon.Open();

            // Create command based on specified SQL
            OleDbCommand olecmd = new OleDbCommand(sqlQueryString, olecon);

            // Execute statement
            int rowCount;
            try
            {
                rowCount = olecmd.ExecuteNonQuery();
            }
            finally
            {
                // Close database connection
                olecon.Close();
            }

            return (rowCount);
        }

        private static DataTable Read(string dbfFile)
        {
        
            // Check of the specified file exists
            if (dbfFile == null)
            {
                throw new ArgumentNullException("dbfFile");
            }
            else if (dbfFile == string.Empty)
            {
                throw new ArgumentException("dbfFile", "A DBF file must be specified");
            }
            else if (!File.Exists(dbfFile))
            {
                throw new FileNotFoundException("The DBF file could not be found", dbfFile);
            }

            string tableDirectory = Path.GetDirectoryName(dbfFile);
            string tableName = Path.GetFileNameWithoutExtension(dbfFile);

            string connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"dBase IV\"", tableDirectory);
            // The table name comes from the file name and is placed into the SQL unquoted.
            string queryString = string.Format("SELECT * FROM {0}", tableName);

            OleDbConnection olecon = new OleDbConnection(connectionString);
            olecon.Open();

            OleDbCommand olecmd = new OleDbCommand(queryString, olecon);
            OleDbDataReader dr = olecmd.ExecuteReader();

            DataColumn column;

            // Create DataTable and Schema
            DataTable table = new DataTable(tableName);
            DataTable schema = dr.GetSchemaTable();

            foreach (DataRow schemaRow in schema.Rows)
            {
                column = table.Columns.Add();
                column.ColumnName = (string)schemaRow["ColumnName"];
                column.DataType = (Type)schemaRow["DataType"];

                if (column.DataType == typeof(string))
                {
                    // Keeps the dBase field width so Write can recreate Char(n) columns of the
                    // same size.
                    column.MaxLength = (int)schemaRow["ColumnSize"];
                }
            }

            while (dr.Read())
            {
                bool ok = false;
                DataRow myRow = table.NewRow();
                foreach (DataColumn col in table.Columns)
                {
                    myRow[col] = dr[col.ColumnName];
                    // Rows where every field is empty text, including DBNull, are dropped.
                    if (myRow[col].ToString().Length>0)
                        ok = true;
                }
                // sanity check, only add NOT null lines
                if (ok)
                    table.Rows.Add(myRow);
            }

            // Close database connection
            dr.Close();
            olecon.Close();

            return table;
        }

        /// <summary>
        /// Moves any existing file aside to a -bak file and recreates it; the old file is put back
        /// if the new one cannot be written. Every column becomes Char(MaxLength), or for a column
        /// with no MaxLength set (-1) Char of its longest value. Values are written as text, one
        /// parameterised insert per row.
        /// </summary>
        private static Boolean Write(DataTable dataTable, string dbfFile)
        {
            Boolean bResult = false;
        
            // Check of the specified file exists
        	if (dbfFile == null)
            {
                throw new ArgumentNullException("WriteDBF", "dbfFile reference null");
            }
            
            if (dbfFile == string.Empty)
            {
                throw new ArgumentException("WriteDBF", "dbfFile value empty");
            }

            // Check if target file alreadty exists
            string bakFile = dbfFile + "-bak";   // the old table, kept until the new one is written
            File.Delete(bakFile);
        	if (File.Exists(dbfFile))
            {            	
        	    try
                {
        		    File.Move(dbfFile, bakFile);
                }
                
        	    catch(Exception ex)
        	    {
                    // file open by another proc?
                    throw new ArgumentException("WriteDBF", string.Format("{0} is opened elsewhere?, can't re-write {1}", dbfFile, ex.Message));
                } 
            }    
        	
        	string tableDirectory = Path.GetDirectoryName(dbfFile);
            string tableName = Path.GetFileNameWithoutExtension(dbfFile);

            string conString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"dBase IV\"", tableDirectory);

			// build create table/insert statements, statements valid for dbase IV format
			string createStatement = ("Create Table " + tableName + " ( "); 
			string insertStart = ("Insert Into " + tableName + " Values ( ");         
 			string insertStatement = string.Empty;
		  
            OleDbConnection cOleDbConnection = new OleDbConnection(conString);

            for (Int32 cntCols = 0; cntCols < dataTable.Columns.Count; cntCols++)
            {
                createStatement = createStatement + "[" + dataTable.Columns[cntCols].ColumnName + "]";

                // Non-text columns read by Read have no MaxLength (-1); they take the width of
                // their longest value as text.
                Int32 width = dataTable.Columns[cntCols].MaxLength;
                if (width < 0)
                {
                    width = 1;
                    foreach (DataRow widthRow in dataTable.Rows)
                    {
                        width = Math.Max(width, widthRow[cntCols].ToString().Length);
                    }
                }
    
                if (cntCols == (dataTable.Columns.Count - 1))
                {
                    createStatement = createStatement + (" Char(" + width + ") )");
                }
                else
                {
                    createStatement = createStatement + (" Char(" + width + "), ");
                }
            }
            
			try
			{
	            DataSet cDataSet = new DataSet();
                
                // Open connection to DB
                cOleDbConnection.Open();

                OleDbDataAdapter cOleDbDataAdapter = new OleDbDataAdapter(createStatement, cOleDbConnection);
                cOleDbDataAdapter.Fill(cDataSet);

                DataTable cTable1 = new DataTable();
                cDataSet.Tables.Add(cTable1);

                for (Int32 cntRows = 0; cntRows < dataTable.Rows.Count; cntRows++)
                {
                    insertStatement = insertStart;
                    OleDbCommand insertCommand = new OleDbCommand();

                    DataRow cDataRow1 = cDataSet.Tables[0].NewRow();
                    cDataSet.Tables[0].Rows.Add(cDataRow1);

                    for (Int32 cntCol = 0; cntCol < dataTable.Columns.Count; cntCol++)
                    {
                        if (cntRows == 0)
                        {
                            DataColumn cDataColumn1 = new DataColumn();
                            cDataSet.Tables[0].Columns.Add(cDataColumn1);
                        }

                        if (cntCol == (dataTable.Columns.Count - 1))
                        {
                            insertStatement = insertStatement + "? ) ;";
                        }
                        else
                        {
                            insertStatement = insertStatement + "? , ";
                        }
                        // Jet OLE DB binds "?" placeholders by position, so the parameter names do
                        // not matter. Only the order of adding them does.
                        insertCommand.Parameters.AddWithValue("@p" + cntCol, dataTable.Rows[cntRows][cntCol].ToString());
                    }
                    insertCommand.CommandText = insertStatement;
                    insertCommand.Connection = cOleDbConnection;
                    cOleDbDataAdapter = new OleDbDataAdapter(insertCommand);
                    cOleDbDataAdapter.Fill(cDataSet);
                }

                // Close connection to DB
                cOleDbConnection.Close();
                File.Delete(bakFile);
                
                bResult = true;
			}
			
			catch
			{
                // The connection is closed and the old table, if any, put back in place of the
                // part written.
                cOleDbConnection.Close();
                if (File.Exists(bakFile))
                {
                    File.Delete(dbfFile);
                    File.Move(bakFile, dbfFile);
                }
                bResult = false;
			}
        
            return bResult;
        }
    }
}
