/*
 * Writes and reads dBase III (.DBF) tables through DataTable. DBF.DataTableSaveToDBF chooses each
 * column's field (type letter, width, decimals) from caller overrides, then from definitions that
 * ParseDBF.ReadDBF left in the column's ExtendedProperties, then from the column's data type. It
 * then writes the header, the field descriptors and fixed-width records. ReadDBF does the reverse,
 * so a template file can be read, filled and written back with the same structure. DbfCodePage
 * converts text and the header's language byte, building code page 1125 from 866, and DbfPath maps
 * '\' paths to the running system and finds files regardless of letter case.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace Talnovio.WC.CashDoc
{
    /// <summary>
    /// dBase III table writer: saves a DataTable as a .DBF file (field types C, N, F, D, L) in the
    /// code page the caller picks (866, 1125, 1251, 21866).
    /// </summary>
    public class DBF
    {
        /// <summary>Field description: name, dBase type letter, width and decimal places.</summary>
        public class dbf_field_info
        {
            public string Name;
            /// <summary>
            /// Only the first letter is used when writing.
            /// </summary>
            public string TypePref;
            /// <summary>
            /// Width in bytes; clamped to 1..254 on write because the descriptor stores it in one
            /// byte.
            /// </summary>
            public int length;
            /// <summary>
            /// Decimal places, used for rounding N and F values.
            /// </summary>
            public int precission;
        }

        // Column properties in which ParseDBF.ReadDBF keeps the field definitions of the file it read.
        internal const string PROP_TYPE = "DBF_TYPE";
        internal const string PROP_LENGTH = "DBF_LENGTH";
        internal const string PROP_DECIMALS = "DBF_DECIMALS";

        /// <summary>
        /// Writes table into folder\name.DBF (an existing file of that name in any letter case is
        /// overwritten). A column's field is described by the exportTypes entry named like the
        /// column (its Name), else by the definition read from the template (ParseDBF.ReadDBF),
        /// else by its data type.
        /// </summary>
        public static void DataTableSaveToDBF(DataTable table, string folder, string name, int codePage,
            Dictionary<string, dbf_field_info> exportTypes)
        {
            List<dbf_field_info> fields = new List<dbf_field_info>();
            foreach (DataColumn col in table.Columns)
            {
                dbf_field_info given;
                dbf_field_info f = new dbf_field_info();
                f.Name = col.ColumnName;
                given = findFieldInfo(exportTypes, col.ColumnName);
                if (given != null)
                {
                    f.TypePref = given.TypePref;
                    f.length = given.length;
                    f.precission = given.precission;
                }
                else if (col.ExtendedProperties.ContainsKey(PROP_TYPE))
                {
                    f.TypePref = (string)col.ExtendedProperties[PROP_TYPE];
                    f.length = (int)col.ExtendedProperties[PROP_LENGTH];
                    f.precission = (int)col.ExtendedProperties[PROP_DECIMALS];
                }
                else
                    describeByDataType(table, col, f);
                // Only the upper-cased first letter of the type is kept, and an empty type becomes
                // C. D is forced to width 8 and L to 1, and other widths are clamped. For example,
                // a given width of 300 becomes 254 and 0 becomes 1.
                f.TypePref = string.IsNullOrEmpty(f.TypePref) ? "C" : f.TypePref.Substring(0, 1).ToUpperInvariant();
                if (f.TypePref == "D") { f.length = 8; f.precission = 0; }
                if (f.TypePref == "L") { f.length = 1; f.precission = 0; }
                if (f.length < 1) f.length = 1;
                if (f.length > 254) f.length = 254;
                fields.Add(f);
            }

            string dir = DbfPath.Native(folder);
            // An existing file with the same name in another letter case is reused, so
            // FileMode.Create truncates that file.
            string fileName = DbfPath.FindInFolder(dir, name + ".DBF") ?? Path.Combine(dir, name + ".DBF");
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            using (BinaryWriter w = new BinaryWriter(fs))
            {
                // A record is one deletion-flag byte plus all field widths; for example, fields of
                // 10, 18 and 8 give 37.
                int recordLength = 1;
                foreach (dbf_field_info f in fields) recordLength += f.length;
                int rowCount = 0;
                // Rows in the Deleted state are neither counted nor written, so the header count
                // equals the records that follow.
                foreach (DataRow r in table.Rows) if (r.RowState != DataRowState.Deleted) rowCount++;

                DateTime now = DateTime.Now;
                // The header starts with version byte 0x03 and the update date as year minus 1900
                // (capped at 255), month and day. The 32-bit record count and the 16-bit header
                // and record lengths follow, in BinaryWriter's little-endian order.
                w.Write((byte)0x03);
                w.Write((byte)Math.Min(255, now.Year - 1900));
                w.Write((byte)now.Month);
                w.Write((byte)now.Day);
                w.Write(rowCount);
                // The 32-byte header, one 32-byte descriptor per field and the 0x0D terminator;
                // for example, 5 fields give 32 + 160 + 1 = 193, which ReadDBF uses to find the
                // first record.
                w.Write((short)(32 + 32 * fields.Count + 1));
                w.Write((short)recordLength);
                byte[] reserved = new byte[20];
                // The reserved block starts at file offset 12, so index 17 is offset 29, where
                // ReadDBF reads the language byte back.
                reserved[17] = DbfCodePage.LanguageDriverId(codePage);
                w.Write(reserved);

                foreach (dbf_field_info f in fields)
                {
                    // The name is ASCII, upper-cased, cut to 10 bytes and zero-padded to 11.
                    byte[] nameBytes = new byte[11];
                    byte[] n = Encoding.ASCII.GetBytes(f.Name.ToUpperInvariant());
                    Array.Copy(n, nameBytes, Math.Min(10, n.Length));
                    w.Write(nameBytes);
                    // The type letter goes at descriptor offset 11, the width at 16 and the
                    // decimals at 17, the offsets ReadDBF reads.
                    w.Write((byte)f.TypePref[0]);
                    w.Write(new byte[4]);
                    w.Write((byte)f.length);
                    w.Write((byte)f.precission);
                    w.Write(new byte[14]);
                }
                w.Write((byte)0x0D);

                foreach (DataRow r in table.Rows)
                {
                    if (r.RowState == DataRowState.Deleted) continue;
                    // A leading space marks a live record; ReadDBF skips records that start with
                    // '*'.
                    w.Write((byte)' ');
                    for (int i = 0; i < fields.Count; i++)
                        w.Write(formatField(r[i], fields[i], codePage));
                }
                // 0x1A marks the end of the file after the last record.
                w.Write((byte)0x1A);
            }
        }

        /// <summary>The description whose Name is the column's name: the entry under that key
        /// first, else any entry of that Name; null if none.</summary>
        private static dbf_field_info findFieldInfo(Dictionary<string, dbf_field_info> exportTypes, string column)
        {
            if (exportTypes == null) return null;
            dbf_field_info info;
            // A keyed entry counts only if its Name is empty or equals the column ignoring case.
            // For example, key SUMMA with Name AMOUNT is passed over here but can still match
            // column AMOUNT in the scan below.
            if (exportTypes.TryGetValue(column, out info) && info != null &&
                (string.IsNullOrEmpty(info.Name) || string.Equals(info.Name, column, StringComparison.OrdinalIgnoreCase)))
                return info;
            foreach (dbf_field_info other in exportTypes.Values)
                if (other != null && string.Equals(other.Name, column, StringComparison.OrdinalIgnoreCase))
                    return other;
            return null;
        }

        private static void describeByDataType(DataTable table, DataColumn col, dbf_field_info f)
        {
            // Integers become N 18.0, floating types N 18.2, dates D 8, booleans L 1, and
            // everything else C.
            Type t = col.DataType;
            if (t == typeof(DateTime)) { f.TypePref = "D"; f.length = 8; }
            else if (t == typeof(bool)) { f.TypePref = "L"; f.length = 1; }
            else if (t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte)) { f.TypePref = "N"; f.length = 18; }
            else if (t == typeof(double) || t == typeof(decimal) || t == typeof(float)) { f.TypePref = "N"; f.length = 18; f.precission = 2; }
            else
            {
                // Text width is MaxLength when set, else the longest current text of the
                // non-deleted rows (at least 1), capped at 254; for example, values 'abcde' and
                // 'xy' give C 5.
                int max = col.MaxLength > 0 ? col.MaxLength : 1;
                if (col.MaxLength <= 0)
                    foreach (DataRow r in table.Rows)
                        if (r.RowState != DataRowState.Deleted) max = Math.Max(max, Convert.ToString(r[col], CultureInfo.CurrentCulture).Length);
                f.TypePref = "C"; f.length = Math.Min(254, max);
            }
        }

        private static byte[] formatField(object value, dbf_field_info f, int codePage)
        {
            // Returns exactly f.length bytes for N, F and character fields, 8 for D and 1 for L,
            // so every record matches recordLength.
            string s;
            bool isNull = value == null || value == DBNull.Value;
            switch (f.TypePref)
            {
                case "N":
                case "F":
                    if (isNull) s = "";
                    else
                    {
                        decimal d;
                        if (value is string)
                        {
                            // Strings are trimmed, and a blank one gives an all-space field.
                            // Otherwise the text is parsed in the current culture, then with ','
                            // read as '.' in the invariant culture, and failing both throws
                            // FormatException.
                            string txt = ((string)value).Trim();
                            if (txt.Length == 0) return Encoding.ASCII.GetBytes(new string(' ', f.length));
                            if (!decimal.TryParse(txt, NumberStyles.Number, CultureInfo.CurrentCulture, out d) &&
                                !decimal.TryParse(txt.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                                throw new FormatException("Значення '" + txt + "' поля " + f.Name + " не є числом");
                        }
                        else
                            d = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                        // Rounded half away from zero and written with '.'; a result wider than
                        // the field becomes all '*'. For example, 1234.565 in N 8.2 gives '
                        // 1234.57', and 123456789.5 gives '********'.
                        s = Math.Round(d, f.precission, MidpointRounding.AwayFromZero).ToString("F" + f.precission, CultureInfo.InvariantCulture);
                        if (s.Length > f.length) s = new string('*', f.length);
                    }
                    return Encoding.ASCII.GetBytes(s.PadLeft(f.length));
                case "D":
                    // Dates are written as yyyyMMdd. Strings already in that form pass through,
                    // others are parsed in the current culture, and null or unparseable values
                    // give 8 spaces.
                    if (isNull) s = "";
                    else if (value is DateTime) s = ((DateTime)value).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                    else
                    {
                        DateTime dt;
                        string txt = Convert.ToString(value, CultureInfo.CurrentCulture).Trim();
                        if (txt.Length == 8 && DateTime.TryParseExact(txt, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                            s = txt;
                        else if (DateTime.TryParse(txt, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
                            s = dt.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                        else
                            s = "";
                    }
                    return Encoding.ASCII.GetBytes(s.PadRight(8));
                case "L":
                    // Null is written as '?'; a non-bool value is true when its text starts with
                    // T, t, Y, y or 1.
                    if (isNull) return new[] { (byte)'?' };
                    string sv = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
                    bool b = value is bool ? (bool)value : sv.Length > 0 && "TtYy1".IndexOf(sv[0]) >= 0;
                    return new[] { (byte)(b ? 'T' : 'F') };
                default:
                    // Dates use the current culture's short date form, and text is encoded in
                    // codePage, then cut or right-padded with spaces to the field width.
                    s = isNull ? "" : (value is DateTime ? ((DateTime)value).ToShortDateString() : Convert.ToString(value, CultureInfo.CurrentCulture));
                    byte[] bytes = DbfCodePage.Encode(s, codePage);
                    byte[] outBytes = new byte[f.length];
                    for (int i = 0; i < outBytes.Length; i++) outBytes[i] = (byte)' ';
                    Array.Copy(bytes, outBytes, Math.Min(bytes.Length, outBytes.Length));
                    return outBytes;
            }
        }
    }

    /// <summary>
    /// dBase table reader: loads a .DBF file into a DataTable (C -> string, N/F -> decimal,
    /// D -> DateTime, L -> bool, others -> string) and keeps each field's definition on its
    /// column, so that DBF.DataTableSaveToDBF writes the same structure back.
    /// </summary>
    public class ParseDBF
    {
        /// <summary>
        /// Reads the file. keyFields is a ';'-separated list of fields of dBase type keyType that
        /// are kept as text (long account numbers that would lose digits as numbers); "NOTUSE"
        /// for none. The path is matched without regard to letter case.
        /// </summary>
        public static DataTable ReadDBF(string path, string keyFields, string keyType)
        {
            // Backslashes become the system separator before each path part is matched ignoring
            // case.
            string file = DbfPath.Resolve(DbfPath.Native(path));
            if (file == null)
                throw new FileNotFoundException("Не знайдено файл " + path, path);
            HashSet<string> asText = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // keyFields entries are trimmed and compared ignoring case; empty entries are dropped.
            if (!string.IsNullOrEmpty(keyFields) && keyFields != "NOTUSE")
                foreach (string k in keyFields.Split(';'))
                    if (k.Trim().Length > 0) asText.Add(k.Trim());

            DataTable table = new DataTable(Path.GetFileNameWithoutExtension(file));
            byte[] data = File.ReadAllBytes(file);
            if (data.Length < 32) throw new InvalidDataException("Файл " + path + " не є таблицею DBF");
            // Header values are read little-endian: record count at 4, header length at 8, record
            // length at 10 and the language byte at 29.
            int rowCount = BitConverter.ToInt32(data, 4);
            int headerLength = BitConverter.ToInt16(data, 8);
            int recordLength = BitConverter.ToInt16(data, 10);
            int codePage = DbfCodePage.FromLanguageDriverId(data[29]);

            List<DBF.dbf_field_info> fields = new List<DBF.dbf_field_info>();
            // Descriptors are read in 32-byte steps from offset 32 until the 0x0D terminator or
            // the end of data; a name ends at its first zero byte or after 11 bytes.
            for (int pos = 32; pos + 32 <= data.Length && data[pos] != 0x0D; pos += 32)
            {
                int nameLen = 0;
                while (nameLen < 11 && data[pos + nameLen] != 0) nameLen++;
                DBF.dbf_field_info f = new DBF.dbf_field_info();
                f.Name = Encoding.ASCII.GetString(data, pos, nameLen).Trim();
                f.TypePref = ((char)data[pos + 11]).ToString();
                f.length = data[pos + 16];
                f.precission = data[pos + 17];
                fields.Add(f);

                // A listed field stays text when keyType is empty, NOTUSE or equal to its type
                // letter; for example, keyFields 'ACC' with keyType 'N' keeps the N field ACC as a
                // string, so its digits are not turned into a decimal.
                bool text = asText.Contains(f.Name) && (string.IsNullOrEmpty(keyType) || keyType == "NOTUSE" || string.Equals(keyType, f.TypePref, StringComparison.OrdinalIgnoreCase));
                Type type = typeof(string);
                if (!text)
                {
                    if (f.TypePref == "N" || f.TypePref == "F") type = typeof(decimal);
                    else if (f.TypePref == "D") type = typeof(DateTime);
                    else if (f.TypePref == "L") type = typeof(bool);
                }
                DataColumn col = table.Columns.Add(f.Name, type);
                // MaxLength is set only for C fields kept as string; the three properties let
                // DataTableSaveToDBF rebuild the same descriptor.
                if (type == typeof(string) && (f.TypePref == "C")) col.MaxLength = f.length;
                col.ExtendedProperties[DBF.PROP_TYPE] = f.TypePref;
                col.ExtendedProperties[DBF.PROP_LENGTH] = f.length;
                col.ExtendedProperties[DBF.PROP_DECIMALS] = f.precission;
            }

            for (int r = 0; r < rowCount; r++)
            {
                // Records are located from the header length. A truncated last record stops the
                // reading, and records flagged '*' are skipped.
                int start = headerLength + r * recordLength;
                if (start + recordLength > data.Length) break;
                if (data[start] == (byte)'*') continue;
                DataRow row = table.NewRow();
                int off = start + 1;
                for (int i = 0; i < fields.Count; i++)
                {
                    DBF.dbf_field_info f = fields[i];
                    // Fields are decoded in order in the file's code page, and off moves past each
                    // field's width after the flag byte.
                    string raw = DbfCodePage.Decode(data, off, f.length, codePage);
                    off += f.length;
                    Type t = table.Columns[i].DataType;
                    string v = raw.Trim();
                    // C text keeps leading spaces but loses trailing padding, and other text-kept
                    // fields are fully trimmed. Blank or all-'*' typed values become DBNull, as do
                    // numbers and dates that fail to parse; for example, ' 12.50' gives 12.50m.
                    if (t == typeof(string)) row[i] = f.TypePref == "C" ? raw.TrimEnd() : v;
                    else if (v.Length == 0 || v.Trim('*').Length == 0) row[i] = DBNull.Value;
                    else if (t == typeof(decimal))
                    {
                        decimal d;
                        row[i] = decimal.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (object)d : DBNull.Value;
                    }
                    else if (t == typeof(DateTime))
                    {
                        DateTime d;
                        row[i] = DateTime.TryParseExact(v, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? (object)d : DBNull.Value;
                    }
                    else if (t == typeof(bool))
                        row[i] = "TtYy".IndexOf(v[0]) >= 0 ? (object)true : ("FfNn".IndexOf(v[0]) >= 0 ? (object)false : DBNull.Value);
                }
                table.Rows.Add(row);
            }
            // All loaded rows are marked Unchanged, so the table starts with no pending changes.
            table.AcceptChanges();
            return table;
        }
    }

    /// <summary>Code pages of DBF files: the language driver byte and text conversion
    /// (1125, Ukrainian DOS, is built from 866, since the runtime has no such encoding).</summary>
    internal static class DbfCodePage
    {
        public static byte LanguageDriverId(int codePage)
        {
            // Code pages without a case here, 1125 and 21866 among them, get 0, which
            // FromLanguageDriverId reads back as 866.
            switch (codePage)
            {
                case 866: return 0x65;
                case 1251: return 0xC9;
                case 437: return 0x01;
                case 1252: return 0x03;
                default: return 0x00;
            }
        }

        public static int FromLanguageDriverId(byte id)
        {
            // Two bytes each map to 866 and to 1251, and any unknown byte, 0 included, maps to
            // 866.
            switch (id)
            {
                case 0x26: case 0x65: return 866;
                case 0xC9: case 0x57: return 1251;
                case 0x01: return 437;
                case 0x03: return 1252;
                default: return 866;
            }
        }

        /// <summary>
        /// Built on first use and shared after that.
        /// </summary>
        private static char[] cp1125;

        private static char[] Cp1125Table()
        {
            if (cp1125 == null)
            {
                // Takes the 256 characters of code page 866 and replaces the 16 positions from
                // 0xF0 with the characters of upper, in order.
                byte[] all = new byte[256];
                for (int i = 0; i < 256; i++) all[i] = (byte)i;
                char[] t = Encoding.GetEncoding(866).GetChars(all);
                string upper = "ЁёҐґЄєІіЇї·√№¤■\u00A0";
                for (int i = 0; i < 16; i++) t[0xF0 + i] = upper[i];
                cp1125 = t;
            }
            return cp1125;
        }

        public static byte[] Encode(string s, int codePage)
        {
            // For 1125 each character becomes its index in the table, one byte per character, and
            // a character not in the table becomes '?'.
            if (codePage != 1125) return Encoding.GetEncoding(codePage).GetBytes(s);
            char[] table = Cp1125Table();
            byte[] result = new byte[s.Length];
            for (int i = 0; i < s.Length; i++)
            {
                int b = Array.IndexOf(table, s[i]);
                result[i] = b >= 0 ? (byte)b : (byte)'?';
            }
            return result;
        }

        public static string Decode(byte[] data, int offset, int count, int codePage)
        {
            // For 1125 each byte indexes the table directly, so every byte value decodes to some
            // character.
            if (codePage != 1125) return Encoding.GetEncoding(codePage).GetString(data, offset, count);
            char[] table = Cp1125Table();
            char[] chars = new char[count];
            for (int i = 0; i < count; i++) chars[i] = table[data[offset + i]];
            return new string(chars);
        }
    }

    /// <summary>Paths as the program writes them (with '\'), on any system.</summary>
    internal static class DbfPath
    {
        public static string Native(string path)
        {
            // On Windows the path is left unchanged; elsewhere each '\' becomes the system
            // separator.
            return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>The file a path names, matching each part without regard to letter case; null if none.</summary>
        public static string Resolve(string path)
        {
            // An exact match is returned as given. Otherwise the full path is walked from its
            // root, taking each part as is if it exists, else the first entry whose name equals it
            // ignoring case. For example, data/Export/bank.dbf can resolve to
            // data/export/BANK.DBF.
            if (File.Exists(path)) return path;
            string full = Path.GetFullPath(path);
            string root = Path.GetPathRoot(full);
            string current = root;
            foreach (string part in full.Substring(root.Length).Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries))
            {
                string next = Path.Combine(current, part);
                if (!File.Exists(next) && !Directory.Exists(next))
                {
                    next = null;
                    if (Directory.Exists(current))
                        foreach (string entry in Directory.GetFileSystemEntries(current))
                            if (string.Equals(Path.GetFileName(entry), part, StringComparison.OrdinalIgnoreCase)) { next = entry; break; }
                    // A part with no match gives null, as does a final entry that is a directory.
                    if (next == null) return null;
                }
                current = next;
            }
            return File.Exists(current) ? current : null;
        }

        /// <summary>An existing file named fileName (any letter case) in folder, or null.</summary>
        public static string FindInFolder(string folder, string fileName)
        {
            // A missing folder gives null, so the caller builds the path itself and FileStream
            // then fails to open it.
            if (!Directory.Exists(folder)) return null;
            foreach (string f in Directory.GetFiles(folder))
                if (string.Equals(Path.GetFileName(f), fileName, StringComparison.OrdinalIgnoreCase)) return f;
            return null;
        }
    }
}
