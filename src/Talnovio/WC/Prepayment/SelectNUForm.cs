/*
 * Lets the user pick entries from the SNU table in a checked list. On load it reads every SNU row
 * into a two-column DataTable whose display text joins code and name with '~', then binds that
 * table to the list box. When OK is clicked, the checked rows are turned into NU objects and
 * stored in the public NUlist, which therefore holds only the selection made at the last OK click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Talnovio.ManagerAutorisation;
using Talnovio.DataModels;
using Talnovio.OneTableViewBaseForms;
using FirebirdSql.Data.FirebirdClient;
using System.Collections;

namespace Talnovio.WC.Prepayment
{
    public partial class SelectNUForm : ForOneTableViewFilterBaseForm
    {
        /// <summary>
        /// Starts empty, and each OK click replaces it rather than appending to it.
        /// </summary>
        public List<NU> NUlist = new List<NU>();

        public SelectNUForm()
        {
            InitializeComponent();
        }

        public SelectNUForm(FilterModel fdm, IManagerCoordinationSystem mcs, AutorisationSystem aSys)
            : base(fdm, mcs, aSys)
        {
            InitializeComponent();

            this.formManager = new FormManager(this);
            this.isOkBtnClicked = true;
        }

        private void SelectNUForm_Load(object sender, EventArgs e)
        {
            DataTable nuTable = GetTableForNUFromBD();
            nuChListBox.DataSource = nuTable;
            nuChListBox.DisplayMember = @"NAMEDESNU";
            nuChListBox.ValueMember = @"ID_SNU";

            nuChListBox.SelectedIndex = -1;
            // The last binding wins: the list shows the NAMESNU text in code~name form and uses
            // ID_SNU as each item's value.
            this.nuChListBox.DataSource = nuTable;
            this.nuChListBox.DisplayMember = @"NAMESNU";
            this.nuChListBox.ValueMember = @"ID_SNU";
        }

        /// <summary>
        /// Reads all SNU rows ordered by code; for example, code 01 with name X becomes the display
        /// text 01~X. If the query cannot be set up or fails, the table is returned holding
        /// whatever rows were added so far, possibly none.
        /// </summary>
        private DataTable GetTableForNUFromBD()
        {
            DataTable tab = new DataTable(@"SNU");
            tab.Columns.Add("ID_SNU",typeof(Int32));
            tab.Columns.Add("NAMESNU", typeof(string));

            ParamValues ied = new ParamValues();
            ArrayList exList = new ArrayList();
            FbConnection connection = new FbConnection();
            connection = this.managerCoordination.getManagerConnectionSystem().getNewConnection(ref exList);
            string stNUSql = @"select * from snu  order by codesnu";
            try
            {
                FbDataReader fbDataReaderForNU;
                if (DataModel.configReaderForSelect(connection, stNUSql.ToString(), ref ied,
                    out fbDataReaderForNU))
                {
                    if (fbDataReaderForNU != null)
                        while (fbDataReaderForNU.Read())
                        {
                            // A row that cannot be copied is skipped, and reading continues with
                            // the next one.
                            try
                            {
                                DataRow row = tab.NewRow();
                                row["ID_SNU"] = fbDataReaderForNU["ID_SNU"];
                                row["NAMESNU"] = fbDataReaderForNU["CODESNU"].ToString() + '~' +
                                                 fbDataReaderForNU["NAMESNU"].ToString();
                                tab.Rows.Add(row);
                            }
                            catch (Exception)
                            {
                            }
                        }
                }
            }
            catch
            {
            }
            finally
            {
                // The connection is closed and its pool cleared whether or not reading succeeded.
                connection.Close();
                FbConnection.ClearPool(connection);
            }
            return tab;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            
            NUlist = getNUList();
            
        }

        /// <summary>
        /// Walks only the checked items. By the table's column order, rowView[0] is ID_SNU and
        /// rowView[1] is the code~name text, and only the part before the first '~' is kept, so
        /// 01~X gives codesnu 01. With nothing checked, the returned list is empty.
        /// </summary>
        private List<NU> getNUList()
        {
            List<NU> NUlistdd = new List<NU>();
            foreach (var item in nuChListBox.CheckedItems)
            {
                DataRowView rowView = item as DataRowView;
                NU nu = new NU();
                nu.id_snu = rowView[0].ToString();
                nu.codesnu = rowView[1].ToString();
                nu.codesnu = nu.codesnu.Split('~')[0];

                NUlistdd.Add(nu);
            }
            return NUlistdd;
        }
    }
}
