namespace Talnovio.OneTableViewBaseForms
{
    /*
     * Состояния формы
     */
    public enum FormStates
    {
        /// <summary>
        /// The two open modes a table window supports; both open the selection for editing.
        /// </summary>
        SELECT_EDIT,    //Форма выборки с открытием ее на редактирование
        SELECT_ID_EDIT     //Форма выборки по id с открытием ее на редактирвоание.                                                  
    }
}
