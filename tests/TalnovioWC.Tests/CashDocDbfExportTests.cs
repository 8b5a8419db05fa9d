using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Talnovio.WC.CashDoc;
using Xunit;

namespace TalnovioWC.Tests
{
    /// <summary>
    /// The bank file of ExportCashDocToDBF (format 6, "aval"): the template copied into the export
    /// folder is read with ParseDBF.ReadDBF, its rows are cleared and filled with the values as the
    /// export makes them (text from the document lines), and DBF.DataTableSaveToDBF writes it over
    /// the copy with the export's field descriptions and the code page picked on the window (866).
    /// </summary>
    public class CashDocDbfExportTests
    {
        [Fact]
        public void BankFileWrittenInCodePage866ReadsBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), "cashdoc_export_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                // The bank's template, as it lies in the export folder after copyEtalon.
                DataTable etalon = new DataTable("aval");
                etalon.Columns.Add("FIO", typeof(string));
                etalon.Columns.Add("ACCT_CARD", typeof(string));
                etalon.Columns.Add("ID_CODE", typeof(string));
                etalon.Columns.Add("SUMA", typeof(decimal));
                etalon.Columns.Add("TRAN_DATE", typeof(DateTime));
                DBF.DataTableSaveToDBF(etalon, folder, "aval", 866, new Dictionary<string, DBF.dbf_field_info> {
                    { "FIO", info("FIO", "C", 50, 0) }, { "ACCT_CARD", info("ACCT_CARD", "C", 20, 0) },
                    { "ID_CODE", info("ID_CODE", "C", 10, 0) }, { "SUMA", info("SUMA", "N", 10, 3) } });

                // cmdDarrccmmDbExport, format 6: the path is upper-cased, the values are text.
                DataTable tableDBF = ParseDBF.ReadDBF((folder + "\\aval").ToUpper() + ".DBF", "NOTUSE", "NOTUSE");
                tableDBF.Rows.Clear();
                DateTime date = new DateTime(2026, 12, 14);
                DataRow newRow = tableDBF.NewRow();
                newRow["FIO"] = "Шевченко Тарас Iванович";
                newRow["ACCT_CARD"] = "26251234567890";
                newRow["ID_CODE"] = "1234567890";
                newRow["SUMA"] = 1234.56d.ToString("0.00");
                newRow["TRAN_DATE"] = date.ToShortDateString();
                tableDBF.Rows.Add(newRow);
                Dictionary<string, DBF.dbf_field_info> exportTypes = new Dictionary<string, DBF.dbf_field_info>();
                exportTypes.Add("ACCT_CARD", info("SUMA", "N", 10, 3));
                exportTypes.Add("FIO", info("FIO", "C", 50, 0));
                exportTypes.Add("ID_CODE", info("ID_CODE", "C", 10, 0));
                exportTypes.Add("SUMA", info("SUMA", "N", 10, 3));
                DBF.DataTableSaveToDBF(tableDBF, folder, "aval", 866, exportTypes);

                Assert.Single(Directory.GetFiles(folder));
                DataTable back = ParseDBF.ReadDBF(Path.Combine(folder, "aval.dbf"), "NOTUSE", "NOTUSE");
                Assert.Equal(1, back.Rows.Count);
                Assert.Equal("Шевченко Тарас Iванович", back.Rows[0]["FIO"]);
                Assert.Equal("26251234567890", back.Rows[0]["ACCT_CARD"]);
                Assert.Equal(1234.56m, (decimal)back.Rows[0]["SUMA"]);
                Assert.Equal(date, (DateTime)back.Rows[0]["TRAN_DATE"]);
                // The name is stored in code page 866 and the header names it.
                byte[] raw = File.ReadAllBytes(Directory.GetFiles(folder)[0]);
                Assert.Equal(0x65, raw[29]);
                byte[] name866 = System.Text.Encoding.GetEncoding(866).GetBytes("Шевченко");
                int header = BitConverter.ToInt16(raw, 8);
                Assert.Equal(name866, new ArraySegment<byte>(raw, header + 1, name866.Length));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        private static DBF.dbf_field_info info(string name, string type, int length, int precission)
        {
            DBF.dbf_field_info f = new DBF.dbf_field_info();
            f.Name = name; f.TypePref = type; f.length = length; f.precission = precission;
            return f;
        }
    }
}
