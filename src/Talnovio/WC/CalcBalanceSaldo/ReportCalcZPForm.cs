namespace Talnovio.WC.CalcBalanceSaldo
{
    #region

    using System.Windows.Forms;
    using Talnovio.DataModels;
    using Talnovio.ManagerConnection;  
    using PerpetuumSoft.Reporting.Components;
    using Talnovio.SimpleReport;

    #endregion


    //--------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Класс для вывода отчета
    /// </summary>
    public class ReportCalcZPForm : DefaultSimpleReportForOneTable
    {
        //--------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Конструктор для создания класса вывода отчета
        /// </summary>
        public ReportCalcZPForm(ManagerConnectionSystem manConnection, FilterModel fdm,
            string repName, ReportManager reportManager, string nameDataSource,
            object dataSource, Form ownerForm)
            : base(manConnection, fdm, repName,
                reportManager, nameDataSource, dataSource, ownerForm)
        {
        }

        //--------------------------------------------------------------------------------------------------------
       protected override void initDataSet()
        {
           
        }


        //-------------------------------------------------------------------------------------------
        //-------------------------------------------------------------------------------------------
    }
}
