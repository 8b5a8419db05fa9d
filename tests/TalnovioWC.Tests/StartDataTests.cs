using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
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

            IManagerCoordinationSystem preloadCoordinationSys = new ManagerCoordinationSystem(ref connAUTORIZ);
            string[] preloadTables = CommonListWindowForTables.getPreloadTables(ref autorisationSys, ref preloadCoordinationSys, "WC");
            Assert.NotNull(preloadTables);
            Assert.Contains("CURDATECALCZP", preloadTables);

            IManagerCoordinationSystem managerCoordinationSys = new ManagerCoordinationSystem(ref managerConnectionSys, ref autorisationSys, preloadTables);
            using (Form owner = new Form())
            {
                IOpenSelect openSelectFunctions = new DefaultIOpenSelectRelease(owner, managerCoordinationSys, autorisationSys);
                string[] foreignTables = { "REGISTREDBD", "USERSPROG", "PRELOADTABLES" };
                managerCoordinationSys.loadForeignTables(ref connAUTORIZ, ref autorisationSys, ref foreignTables);

                DataSetForWageCalc wageCalc = managerCoordinationSys.getSingletonDataSetForWageCalc(ref openSelectFunctions);
                DataSet ds = wageCalc.getDataSetForWageCalc();
                foreach (string t in new[] { "SNU", "MINZP", "MAXZP", "PROGITMIN", "SOCL", "PNTAX", "ESVTAX", "TYPEESV",
                    "TYPEGROUPSNU", "TYPEOPERATIONDIV", "TYPEOPERATIONMULT", "SOURCEFINANCE", "OPTIONSPROG", "GRAPH" })
                    Assert.True(ds.Tables[t].Rows.Count > 0, t + " is empty in the wage-calculation set");
                foreach (string t in new[] { "SOTRUDNIK", "TABEL", "CONSTANTCH", "ONCECH", "PRIVILEGE", "JOURNALCALCZP",
                    "JOURNALNAK", "SNUDEPENDENCE", "REMITTEE" })
                    Assert.NotNull(ds.Tables[t]);

                DataModel cur = openSelectFunctions.getDataModelForTable("CURDATECALCZP");
                DateTime month = (DateTime)cur.getRow(0)["DCURDATECALCZP"];
                Assert.Equal(month, wageCalc.DATER);

                DataModel props = openSelectFunctions.getDataModelForTable("PROPS");
                Assert.NotEqual("", props.getRow(0)["NAMEORG"].ToString());

                DataModel options = openSelectFunctions.getDataModelForTable("OPTIONSPROG");
                Assert.Equal("YES", options.findFirstRow("NAMEOPTIONSPROG", "ISCALCESV2015AFTER2016", "VARCHAR")["VALUEOPTIONSPROG"].ToString());
            }
        }
    }
}
