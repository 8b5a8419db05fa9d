/*
 * Supplies the base list window with its registry of table windows: createLinkes fills the
 * inherited linkes array with eight entries. Each entry pairs an upper-case table name with the
 * createWindow method of that table's form. The two constructors only forward to the base class.
 */
using Talnovio.SystemFunctions;
using Talnovio.SqlFieldsInfoArray;
using Talnovio.Usersprog;
using Talnovio.statewm;
using Talnovio.stateyn;
using Talnovio.TypeQuery;
using Talnovio.UpdateInfo;
using Talnovio.Registredbd;
namespace Talnovio.ListWindowsForTables
{
    public class ListLinkesWindowForTable : CommonListWindowForTables
    {
        public override void createLinkes()
        {
            // The array length must match the eight slots filled below, so a new table needs both
            // a larger size and its own block. Fields are set directly on fresh array slots, which
            // works when the element type is a struct.
            linkes = new WindowForTaleInfo[8];
            {
                linkes[0].nameTable = "SQLFIELDSINFOARRAY";
                linkes[0].nameDelegate = new CommonListWindowForTables.WindowForTaleInfo.TDelegate(SqlFieldsInfoArrayForm.createWindow);
            }
            {
                linkes[1].nameTable = "QUERYFORSQLTXTS";
                linkes[1].nameDelegate = new CommonListWindowForTables.WindowForTaleInfo.TDelegate(QueryforsqltxtsForm.createWindow);
            }
            {
                linkes[2].nameTable = "USERSPROG";
                linkes[2].nameDelegate = new CommonListWindowForTables.WindowForTaleInfo.TDelegate(UsersprogForm.createWindow);
            }
            {
                linkes[3].nameTable = "STATEWM";
                linkes[3].nameDelegate = new CommonListWindowForTables.WindowForTaleInfo.TDelegate(statewmForm.createWindow);
            }
            {
                linkes[4].nameTable = "STATEYN";
                linkes[4].nameDelegate = new CommonListWindowForTables.WindowForTaleInfo.TDelegate(stateynForm.createWindow);
            }
            {
                linkes[5].nameTable = "TYPEQUERY";
                linkes[5].nameDelegate = new CommonListWindowForTables.WindowForTaleInfo.TDelegate(TypeQueryForm.createWindow);
            }
            {
                linkes[6].nameTable = "UPDATEINFO";
                linkes[6].nameDelegate = new CommonListWindowForTables.WindowForTaleInfo.TDelegate(UpdateInfoForm.createWindow);
            }
            {
                linkes[7].nameTable = "REGISTREDBD";
                linkes[7].nameDelegate = new CommonListWindowForTables.WindowForTaleInfo.TDelegate(RegistredbdForm.createWindow);
            }
        }

        /// <summary>
        /// Passes the preload list unchanged to the base constructor; the parameterless form below
        /// uses the base default instead.
        /// </summary>
        public ListLinkesWindowForTable(string[] preloadTablesList) : base(preloadTablesList)
        {
        }
        public ListLinkesWindowForTable()
        {
        }
    }
}
