/*
 * Checks reading and writing of dBase tables: text tables round-trip, a failed write leaves the
 * old file in place, and SQL insert and delete work against a master table. Files with numeric,
 * date and logical fields are written byte by byte and then read back. A product's project list,
 * read from its master table, is checked too. Each test instance works in a fresh temporary folder
 * that Dispose removes.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using Xunit;

namespace Torleren.EnvironmentManager.Tests
{
    public class DBFFileTests : IDisposable
    {
        // Lower case, as DBFFile lowers the whole path before using it.
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dbf" + Guid.NewGuid().ToString("N"));

        public DBFFileTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static DataTable CharTable(params string[] columns)
        {
            DataTable table = new DataTable();
            foreach (string column in columns)
            {
                // Each column is text 24 characters wide. MaxLength becomes the field width and
                // reads back unchanged, so a test widens a column by raising MaxLength afterwards.
                table.Columns.Add(column, typeof(string)).MaxLength = 24;
            }
            return table;
        }

        [Fact]
        public void WrittenTableReadsBackWithItsColumnsWidthsAndRows()
        {
            DataTable units = CharTable("NAME", "PORT", "COMMENT");
            units.Columns["COMMENT"].MaxLength = 48;
            units.Rows.Add("IODev1", "PORT1", "Original port: it's");
            units.Rows.Add("", "", "");
            units.Rows.Add("IODev2", "DISKDRV", "");

            Assert.True(DBFFile.TryAndWrite(units, Path.Combine(folder, "UNITS.DBF")));
            // The file is written under an upper-case name and read under a lower-case one, and
            // both resolve to the same file because the path is lowered.
            DataTable read = DBFFile.TryAndRead(Path.Combine(folder, "units.dbf"));

            Assert.Equal(new[] { "NAME", "PORT", "COMMENT" }, new[] { read.Columns[0].ColumnName, read.Columns[1].ColumnName, read.Columns[2].ColumnName });
            Assert.Equal(48, read.Columns["COMMENT"].MaxLength);
            // The all-blank row is dropped; ' is kept, in the file and in the caller's table.
            Assert.Equal(2, read.Rows.Count);
            Assert.Equal("Original port: it's", read.Rows[0]["COMMENT"]);
            Assert.Equal("Original port: it's", units.Rows[0]["COMMENT"]);
            Assert.Equal("DISKDRV", read.Rows[1]["PORT"]);
            // ToString lets an empty field pass whether it reads back as an empty string or as
            // DBNull.
            Assert.Equal("", read.Rows[1]["COMMENT"].ToString());
        }

        [Fact]
        public void AWriteThatFailsKeepsTheTableItWasToReplace()
        {
            string file = Path.Combine(folder, "units.dbf");
            DataTable units = CharTable("NAME", "COMMENT");
            units.Rows.Add("IODev1", "Pump station");
            Assert.True(DBFFile.TryAndWrite(units, file));

            // A text longer than a dBase text field can hold (254).
            DataTable longer = new DataTable();
            longer.Columns.Add("NAME");
            longer.Columns.Add("COMMENT");
            longer.Rows.Add("IODev1", new string('c', 300));
            // The 300-character value cannot fit, so the write returns false.
            Assert.False(DBFFile.TryAndWrite(longer, file));

            // The earlier file still reads with its first row intact, so a failed write does not
            // replace or truncate it.
            Assert.Equal("Pump station", DBFFile.TryAndRead(file).Rows[0]["COMMENT"]);
        }

        [Fact]
        public void ProductListsTheProjectsOfItsMasterTableAndMarksTheIncludedOnes()
        {
            // The stand-in installation (stubs/standin/layout): "example" includes "library".
            string ini = Path.Combine(Environment.GetEnvironmentVariable("EM_STANDIN"), "v730", "config", "torleren.ini");
            ScadaProduct product = new ScadaProduct(ini);

            product.EnumerateProjects();

            // Projects come in master-table order. Library's folder lies under the product's user
            // path, example names library as included, and only library is marked as included.
            Assert.Equal(new[] { "example", "library" }, product.Projects.ConvertAll(p => p.Name));
            Assert.Equal(Path.Combine(product.UserPath, "library"), product.Projects[1].Directory);
            Assert.Equal(new[] { "library" }, product.Projects[0].IncludedProjects);
            Assert.False(product.Projects[0].IsIncluded);
            Assert.True(product.Projects[1].IsIncluded);
        }

        [Fact]
        public void RestoreStatementsReplaceTheMasterRowOfAPath()
        {
            string master = Path.Combine(folder, "master.dbf");
            DataTable table = CharTable("NAME", "TITLE", "PATH", "DATE", "TIME", "PRIVILEGE", "STATUS");
            table.Rows.Add("Other", "", @"c:\other\", "", "", "", "");
            Assert.True(DBFFile.TryAndWrite(table, master));
            // DATE and TIME are bracketed because both are SQL keywords, and {0} takes the list of
            // quoted values.
            string insert = "INSERT INTO MASTER (NAME, TITLE, PATH, [DATE], [TIME], PRIVILEGE, STATUS) VALUES ({0})";

            // As CTZArchive.UpdateMasterDBF builds them, with quotes doubled.
            Assert.Equal(1, DBFFile.TryAndExecuteNonQuery(string.Format(insert, @"'Old', '', 'c:\o''neil\p\', '', '', '', ''"), master));
            // Each call returns the count of rows affected: one for the delete that matches the
            // doubled-quote path, zero for a path with no row.
            Assert.Equal(1, DBFFile.TryAndExecuteNonQuery(@"DELETE FROM MASTER WHERE PATH = 'c:\o''neil\p\'", master));
            Assert.Equal(0, DBFFile.TryAndExecuteNonQuery(@"DELETE FROM MASTER WHERE PATH = 'c:\none\'", master));
            Assert.Equal(1, DBFFile.TryAndExecuteNonQuery(string.Format(insert, @"'New', 'Bob''s, (test)', 'c:\o''neil\p\', '13/12/2026', '12:00', '', 'COMPILED'"), master));

            DataTable read = DBFFile.TryAndRead(master);
            Assert.Equal(2, read.Rows.Count);
            Assert.Equal("Other", read.Rows[0]["NAME"]);
            // Doubled quotes read back as single ones, the empty PRIVILEGE reads as DBNull, and
            // the new row follows the untouched Other row.
            Assert.Equal(new object[] { "New", "Bob's, (test)", @"c:\o'neil\p\", "13/12/2026", "12:00", DBNull.Value, "COMPILED" }, read.Rows[1].ItemArray);
        }

        /// <summary>
        /// units.dbf as another program writes it: NAME C(8), NUMBER N(4), SINCE D(8), MEMORY L(1).
        /// </summary>
        private string WriteTypedUnits()
        {
            // The field widths sum to 21, and one leading deletion-flag byte makes each record 22
            // bytes, which is the record length written below.
            string[] names = { "NAME", "NUMBER", "SINCE", "MEMORY" };
            string types = "CNDL";
            int[] widths = { 8, 4, 8, 1 };
            // Each record starts with its flag, and '*' marks the first record as deleted. The
            // third record holds NUMBER 15, SINCE 20261213 and '?' in MEMORY.
            string[] records = { "*GONE       1        F", " IODev1    12        T", " IODev2    1520261213?" };
            MemoryStream file = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(file);
            writer.Write(new byte[] { 3, 126, 12, 13 });
            writer.Write(records.Length);
            // Header length is 32 bytes of file header, plus 32 per field descriptor, plus one
            // terminator byte: 161 for four fields.
            writer.Write((short)(32 + 32 * names.Length + 1));
            writer.Write((short)22);
            writer.Write(new byte[20]);
            for (int i = 0; i < names.Length; i++)
            {
                byte[] descriptor = new byte[32];
                Encoding.ASCII.GetBytes(names[i]).CopyTo(descriptor, 0);
                // In each 32-byte descriptor the name starts at offset 0, the type letter sits at
                // offset 11 and the width at offset 16.
                descriptor[11] = (byte)types[i];
                descriptor[16] = (byte)widths[i];
                writer.Write(descriptor);
            }
            writer.Write((byte)0x0D);
            // All records follow the terminator back to back, then one closing byte ends the data.
            writer.Write(Encoding.ASCII.GetBytes(string.Concat(records) + "\x1A"));
            string path = Path.Combine(folder, "units.dbf");
            File.WriteAllBytes(path, file.ToArray());
            return path;
        }

        [Fact]
        public void NumericDateAndLogicalFieldsReadAsJetGivesThemAndDeletedRecordsAreSkipped()
        {
            DataTable read = DBFFile.TryAndRead(WriteTypedUnits());

            Assert.Equal(new[] { typeof(string), typeof(double), typeof(DateTime), typeof(bool) },
                new[] { read.Columns[0].DataType, read.Columns[1].DataType, read.Columns[2].DataType, read.Columns[3].DataType });
            // The '*' record is skipped, which leaves IODev1 and IODev2.
            Assert.Equal(2, read.Rows.Count);
            // ScadaProject.ReadIODevices converts NUMBER this way.
            Assert.Equal(12, Convert.ToInt32(read.Rows[0]["NUMBER"].ToString()));
            Assert.Equal(true, read.Rows[0]["MEMORY"]);
            Assert.Equal(new DateTime(2026, 12, 13), read.Rows[1]["SINCE"]);
            // A '?' logical value is neither true nor false and comes back as DBNull.
            Assert.Equal(DBNull.Value, read.Rows[1]["MEMORY"]);
        }

        [Fact]
        public void ATableReadWithNumericDateAndLogicalFieldsWritesBack()
        {
            // As the I/O device conversion reads units.dbf, changes it and writes it back.
            string file = WriteTypedUnits();
            DataTable units = DBFFile.TryAndRead(file);
            units.Rows[0]["NAME"] = "IODev9";

            Assert.True(DBFFile.TryAndWrite(units, file));

            DataTable read = DBFFile.TryAndRead(file);
            Assert.Equal(2, read.Rows.Count);
            Assert.Equal("IODev9", read.Rows[0]["NAME"]);
            // NUMBER comes back as the string "12", not the double read earlier, and the deleted
            // record stays gone.
            Assert.Equal("12", read.Rows[0]["NUMBER"]);
            Assert.Equal("IODev2", read.Rows[1]["NAME"]);
        }
    }
}
