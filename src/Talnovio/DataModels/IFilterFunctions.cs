/*
 * Filter contract giving one expression for DataView filtering, one for SQL, and a usability
 * check.
 */
namespace Talnovio.DataModels
{
    #region Filter managment

    public interface IFilterFunctions
    {
        #region Interface Methods

        string getExpressionForDataView();

        string getExpressionForQuery();

        bool canUseFilter();

        #endregion Interface Methods
    }

    #endregion Filter managment
}
