namespace Talnovio.DataModels
{
    /// <summary>
    /// What an add/edit form hands to its controls: opening and selecting from other tables
    /// (IOpenSelect) together with filling the form's foreign fields from the selected rows
    /// (IFillingSelected).
    /// </summary>
    public interface IFillingOpenSelected : IOpenSelect, IFillingSelected
    {
    }
}
