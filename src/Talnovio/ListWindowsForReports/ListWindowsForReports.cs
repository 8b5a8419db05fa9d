/*
 * Builds a table that pairs report code strings with factory delegates that create the window for
 * each report. The constructor calls createLinkes, so every constructed instance already holds the
 * full table in the public linkes array. Each entry is a WindowForReportInfo struct holding a code
 * and a TDelegate, which takes a CreateReportWindowParam and returns an
 * IForOneTableViewFilterBaseForm. Callers read linkes to find the factory for a code and invoke
 * it; this class performs no lookup and creates no window itself.
 */
using System;
using Talnovio.DataModels;

namespace Talnovio.ListWindowsForReports
{
    /// <summary>
    /// Nothing here is static, so each instance builds and owns its own table, and changes to one
    /// instance's entries do not affect another's.
    /// </summary>
    public class ListWindowsForReports
    {
        /// <summary>
        /// Each call allocates a new array and replaces linkes, so a caller still holding the
        /// earlier array keeps the old entries. No check for duplicate codes is made; a repeated
        /// code would simply occupy two slots.
        /// </summary>
        public void createLinkes()
        {
            // The length must equal the number of entries filled below, which is 46, indices 0 to
            // 45. Adding a code without raising this number throws IndexOutOfRangeException.
            // Raising it without filling the new slot leaves an entry whose nameReport and
            // nameDelegate are both null.
            linkes = new WindowForReportInfo[46];
            // Array elements are variables, so these struct fields are set in place. The same
            // assignment through a property or a List indexer would not compile, because it would
            // modify a temporary copy.
            linkes[0].nameReport = "REPORT_FORMP50";
            // The static createWindow method group is converted to TDelegate at compile time. A
            // form whose createWindow takes a different parameter, or returns a type not
            // assignable to IForOneTableViewFilterBaseForm, fails the build here rather than at
            // run time. Nothing is invoked yet; a window is created only when a caller calls the
            // delegate.
            linkes[0].nameDelegate = Talnovio.WC.Reports.FormP50.ReportFormP50MainForm.createWindow;
            linkes[1].nameReport = "REPORT_FORMP50_V_2";
            linkes[1].nameDelegate = Talnovio.WC.Reports.WageCalcListSotrudnikForm.WageListSotrudnikFormMainForm.createWindow;
            linkes[2].nameReport = "REPORT_WAGECALCLIST";
            linkes[2].nameDelegate = Talnovio.WC.Reports.WageCalcLists.WageCalcListsForm.createWindow;
            linkes[3].nameReport = "REPORT_IMPORTDBFROMCHIZH";
            linkes[3].nameDelegate = Talnovio.WC.Report.ImportDBFromPrivinix.ReportImportDBFromPrivinixForm.createWindow;
            linkes[4].nameReport = "REPORT_CALCZP";
            linkes[4].nameDelegate = Talnovio.WC.Report.CalcZP.CalcZPForm.createWindow;
            linkes[5].nameReport = "REPORT_PERCENT_RECOUNT";
            linkes[5].nameDelegate = Talnovio.WC.PersentRecount.PercentRecountReportForm.createWindow;
            linkes[6].nameReport = "REPORT_WAGECALC_TOTAL_DEP";
            linkes[6].nameDelegate = Talnovio.WC.Reports.WageCalcTotalDep.WageCalcTotalDepForm.createWindow;
            linkes[7].nameReport = "REPORT_SOURCEFIN_MO_5";
            linkes[7].nameDelegate = Talnovio.WC.Reports.SourceFinMO5.SourceFinMO5Form.createWindow;
            linkes[8].nameReport = "REPORT_RECRUITMENT";
            linkes[8].nameDelegate = Talnovio.WC.Recruitment.RecruitmentForm.createWindow;
            linkes[9].nameReport = "REPORT_NFZP";
            linkes[9].nameDelegate = Talnovio.WC.Reports.NFZP.NFzpReportForm.createWindow;
            linkes[10].nameReport = "REPORT_PFF_EXPORT";
            linkes[10].nameDelegate = Talnovio.WC.Reports.PffExportToDbf.PffExportForm.createWindow;
            linkes[11].nameReport = "REPORT_1DF_EXPORT";
            linkes[11].nameDelegate = Talnovio.WC.Reports._DFExportToDbf.FormForReport1DfExportToDbf.createWindow;
            linkes[12].nameReport = "REPORT_TRANSITIONMONTH";
            linkes[12].nameDelegate = Talnovio.WC.Transitionmonth.TransitionmonthForm.createWindow;
            linkes[13].nameReport = "REPORT_KATSNUSUMS";
            linkes[13].nameDelegate = Talnovio.WC.Reports.KategorySotrSums.KategorySotrSumsForm.createWindow;
            linkes[14].nameReport = "REPORT_WAGE_NAKL";
            linkes[14].nameDelegate = Talnovio.WC.Report.JournalNakInfo.JournalNakInfoForm.createWindow;
            linkes[15].nameReport = "REPORT_PNTAX_UPPER";
            linkes[15].nameDelegate = Talnovio.WC.Reports.PnTaxUpperMax.SumPnTaxUpperMaxForm.createWindow;
            linkes[16].nameReport = "REPORT_ESV_UPPER";
            linkes[16].nameDelegate = Talnovio.WC.Reports.ESVUpperMax.EsvUpperForm.createWindow;
            linkes[17].nameReport = "REPORT_GET_INFO_NU_LIST_FROM_CONSTANTCH";
            linkes[17].nameDelegate = Talnovio.WC.Reports.GetInfoForNuFromConstantch.GetInfoForNuFromConstantchForm.createWindow;
            linkes[18].nameReport = "REPORT_SLD_SUMS";
            linkes[18].nameDelegate = Talnovio.Report.SaldoSums.SaldoSumsForm.createWindow;
            linkes[19].nameReport = "REPORT_RECALCPN";
            linkes[19].nameDelegate = Talnovio.WC.RecalcPN.RecalcPnForm.createWindow;
            linkes[20].nameReport = "REPORT_PAYD_SUMS";
            linkes[20].nameDelegate = Talnovio.WC.Reports.PaydSums.PaydSumsReportForm.createWindow;
            linkes[21].nameReport = "REPORT_BALNCE";
            linkes[21].nameDelegate = Talnovio.WC.Reports.BalanceInfo.BalabceInfoForm.createWindow;
            linkes[22].nameReport = "REPORT_CALC_BALANCESALDO";
            linkes[22].nameDelegate = Talnovio.WC.CalcBalanceSaldo.CalcBalanceSaldoForm.createWindow;
            linkes[23].nameReport = "CHANGE_CUR_DATE_BALANCE";
            linkes[23].nameDelegate = Talnovio.WC.ChangeCurDateBalance.ChangeCurDateBalanceForm.createWindow;
            linkes[24].nameReport = "CHANGE_CUR_DATE_DOC";
            linkes[24].nameDelegate = Talnovio.WC.ChangeCurDateDoc.ChangeCurDateDocForm.createWindow;
            linkes[25].nameReport = "REPORT_WAGE_DECLARACIYA";
            linkes[25].nameDelegate = Talnovio.WC.Report.SpravkaForDeclaraciya.SpravkaForDeclaraciyaForm.createWindow;
            linkes[26].nameReport = "REPORT_WAGE_DECLARACIYA2";
            linkes[26].nameDelegate = Talnovio.WC.Report.SpravkaForDeclaraciya2.SpravkaForDeclaraciya2Form.createWindow;
            linkes[27].nameReport = "REPORT_1DF_EXPORT_XML";
            linkes[27].nameDelegate = Talnovio.WC.Reports._DFExportToDbf.Export1DfToXMLForm.createWindow;
            linkes[28].nameReport = "MEDIUM_PROC_POSITION_SNU";
            linkes[28].nameDelegate = Talnovio.WC.Report.MediumProcentFromPositionsSnu.MediumProcentFromPositionSnuForm.createWindow;
            linkes[29].nameReport = "REPORT_RECALCINDEXATIONS";
            linkes[29].nameDelegate = Talnovio.WC.RecalcIndexations.RecalcIndexationsForm.createWindow;
            linkes[30].nameReport = "REPORT_RECALCPN2";
            linkes[30].nameDelegate = Talnovio.WC.Reports.RecalcPn.RecalcPnReportForm.createWindow;
            linkes[31].nameReport = "REP_PFF_EXP_MDOC";
            linkes[31].nameDelegate = Talnovio.WC.Reports.PffExportToDbfMedoc.PffExportToDbfMedocForm.createWindow;
            linkes[32].nameReport = "REPORT_OBOROTKASCHET";
            linkes[32].nameDelegate = Talnovio.WC.OborotkaForSchet.OborotkaForSchetForm.createWindow;
            linkes[33].nameReport = "REPORT_MO8";
            linkes[33].nameDelegate = Talnovio.WC.Reports.MO8.MO8Form.createWindow;
            linkes[34].nameReport = "REPORT_OBOROTKA_ADVANCES";
            // This factory comes from outside the Talnovio namespace. The entry only needs a
            // createWindow whose signature converts to TDelegate.
            linkes[34].nameDelegate = Quamebex.WC.Reports.Oborotka_advances.Oborotla_advancesForm.createWindow;
            linkes[35].nameReport = "REPORT_MO4";
            linkes[35].nameDelegate = Talnovio.WC.Reports.MO4.MO4Form.createWindow;
            linkes[36].nameReport = "REPORT_MO6";
            linkes[36].nameDelegate = Talnovio.WC.Reports.MO6.MO6Form.createWindow;
            linkes[37].nameReport = "REPORT_BALANCE_OBOROTKA_DET";
            linkes[37].nameDelegate = Talnovio.WC.Reports.BalanceOborotkaDet.BalanceOborotkaDetForm.createWindow;
            linkes[38].nameReport = "REPORT_PRINT_RECALC_PN_FROM_YEAR";
            linkes[38].nameDelegate = Talnovio.WC.Report.PrintRecalcpnFromYear.PrintRecalcpnFromYearForm.createWindow;
            linkes[39].nameReport = "REPORT_NFZP2";
            linkes[39].nameDelegate = Talnovio.WC.Reports.NFZP2.NFzpReport2Form.createWindow;
            linkes[40].nameReport = "REPORT_QRECRUITMENT";
            linkes[40].nameDelegate = Talnovio.WC.QRecruitment.QRecruitmentForm.createWindow;
            linkes[41].nameReport = "REPORT_RECALCZP";
            linkes[41].nameDelegate = Talnovio.WC.Report.ReCalcZP.ReCalcZPForm.createWindow;
            linkes[42].nameReport = "REPORT_PAYROLL_CALCULATION_XLS";
            linkes[42].nameDelegate = Talnovio.WC.Reports.PayrollCalculationReportExls.PayrollCalculationReportXlsForm.createWindow;
            linkes[43].nameReport = "REPORT_MO5_XLS";
            linkes[43].nameDelegate = Talnovio.WC.Reports.MO5_XLS.MO5_XLSForm.createWindow;
            linkes[44].nameReport = "REPORT_CREATE_CASHDOC";
            linkes[44].nameDelegate = Talnovio.WC.Reports.CreateChashDocs.CreateChashDocsForm.createWindow;
            linkes[45].nameReport = "REPORT_FOR_ARCHIVATOR";
            // Index 45 is the last slot of the 46-element array, so any new code needs the next
            // index and a larger array.
            linkes[45].nameDelegate = Talnovio.Archivator.ArchivatorForm.createWindow;
        }

        /// <summary>
        /// The field is public and mutable, so any holder can replace the array or overwrite
        /// entries. It is null only until the constructor's call to createLinkes completes.
        /// </summary>
        public WindowForReportInfo[] linkes;
        public ListWindowsForReports()  // не изменять имя конструктора
        {
            // Filling the table here means it is ready as soon as the object exists, at the cost
            // of creating all 46 delegates for every instance.
            createLinkes();
        }

        /// <summary>
        /// As a value type, reading linkes[i] into a local copies both fields, so edits to that
        /// copy leave the array entry unchanged. The default value has both fields null.
        /// </summary>
        public struct WindowForReportInfo
        {
            /// <summary>
            /// Codes are stored exactly as written. Not all of them start with REPORT_, for example
            /// CHANGE_CUR_DATE_DOC, MEDIUM_PROC_POSITION_SNU and REP_PFF_EXP_MDOC, so a caller
            /// should not rely on a prefix.
            /// </summary>
            public String nameReport;
            /// <summary>
            /// The delegate type is nested in the struct, so outside code names it as
            /// ListWindowsForReports.WindowForReportInfo.TDelegate.
            /// </summary>
            public delegate IForOneTableViewFilterBaseForm TDelegate(CreateReportWindowParam param);
            /// <summary>
            /// Despite its name, this field holds the factory itself, not a name. Invoking it on a
            /// default entry, where it is null, throws NullReferenceException.
            /// </summary>
            public TDelegate nameDelegate;
        }
    }
}
