/*
 * Runs the main window's start sequence by hand against the WC and ADM databases and checks what
 * it produces. One test adds a throwaway employee with a salary and a full timesheet for the
 * current calculation month. It runs the wage calculation for that employee alone and compares the
 * journal totals with the shipped rates, then removes every row of the employee. The other test
 * checks that the preload list, the foreign tables and the wage-calculation data set are filled.
 * It also checks that the set's month matches CURDATECALCZP and that the organisation properties
 * and one program option are present.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.DataModels;
using Talnovio.ManagerAutorisation;
using Talnovio.ManagerConnection;
using Talnovio.ManagerCoordination;
using Talnovio.OneTableViewBaseForms;
using Xunit;

namespace TalnovioWC.Tests
{
    /// <summary>
    /// The data part of MainForm_Load, step by step as it does it: sign-in on ADM, the preload list
    /// from ADM, the coordinator with the preloaded WC tables, the foreign ADM tables and the
    /// wage-calculation data set, then the rows the title and the buttons are made from.
    /// </summary>
    public class StartDataTests
    {
        [Fact]
        public void WageCalculationOfAnEmployee()
        {
            TestSettings.EnsureConfigBesideExecutable();
            ArrayList error = new ArrayList();
            ManagerConnectionSystem connAUTORIZ = new ManagerConnectionSystem();
            ManagerConnectionSystem.ConfigManagerConnectionForDataBase(ref connAUTORIZ, "ADM");
            AutorisationSystem autorisationSys = new AutorisationSystem();
            Assert.True(autorisationSys.Autorisation(connAUTORIZ.getNewOpenConnection(ref error), "ADMIN", "admin", ref error));
            ManagerConnectionSystem wc = new ManagerConnectionSystem();
            ManagerConnectionSystem.ConfigManagerConnection(ref wc);

            // An employee on a salary of 20000 who worked the whole month (the set-up month's norm).
            int id;
            // The employee, its standing salary and its timesheet go in one transaction, committed
            // before the calculation starts, so the rows exist for whatever connection the
            // calculation reads through.
            using (FbConnection c = wc.getNewConnection(ref error))
            {
                c.Open();
                using (FbTransaction tr = c.BeginTransaction())
                {
                    // RETURNING hands back the new ID_SOTRUDNIK as the scalar; the cast expects it
                    // as an int.
                    id = (int)new FbCommand("insert into SOTRUDNIK (TABNUMBER, FIO, BEGWORKDATE, ID_DEPARTMANTS, ID_POSITIONS, ID_GRAPH, ID_PENTAX, ID_SOURCEFINANCE, ID_TYPEASSURANCE, ID_TYPEESV, PAYPLACE, PROFTAXCALC, OUTWORKTAXCALC, MODEL_ID, USER_ID) values ('9997', 'Тест Розрахунок', '2020-01-01', 1, 1, 1, 1, 1, 1, 1, 1, '0', '0', 0, 1) returning ID_SOTRUDNIK", c, tr).ExecuteScalar();
                    // A standing accrual on SNU 1 of 20000 with an open end, on graph 1.
                    new FbCommand("insert into CONSTANTCH (ID_SOTRUDNIK, ID_SNU, BEGINDATE, ENDDATE, SUMAVALUE, PROCENTVALUE, ID_GRAPH, ID_KEKV, ID_SOURCE, MODEL_ID, USER_ID) values (" + id + ", 1, '2020-01-01', '2099-12-31', 20000, 0, 1, 1, 1, 0, 1)", c, tr).ExecuteNonQuery();
                    // The timesheet copies the norm days and hours of graph type 1 for the current
                    // calculation month, so the employee worked exactly the norm. If GRAPH has no
                    // row for that month, nothing is inserted.
                    new FbCommand("insert into TABEL (ID_SOTRUDNIK, ID_GRAPH, DATEGRAPH, WORKDAYS, WORKHOURS, NIGHTHOURS, HOLIDAYHOURS, MODEL_ID, USER_ID) select " + id + ", 1, c.DCURDATECALCZP, g.AMOUNTWORKDAYS, g.AMOUNTWORKHOURS, 0, 0, 0, 1 from CURDATECALCZP c join GRAPH g on g.ID_TYPEGRAPH = 1 and g.DATAGRAPH = c.DCURDATECALCZP", c, tr).ExecuteNonQuery();
                    tr.Commit();
                }
            }
            // Everything after the inserts sits inside try, so the finally removes the employee
            // even when the calculation or an assertion fails.
            try
            {
                IManagerCoordinationSystem preloadCoordinationSys = new ManagerCoordinationSystem(ref connAUTORIZ);
                string[] preloadTables = CommonListWindowForTables.getPreloadTables(ref autorisationSys, ref preloadCoordinationSys, "WC");
                IManagerCoordinationSystem mcs = new ManagerCoordinationSystem(ref wc, ref autorisationSys, preloadTables);
                // The owner form only serves the select helper and is disposed once the
                // calculation has run.
                using (Form owner = new Form())
                {
                    IOpenSelect openSelectFunctions = new DefaultIOpenSelectRelease(owner, mcs, autorisationSys);
                    DataSetForWageCalc dataSetForWageCalc = mcs.getSingletonDataSetForWageCalc(ref openSelectFunctions);
                    // As CalcZPForm.calcSotruniksFromDep does it for each employee.
                    List<DataSetForWageCalc.ErrorInfo> errors;
                    // The errors from adding the employee to the set are not checked; a failed add
                    // shows up in the journal sums below.
                    dataSetForWageCalc.addSotrudnikForCondition(id, out errors);
                    new WageCalc(ref dataSetForWageCalc, id).calcZP(id.ToString());
                }

                using (FbConnection c = wc.getNewConnection(ref error))
                {
                    c.Open();
                    using (FbTransaction tr = c.BeginTransaction())
                    {
                        object salary = new FbCommand("select sum(S) from JOURNALCALCZP where ID_SOTRUDNIK = " + id + " and CODESNU = '2010'", c, tr).ExecuteScalar();
                        object incomeTax = new FbCommand("select sum(S) from JOURNALCALCZP where ID_SOTRUDNIK = " + id + " and CODESNU = '681'", c, tr).ExecuteScalar();
                        object esv = new FbCommand("select sum(S) from JOURNALCALCZP where ID_SOTRUDNIK = " + id + " and ID_TYPENFZP = 6", c, tr).ExecuteScalar();
                        object levy = new FbCommand("select sum(S) from JOURNALCALCZP where ID_SOTRUDNIK = " + id + " and CODESNU = '381'", c, tr).ExecuteScalar();
                        // The shipped rates: income tax 18 %, the employer's ESV 22 %; the military levy
                        // rate is the program's own (1.5 %).
                        Assert.Equal(300.0, Convert.ToDouble(levy));
                        Assert.Equal(20000.0, Convert.ToDouble(salary));
                        Assert.Equal(3600.0, Convert.ToDouble(incomeTax));
                        Assert.Equal(4400.0, Convert.ToDouble(esv));
                    }
                }
            }
            finally
            {
                using (FbConnection c = wc.getNewConnection(ref error))
                {
                    c.Open();
                    using (FbTransaction tr = c.BeginTransaction())
                    {
                        // SOTRUDNIK comes last, after every table that holds rows of the employee.
                        foreach (string t in new[] { "JOURNALCALCZP", "JOURNALNAK", "TABEL", "CONSTANTCH", "ONCECH", "SOTRUDNIK" })
                            new FbCommand("delete from " + t + " where ID_SOTRUDNIK = " + id, c, tr).ExecuteNonQuery();
                        tr.Commit();
                    }
                }
            }
        }

        [Fact]
        public void StartReadsEverythingItNeeds()
        {
            TestSettings.EnsureConfigBesideExecutable();
            ArrayList error = new ArrayList();
            ManagerConnectionSystem connAUTORIZ = new ManagerConnectionSystem();
            ManagerConnectionSystem.ConfigManagerConnectionForDataBase(ref connAUTORIZ, "ADM");
            AutorisationSystem autorisationSys = new AutorisationSystem();
            Assert.True(autorisationSys.Autorisation(connAUTORIZ.getNewOpenConnection(ref error), "ADMIN", "admin", ref error));

            ManagerConnectionSystem managerConnectionSys = new ManagerConnectionSystem();
            ManagerConnectionSystem.ConfigManagerConnection(ref managerConnectionSys);

            // The preload list comes from ADM for the WC program and must include the
            // current-month table, which the checks below read through the select helper.
            IManagerCoordinationSystem preloadCoordinationSys = new ManagerCoordinationSystem(ref connAUTORIZ);
            string[] preloadTables = CommonListWindowForTables.getPreloadTables(ref autorisationSys, ref preloadCoordinationSys, "WC");
            Assert.NotNull(preloadTables);
            Assert.Contains("CURDATECALCZP", preloadTables);

            IManagerCoordinationSystem managerCoordinationSys = new ManagerCoordinationSystem(ref managerConnectionSys, ref autorisationSys, preloadTables);
            using (Form owner = new Form())
            {
                IOpenSelect openSelectFunctions = new DefaultIOpenSelectRelease(owner, managerCoordinationSys, autorisationSys);
                string[] foreignTables = { "REGISTREDBD", "USERSPROG", "PRELOADTABLES" };
                // The foreign tables are loaded before the wage-calculation set is first
                // requested, the same order as the main window's load.
                managerCoordinationSys.loadForeignTables(ref connAUTORIZ, ref autorisationSys, ref foreignTables);

                DataSetForWageCalc wageCalc = managerCoordinationSys.getSingletonDataSetForWageCalc(ref openSelectFunctions);
                DataSet ds = wageCalc.getDataSetForWageCalc();
                // These reference tables must already be filled by the start data.
                foreach (string t in new[] { "SNU", "MINZP", "MAXZP", "PROGITMIN", "SOCL", "PNTAX", "ESVTAX", "TYPEESV",
                    "TYPEGROUPSNU", "TYPEOPERATIONDIV", "TYPEOPERATIONMULT", "SOURCEFINANCE", "OPTIONSPROG", "GRAPH" })
                    Assert.True(ds.Tables[t].Rows.Count > 0, t + " is empty in the wage-calculation set");
                // These hold per-employee data and may be empty; they only need to exist in the
                // set.
                foreach (string t in new[] { "SOTRUDNIK", "TABEL", "CONSTANTCH", "ONCECH", "PRIVILEGE", "JOURNALCALCZP",
                    "JOURNALNAK", "SNUDEPENDENCE", "REMITTEE" })
                    Assert.NotNull(ds.Tables[t]);

                DataModel cur = openSelectFunctions.getDataModelForTable("CURDATECALCZP");
                // Row 0 of CURDATECALCZP holds the current calculation month, and the set's DATER
                // must equal it.
                DateTime month = (DateTime)cur.getRow(0)["DCURDATECALCZP"];
                Assert.Equal(month, wageCalc.DATER);

                DataModel props = openSelectFunctions.getDataModelForTable("PROPS");
                // NAMEORG of the first PROPS row must not be empty.
                Assert.NotEqual("", props.getRow(0)["NAMEORG"].ToString());

                DataModel options = openSelectFunctions.getDataModelForTable("OPTIONSPROG");
                // findFirstRow looks the option up by its VARCHAR name; the start data must have
                // ISCALCESV2015AFTER2016 set to YES.
                Assert.Equal("YES", options.findFirstRow("NAMEOPTIONSPROG", "ISCALCESV2015AFTER2016", "VARCHAR")["VALUEOPTIONSPROG"].ToString());
            }
        }
    }
}
