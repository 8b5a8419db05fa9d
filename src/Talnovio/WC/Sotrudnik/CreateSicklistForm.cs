namespace Talnovio.WC.Sotrudnik
{
    using System;
    using Talnovio.DataModels;
    using Talnovio.ManagerAutorisation;

    /// <summary>
    /// Розрахунок лікарняного, що почався до 04.07.2015 р. It uses the controls and the calculation
    /// of CreateSicklist2015Form; only the date check is the other way round (a begin date from
    /// 04.07.2015 on belongs to the 2015 form).
    /// </summary>
    public class CreateSicklistForm : CreateSicklist2015Form
    {
        public CreateSicklistForm()
            : base()
        {
        }

        public CreateSicklistForm(DataModel masterDataModel, FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys, string id_sotrudnik)
            : base(masterDataModel, fdm, mcs, aSys, id_sotrudnik)
        {
            this.Text = "Розрахунок лікарняного (до 04.07.2015 р.)";
        }

        protected override bool isBeginDateForOtherCalc(DateTime beginDate, DateTime borderDate)
        {
            return beginDate >= borderDate;
        }
    }
}
