namespace Talnovio.WC.Sotrudnik
{
    using Talnovio.DataModels;
    using Talnovio.ManagerAutorisation;

    /// <summary>
    /// Розрахунок відпустки по пологам, що почалася до 04.07.2015 р.: the sick-leave calculation
    /// before 04.07.2015 (CreateSicklistForm) with all days paid at the social insurance's expense.
    /// </summary>
    public class CreateSicklistPForm : CreateSicklistForm
    {
        public CreateSicklistPForm()
            : base()
        {
        }

        public CreateSicklistPForm(DataModel masterDataModel, FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys, string id_sotrudnik)
            : base(masterDataModel, fdm, mcs, aSys, id_sotrudnik)
        {
            this.Text = "Розрахунок відпустки по пологам (до 04.07.2015 р.)";
            setCalcOnlyForSocialInsurance();
        }
    }
}
