using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using PerpetuumSoft.Reporting.Components;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;
using Talnovio.SimpleReport;

namespace Talnovio.WC.Onleave
{
    /// <summary>
    /// Звіт-розрахунок відпустки для одного запису ONLEAVE: REPTABLE1 holds the calculation rows
    /// (ONLEAVECALC) with the employee and department, REPTABLE3 the ONLEAVE record and PROPS the
    /// company details.
    /// </summary>
    public class OnleaveReport : DefaultSimpleReportForOneTable
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="manConnection">Класс с информацией о подключении</param>
        /// <param name="fdm">Модель условий фильтра (ID_ONLEAVE)</param>
        /// <param name="repName">Название(Идентификатор) отчета</param>
        /// <param name="reportManager">Компонент формирования отчетов</param>
        /// <param name="nameDataSource">Имя набора данных, генерируемых в отчете</param>
        /// <param name="dataSource">Набор данных отчета</param>
        public OnleaveReport(ManagerConnectionSystem manConnection,
            FilterModel fdm, String repName, ReportManager reportManager,
            String nameDataSource, Object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName, reportManager, nameDataSource, dataSource, ownerForm)
        {
        }

        /// <summary>
        /// ID_ONLEAVE from the filter; -1 (no record) when it is missing or not a number.
        /// </summary>
        private static int getIdOnleave(FilterModel filterModel)
        {
            int id = -1;
            object value = FilterModel.getConstrainFromFilterModel("ID_ONLEAVE", filterModel);
            if (value == null || !int.TryParse(value.ToString(), out id))
            {
                id = -1;
            }
            return id;
        }

        private static StringBuilder createSqlTextForCalc()
        {
            StringBuilder sqlText = new StringBuilder();
            sqlText.Append("select olc.*, d.codedep, sotr.tabnumber, sotr.fio, sotr.idcode, ol.begindateonleave, ");
            sqlText.Append("ol.enddateonleave, ol.numberprikaz, ol.dateprikaz, ol.summedium, ol.id_sotrudnik, sotr.id_departmants ");
            sqlText.Append("from ONLEAVECALC olc ");
            sqlText.Append("left join ONLEAVE ol on ol.id_onleave=olc.id_onleave ");
            sqlText.Append("left join SOTRUDNIK sotr on ol.id_sotrudnik=sotr.id_sotrudnik ");
            sqlText.Append("left join DEPARTMANTS d on sotr.id_departmants=d.id_departmants ");
            sqlText.Append("where ol.id_onleave=@ID_ONLEAVE");
            return sqlText;
        }

        private static StringBuilder createSqlTextForOnleave()
        {
            return new StringBuilder("select o.*, sotr.tabnumber, sotr.fio from ONLEAVE o left join SOTRUDNIK sotr on o.id_sotrudnik=sotr.id_sotrudnik where o.id_onleave=@ID_ONLEAVE");
        }

        /// <summary>
        /// Реализация метода initDataSet: the three tables are filled for the record in the filter.
        /// </summary>
        protected override void initDataSet()
        {
            if (fdm == null)
            {
                return;
            }
            ArrayList errList = new ArrayList();
            FbConnection fbcConnect = managerConnection.getNewConnection(ref errList);
            try
            {
                fillTable(fbcConnect, createSqlTextForCalc().ToString(), "REPTABLE1");
                fillTable(fbcConnect, createSqlTextForOnleave().ToString(), "REPTABLE3");
                FbDataAdapter fdaProps = new FbDataAdapter("select * from PROPS", fbcConnect);
                fdaProps.Fill(DataSet, "PROPS");
            }
            finally
            {
                fbcConnect.Close();
                FbConnection.ClearPool(fbcConnect);
            }
        }

        private void fillTable(FbConnection fbcConnect, string sqlText, string tableName)
        {
            FbDataAdapter adapter = new FbDataAdapter(sqlText, fbcConnect);
            adapter.SelectCommand.Parameters.Add(new FbParameter("@ID_ONLEAVE", getIdOnleave(fdm)));
            adapter.Fill(DataSet, tableName);
        }
    }
}
