// Stand-in for the dBase IV ISAM of the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0 with
// Extended Properties "dBase IV"), which is not on this platform. It reads and writes the .dbf files
// of the Data Source folder for the OleDb* stand-ins in this folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace System.Data.OleDb
{
    /// <summary>
    /// One dBase III/IV table file: a 32-byte header, 32-byte field descriptors ended by 0x0D, then
    /// fixed-width records that start with a deletion flag (' ' or '*'), then 0x1A.
    /// </summary>
    internal class DBaseTable
    {
        /// <summary>
        /// A field descriptor: name (at most 10 characters), type letter, width and decimals.
        /// </summary>
        internal class Field
        {
            public string Name;
            public char Type;
            public int Length;
            public int Decimals;
            public int Offset;
        }

        private static readonly Encoding TextEncoding = Encoding.GetEncoding(1252);

        public readonly string FilePath;
        public readonly List<Field> Fields = new List<Field>();
        private int recordCount;
        private int headerLength;
        private int recordLength;

        private DBaseTable(string filePath)
        {
            FilePath = filePath;
        }

        /// <summary>
        /// The file of a table in the folder: "table.dbf", the name matched whatever its case.
        /// </summary>
        public static string FileOf(string folder, string table)
        {
            string fileName = table + ".dbf";
            string filePath = Path.Combine(folder, fileName);
            if (!File.Exists(filePath))
            {
                foreach (string candidate in Directory.GetFiles(folder))
                {
                    if (string.Equals(Path.GetFileName(candidate), fileName, StringComparison.OrdinalIgnoreCase))
                    {
                        return candidate;
                    }
                }
            }
            return filePath;
        }

        /// <summary>
        /// Reads the header and field descriptors of an existing table.
        /// </summary>
        public static DBaseTable Open(string filePath)
        {
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException("The table could not be found", filePath);
            }

            DBaseTable table = new DBaseTable(filePath);
            using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                BinaryReader reader = new BinaryReader(stream);
                byte[] header = reader.ReadBytes(32);
                table.recordCount = BitConverter.ToInt32(header, 4);
                table.headerLength = BitConverter.ToUInt16(header, 8);
                table.recordLength = BitConverter.ToUInt16(header, 10);

                int offset = 1;
                byte[] descriptor = reader.ReadBytes(32);
                while (descriptor.Length == 32 && descriptor[0] != 0x0D)
                {
                    Field field = new Field();
                    field.Name = TextEncoding.GetString(descriptor, 0, 11).Split('\0')[0].Trim();
                    field.Type = char.ToUpperInvariant((char)descriptor[11]);
                    field.Length = descriptor[16];
                    field.Decimals = descriptor[17];
                    field.Offset = offset;
                    offset += field.Length;
                    table.Fields.Add(field);
                    descriptor = reader.ReadBytes(32);
                }
            }
            return table;
        }

        /// <summary>
        /// Writes an empty table with the given Char fields. It fails if the file exists.
        /// </summary>
        public static void Create(string filePath, List<Field> fields)
        {
            DBaseTable table = new DBaseTable(filePath);
            table.headerLength = 32 + 32 * fields.Count + 1;
            table.recordLength = 1;
            foreach (Field field in fields)
            {
                field.Offset = table.recordLength;
                table.recordLength += field.Length;
                table.Fields.Add(field);
            }

            using (FileStream stream = new FileStream(filePath, FileMode.CreateNew, FileAccess.Write))
            {
                BinaryWriter writer = new BinaryWriter(stream);
                table.WriteHeader(writer);
                foreach (Field field in fields)
                {
                    byte[] descriptor = new byte[32];
                    TextEncoding.GetBytes(field.Name.ToUpperInvariant(), 0, field.Name.Length, descriptor, 0);
                    descriptor[11] = (byte)field.Type;
                    descriptor[16] = (byte)field.Length;
                    descriptor[17] = (byte)field.Decimals;
                    writer.Write(descriptor);
                }
                writer.Write((byte)0x0D);
                writer.Write((byte)0x1A);
            }
        }

        /// <summary>
        /// The records that are not marked deleted, each value converted as Jet gives it: Char as
        /// String without trailing blanks, Numeric and Float as Double, Date as DateTime, Logical as
        /// Boolean; a blank value is DBNull.
        /// </summary>
        public List<object[]> ReadRecords()
        {
            List<object[]> records = new List<object[]>();
            using (FileStream stream = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Position = headerLength;
                BinaryReader reader = new BinaryReader(stream);
                for (int i = 0; i < recordCount; i++)
                {
                    byte[] record = reader.ReadBytes(recordLength);
                    if (record.Length < recordLength)
                    {
                        break;
                    }
                    if (record[0] == '*')
                    {
                        continue;
                    }

                    object[] values = new object[Fields.Count];
                    for (int f = 0; f < Fields.Count; f++)
                    {
                        values[f] = Decode(Fields[f], TextEncoding.GetString(record, Fields[f].Offset, Fields[f].Length));
                    }
                    records.Add(values);
                }
            }
            return records;
        }

        /// <summary>
        /// The .NET type Jet gives for a field type.
        /// </summary>
        public static Type TypeOf(Field field)
        {
            switch (field.Type)
            {
                case 'N':
                case 'F':
                    return typeof(double);
                case 'D':
                    return typeof(DateTime);
                case 'L':
                    return typeof(bool);
                default:
                    return typeof(string);
            }
        }

        private static object Decode(Field field, string text)
        {
            string value = text.Trim();
            if (value.Length == 0 || (field.Type == 'L' && value == "?"))
            {
                return DBNull.Value;
            }
            switch (field.Type)
            {
                case 'N':
                case 'F':
                    return double.Parse(value, CultureInfo.InvariantCulture);
                case 'D':
                    return DateTime.ParseExact(value, "yyyyMMdd", CultureInfo.InvariantCulture);
                case 'L':
                    return "TtYy".IndexOf(value[0]) >= 0;
                default:
                    return text.TrimEnd(' ', '\0');
            }
        }

        /// <summary>
        /// Appends one record. A value is set by field index; fields without one are left blank.
        /// </summary>
        public void Append(object[] values)
        {
            byte[] record = new byte[recordLength];
            for (int i = 0; i < record.Length; i++)
            {
                record[i] = (byte)' ';
            }
            for (int f = 0; f < Fields.Count; f++)
            {
                string text = Encode(Fields[f], values[f]);
                TextEncoding.GetBytes(text, 0, text.Length, record, Fields[f].Offset);
            }

            using (FileStream stream = new FileStream(FilePath, FileMode.Open, FileAccess.ReadWrite))
            {
                stream.Position = headerLength + (long)recordCount * recordLength;
                stream.Write(record, 0, record.Length);
                stream.WriteByte(0x1A);
                recordCount++;
                stream.Position = 0;
                WriteHeader(new BinaryWriter(stream));
            }
        }

        private static string Encode(Field field, object value)
        {
            string text = (value == null || value == DBNull.Value) ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
            if (text.Length > 0)
            {
                switch (field.Type)
                {
                    case 'N':
                    case 'F':
                        text = double.Parse(text, CultureInfo.InvariantCulture).ToString("F" + field.Decimals, CultureInfo.InvariantCulture).PadLeft(field.Length);
                        break;
                    case 'D':
                        text = Convert.ToDateTime(value, CultureInfo.InvariantCulture).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                        break;
                    case 'L':
                        text = Convert.ToBoolean(value, CultureInfo.InvariantCulture) ? "T" : "F";
                        break;
                }
            }
            if (text.Length > field.Length)
            {
                throw new InvalidOperationException("The field is too small to accept the amount of data you attempted to add: " + field.Name);
            }
            return text.PadRight(field.Length);
        }

        /// <summary>
        /// Marks deleted every record whose field holds the value (compared without case, as Jet
        /// compares text) and returns how many were marked.
        /// </summary>
        public int Delete(string fieldName, string value)
        {
            Field field = FieldNamed(fieldName);
            int deleted = 0;
            using (FileStream stream = new FileStream(FilePath, FileMode.Open, FileAccess.ReadWrite))
            {
                byte[] record = new byte[recordLength];
                for (int i = 0; i < recordCount; i++)
                {
                    long position = headerLength + (long)i * recordLength;
                    stream.Position = position;
                    if (stream.Read(record, 0, recordLength) < recordLength)
                    {
                        break;
                    }
                    object current = Decode(field, TextEncoding.GetString(record, field.Offset, field.Length));
                    if (record[0] != '*' && string.Equals(current.ToString(), value, StringComparison.OrdinalIgnoreCase))
                    {
                        stream.Position = position;
                        stream.WriteByte((byte)'*');
                        deleted++;
                    }
                }
            }
            return deleted;
        }

        /// <summary>
        /// The field of that name, whatever its case.
        /// </summary>
        public Field FieldNamed(string name)
        {
            foreach (Field field in Fields)
            {
                if (string.Equals(field.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return field;
                }
            }
            throw new InvalidOperationException("No field named " + name + " in " + FilePath);
        }

        private void WriteHeader(BinaryWriter writer)
        {
            DateTime today = DateTime.Today;
            writer.Write((byte)0x03);
            writer.Write((byte)(today.Year - 1900));
            writer.Write((byte)today.Month);
            writer.Write((byte)today.Day);
            writer.Write(recordCount);
            writer.Write((ushort)headerLength);
            writer.Write((ushort)recordLength);
            writer.Write(new byte[20]);
            writer.Flush();
        }
    }
}
