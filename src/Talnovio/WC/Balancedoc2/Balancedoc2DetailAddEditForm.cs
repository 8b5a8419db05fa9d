/*
 * Edits one detail (posting) row of a Balancedoc2 document and ties the KEKV choice to a filtered
 * list of its analytic KEKVDET codes. When the KEKV selection changes, the KEKVDET combo box is
 * rebuilt from the KEKVDET table filtered on the selected CODEKEKV. Before the form closes, the
 * chosen KEKVDET id and name are written back into the bound row. On OK, the selected row's
 * operation, codes, sum, organization and employee are collected, the HOSOPERATIONSDET entries of
 * that operation are looked up, and if the user agrees, one extra row per entry is inserted with
 * those values copied into it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.SystemFunctions;
using Talnovio.DataModels;

namespace Talnovio.WC.Balancedoc2
{
    /// <summary>
    /// Основная форма для детельного просмотра/добавления/редактирования информации в таблице  
    /// представляющий собой форму с одной таблицей(Balancedoc2)
    /// </summary>
    public partial class Balancedoc2DetailAddEditForm : Talnovio.OneTableViewBaseForms.forOneTableAddEditBaseForm
    {
        /// <summary>
        /// KEKV id whose KEKVDET list was last loaded; kekvCBox_SelectedValueChanged compares
        /// against it to tell a real KEKV change from a re-selection of the same one. It stays 0 in
        /// add mode until a KEKV is picked.
        /// </summary>
        private int ID_KEKV = 0;
        
        ///Конструктор,предназначенный для режима добавления записи в таблицу
        public Balancedoc2DetailAddEditForm()
        {
            // обязательный метод для поддержки конструктора - не изменяйте
            // содержимое данного метода при помощи редактора кода
            InitializeComponent();
        }
        ///Конструктор,предназначенный для режима редактирования записи в таблице
        public Balancedoc2DetailAddEditForm(Talnovio.DataModels.DataModel dm, int activeRow, IManagerCoordinationSystem mCoordSys)
            : base(dm, activeRow, mCoordSys)
        {
            // обязательный метод для поддержки конструктора - не изменяйте
            // содержимое данного метода при помощи редактора кода
            InitializeComponent();
            setFillingAddEditingProperies(activeRow);
            // Read only after the form is set up; an empty or DBNull ID_KEKV gives "" from
            // ToString, TryParse fails and the field stays 0.
            int.TryParse(dm.getRow(activeRow)["ID_KEKV"].ToString(), out ID_KEKV);
        }

        /// <summary>
        /// Метод-костяк - "заполнение свойств формы добавления/редактирования
        /// </summary>
        protected override void setFillingAddEditingProperies(int activeRow)
        {
            ///передача просмотровой DataModel в родительскую форму 
            ///путем присвоения ее добалвенному свойству addEditdataModel
            base.setFillingAddEditingProperies(activeRow);
            ///заполнение массива Links для корректного заполнение в дальнейшем 
            ///таблиц выбора значений (если таковые имеются)
            this.fillArrayLinks();
            ///реализация заполнения свойств формы
            base.setFillingProperties();
            ///реализация связывания компонентов(если таковые имеются) 
            ///со значением строки в зависимости от режима(setBidingComponentsWithRow)
            base.setBidingComponentsWithRow(activeRow);
            
        }

        /// <summary>
        /// Метод-костяк - "заполнение массива 'Link' для выбора значений в таблицах путем
        /// выделения значений полей таблиц для связывания"
        /// </summary>
        protected override void fillArrayLinks()
        {
            base.fillArrayLinksFromDB(this);

        }

        private void kekvCBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (kekvCBox.SelectedIndex >= 0)
            {
                if (kekvdetCBox.SelectedIndex < 0)
                {
                    kekvdetCBox.DataSource = null;
                    kekvdetCBox.Items.Clear();
                    this.fillInfoKekvdetIntoCBox();
                }
            }
        }
        
        /// <summary>
        /// Заполнение данных в комбобоксе kekvdetCBox
        /// </summary>
        private void fillInfoKekvdetIntoCBox()
        {
            // The KEKVDET table is filtered on CODEKEKV, not on an id, so the code value is taken
            // from the selected kekvCBox row.
            string nameTableForKekvdet = "KEKVDET";
            string filter_pole1 = "CODEKEKV";
            DataModel dmTmp = getDataModelForTable(nameTableForKekvdet);
            FilterModel filterModTmp = dmTmp.getSqlTxts().createEmptyFilterModel();
            
            // The filter value is the CODEKEKV column of the row selected in kekvCBox; with EQUAL
            // only KEKVDET rows with exactly that code are loaded.
            filterModTmp[filter_pole1].Value = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(
                                                                                               ref this.kekvCBox, 
                                                                                               filter_pole1);
            filterModTmp[filter_pole1].SqlOperation = SqlOperations.EQUAL;

            DataModel dmForKekvdet =
                getDataModelWithFilterModelForTable(nameTableForKekvdet,
                                                    ref filterModTmp);
            DataSet dsFromKekvdet = dmForKekvdet.getDataSource();
            // DataTable.Copy detaches the combo box's rows from the dataset owned by the temporary
            // model.
            DataTable dtKekvdet = dsFromKekvdet.Tables[nameTableForKekvdet].Copy();
            

            // With no matching rows the combo box is left without a data source, so nothing can be
            // chosen.
            if (dtKekvdet != null && dtKekvdet.Rows.Count > 0)
            {
                kekvdetCBox.DataSource = dtKekvdet;
                kekvdetCBox.DisplayMember = "NKEKVDET";
            }
            else
            {
                kekvdetCBox.DataSource = null;
                kekvdetCBox.DisplayMember = null;
            }
        }

        /// <summary>
        /// Reads the posting as it stands in the selected row of the model, so the values copied
        /// into the second postings are those bound there at click time.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            InfoFromFirstHo iffho = new InfoFromFirstHo();
            iffho.id_ho = this.dataModel.getSelectedRow()["ID_HOSOPERATION"].ToString();
            iffho.id_kekv = this.dataModel.getSelectedRow()["ID_KEKV"].ToString();
            iffho.id_kekvdet = this.dataModel.getSelectedRow()["ID_KEKVDET"].ToString();
            iffho.id_org = this.dataModel.getSelectedRow()["ID_ORGANIZATIONS"].ToString();
            iffho.id_sotr = this.dataModel.getSelectedRow()["ID_SOTRUDNIKMOL"].ToString();
            double.TryParse(this.dataModel.getSelectedRow()["SUMVALUE"].ToString(), out iffho.sum);
            
            List<HO_Det> ho = new List<HO_Det>();
            // Rows of HOSOPERATIONSDET for this operation, in nhosoperationsdet order; an empty
            // list means no question is asked.
            ho = this.getInfoFromSecondsHO(this.dataModel.getSelectedRow()["ID_HOSOPERATION"].ToString());
            if (ho.Count > 0)
            {
                if (MessageBox.Show("По данной Хоз.операции имеются вторые проводки! Добавить вторые проводки?",
                                    "Внимание! Вторые проводки!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    this.addSecondsHO(ref ho, ref iffho); 
            }

        }

        /// <summary>
        /// Adds one row per entry of listHo. Each row copies KEKV, KEKVDET and the sum from the
        /// first posting and takes its own operation id from the entry. The display names are
        /// fetched by id with getValueFieldFromTableForId, one database query each. A failing entry
        /// shows a message and the loop goes on with the next one.
        /// </summary>
        private void addSecondsHO(ref List<HO_Det> listHo, ref InfoFromFirstHo iffho)
        {
            foreach (HO_Det hodet in listHo)
            {
                try
                {
                    // InsertEmptyRow returns the index of the new row, which is then filled
                    // through getRow.
                    int id_row = this.dataModel.InsertEmptyRow();
                    System.Data.DataRow dr = this.dataModel.getRow(id_row);
                    dr["ID_BALANCEDOC2"] = this.dataModel.IdMainTable;
                    dr["ID_HOSOPERATION"] = hodet.id_ho.ToString();
                    dr["NAMEHOSOPERATIONS"] = this.getValueFieldFromTableForId("HOSOPERATIONS", "NAMEHOSOPERATIONS", "ID_HOSOPERATIONS", hodet.id_ho.ToString());
                    dr["ID_KEKV"] = iffho.id_kekv;
                    dr["CODEKEKV"] = this.getValueFieldFromTableForId("KEKV", "CODEKEKV", "ID_KEKV", iffho.id_kekv);
                    dr["ID_KEKVDET"] = iffho.id_kekvdet;
                    string tmpval = this.getValueFieldFromTableForId("KEKVDET", "NKEKVDET", "ID_KEKVDET", iffho.id_kekvdet);
                    // NKEKVDET is set only when the lookup found a name, so an empty KEKVDET id
                    // leaves the column as it was.
                    if(!string.IsNullOrEmpty(tmpval)) dr["NKEKVDET"] = tmpval;
                    dr["SUMVALUE"] = iffho.sum.ToString();
                    // An entry whose CODE_HO parsed to 0, including an unparsable one, gets no
                    // organization or employee; any other code copies both from the first posting.
                    if (hodet.code.ToString() != "0")
                    {
                        dr["ID_ORGANIZATIONS"] = iffho.id_org;
                        dr["NAMEORGANIZATIONS"] = this.getValueFieldFromTableForId("ORGANIZATIONS", "NAMEORGANIZATIONS", "ID_ORGANIZATIONS", iffho.id_org);
                        dr["ID_SOTRUDNIKMOL"] = iffho.id_sotr;
                        dr["FIO"] = this.getValueFieldFromTableForId("SOTRUDNIKMOL", "FIO", "ID_SOTRUDNIKMOL", iffho.id_sotr);
                    }
                    dr["USER_ID"] = "1";
                    dr["MODEL_ID"] = "1";
                    
                    // Each row is sent to the database and accepted before the next one is built,
                    // so rows inserted earlier stay saved if a later one fails.
                    try
                    {
                        this.dataModel.UpdateData(UpdateType.INSERT);
                        this.dataModel.ApplyChanges();
                    }
                    catch
                    {
                        MessageBox.Show("Ошибка по второй проводке!");
                    }
                }
                catch
                {
                    MessageBox.Show("Ошибка по второй проводке!_"); 
                }
            }
        }

        /// <summary>
        /// Runs a parameterised select on a connection of its own and maps each row to an HO_Det.
        /// On an exception it shows a message and returns the entries read so far, possibly none.
        /// </summary>
        private List<HO_Det> getInfoFromSecondsHO(string id_ho_first)
        {
            List<HO_Det> ret = new List<HO_Det>();
            ParamValues paramVals = new ParamValues();
            ParamValueInfo pvi = new ParamValueInfo("INTEGER", 0, id_ho_first);
            paramVals.Add("ID_HOSOPERATIONSDET", pvi);

            ArrayList conAndTrans = new ArrayList();
            FbConnection connection = new FbConnection();
            // The new connection replaces the FbConnection created on the line above.
            connection = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref conAndTrans);
            StringBuilder sqlString = new StringBuilder();
            sqlString = getSqlForListHoSends();
            FbDataReader reader;
            try
            {
                if (DataModel.configReaderForSelect(connection, sqlString.ToString(), ref paramVals, out reader))
                {
                    if (reader != null)             
                    {
                        while (reader.Read())
                        {
                            HO_Det hoDet = new HO_Det();
                            // Unparsable values leave the HO_Det field at 0.
                            int.TryParse(reader["ID_HO"].ToString(), out hoDet.id_ho);
                            int.TryParse(reader["NHOSOPERATIONSDET"].ToString(), out hoDet.nho);
                            int.TryParse( reader["CODE_HO"].ToString(), out hoDet.code);
                            ret.Add(hoDet);
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                // The connection is closed and its pool cleared whether or not the read succeeded.
                connection.Close();
                FbConnection.ClearPool(connection);
            }
            return ret;
        }

        private StringBuilder getSqlForListHoSends()
        {
            StringBuilder ret = new StringBuilder();
            // The parameter name @ID_HOSOPERATIONSDET matches the key added to paramVals, yet it
            // filters on the id_hosoperations column.
            ret.Append(" select hod.* from HOSOPERATIONSDET hod where hod.id_hosoperations=@ID_HOSOPERATIONSDET ");
            ret.Append(" order by hod.nhosoperationsdet ");
            return ret;
        }

        /// <summary>
        /// Returns the text of nameFieldForValue from the row whose nameIdField equals idValue,
        /// passed as an INTEGER parameter. Returns an empty string when no row matches or the query
        /// fails. If several rows match, the last one read wins.
        /// </summary>
        private string getValueFieldFromTableForId(string nameTable, string nameFieldForValue, string nameIdField, string idValue)
        {
            string ret = string.Empty;
            ParamValues paramVals = new ParamValues();
            ParamValueInfo pvi = new ParamValueInfo("INTEGER", 0, idValue);
            paramVals.Add(nameIdField, pvi);

            ArrayList conAndTrans = new ArrayList();
            FbConnection connection = new FbConnection();
            connection = managerCoordinationSystem.getManagerConnectionSystem().getNewConnection(ref conAndTrans);
            StringBuilder sqlString = new StringBuilder();
            sqlString = getSqlForGetValueFieldFromTableForId(nameTable, nameIdField);
            FbDataReader reader;
            try
            {
                if (DataModel.configReaderForSelect(connection, sqlString.ToString(), ref paramVals, out reader))
                {
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            // Each row read overwrites ret, so the last row read is returned.
                            ret = reader[nameFieldForValue].ToString();
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("При выполнении возникла ошибка.");
            }
            finally
            {
                connection.Close();
                FbConnection.ClearPool(connection);
            }
            return ret;
        }

        private StringBuilder getSqlForGetValueFieldFromTableForId(string nameTable, string nameIdField)
        {
            StringBuilder ret = new StringBuilder();
            // Table and column names go into the SQL text as given, and only the id is a
            // parameter. For example ("KEKV", "ID_KEKV") gives " select distinct * from KEKV where
            // ID_KEKV=@ID_KEKV ", whose parameter name matches the key added in
            // getValueFieldFromTableForId.
            ret.Append(" select distinct * from " + nameTable + " where " + nameIdField + "=@" + nameIdField + " ");
            return ret;
        }


        /// <summary>
        /// Wired to kekvCBox in the designer. A KEKV different from ID_KEKV reloads the KEKVDET
        /// list and clears its choice. The same KEKV rebuilds the list and keeps the current
        /// KEKVDET name selected.
        /// </summary>
        private void kekvCBox_SelectedValueChanged(object sender, EventArgs e)
        {
            int id_val_kekv = 0;
            int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref this.kekvCBox, "ID_KEKV"), out id_val_kekv);
            // Example: ID_KEKV is 5 and the user picks a KEKV whose ID_KEKV is 7, so the list is
            // reloaded for that KEKV's code and 7 is stored. A value that does not parse compares
            // as 0.
            if (id_val_kekv != ID_KEKV)
            {
                // With no KEKV selected (-1), neither the list nor ID_KEKV changes.
                if (kekvCBox.SelectedIndex != -1)
                {
                    // DataSource is cleared first because Items.Clear is not allowed on a combo
                    // box while a data source is set.
                    kekvdetCBox.DataSource = null;
                    kekvdetCBox.Items.Clear();
                    this.fillInfoKekvdetIntoCBox();
                    kekvdetCBox.SelectedIndex = -1;
                    ID_KEKV = id_val_kekv;
                }

            }
            else
            {
                int id = 0;
                int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref this.kekvdetCBox, "ID_KEKVDET"), out id);
                // The current name is saved before the list is rebuilt, since rebuilding loses the
                // selection.
                string nm = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref this.kekvdetCBox, "NKEKVDET");
                
                // Old bindings are removed before the list is rebuilt so that the rebuild does not
                // write into the bound row; they are added again afterwards.
                this.kekvdetCBox.DataBindings.Clear();
                this.kekvdetCBox.DataSource = null;
                this.kekvdetCBox.Items.Clear();
                this.fillInfoKekvdetIntoCBox();
                this.kekvdetCBox.SelectedIndex = -1;
                
                BindingSource bs = this.dataModel.getBindingDataSet();
                // SelectedValue binds to ID_KEKVDET and Text to NKEKVDET of the model's current
                // row.
                this.kekvdetCBox.DataBindings.Add("SelectedValue", bs, "ID_KEKVDET");
                this.kekvdetCBox.DataBindings.Add(new Binding("Text", bs, "NKEKVDET"));

                // FindString returns the first item whose text starts with the saved name,
                // ignoring case, or -1 when none does.
                var i = this.kekvdetCBox.FindString(nm);
                if (i == -1)
                {
                    this.kekvdetCBox.SelectedIndex = -1;
                }
                else 
                {
                    this.kekvdetCBox.SelectedIndex = i;
                }         
            }
        }

        /// <summary>
        /// Runs after the base close action and writes the KEKVDET choice into the bound row
        /// explicitly. With nothing selected the id parses to 0.
        /// </summary>
        public override void doBeforeCloseAction()
        {
            base.doBeforeCloseAction();
            
            //записать значения в свойство BindingRow таблицы Balancedoc2
            int id = 0;
            int.TryParse(ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref this.kekvdetCBox, "ID_KEKVDET"), out id);

            string tm = ComboBoxFunctions.getSelectedValueFromComboBoxDataSet(ref this.kekvdetCBox, "NKEKVDET");
            
            DataModel.fillCurrentBindingRowFromValueForInteger(ref this.dataModel, id, "ID_KEKVDET");
            
            this.dataModel.setValueToColumForBidingRow("NKEKVDET", "NKEKVDET", tm);
        }

    }

    /// <summary>
    /// Класс для сохранения ссылок из первой проводки
    /// </summary>
    class InfoFromFirstHo 
    {
        /// <summary>
        /// Ids are kept as the strings read from the row, so DBNull becomes "", and they are passed
        /// as they are into the lookups and the new rows.
        /// </summary>
        public string id_ho;
        public double sum;
        public string id_kekv;
        public string id_kekvdet;
        public string id_org;
        public string id_sotr;

        public InfoFromFirstHo()
        { }
    }

    /// <summary>
    /// One HOSOPERATIONSDET row as read by getInfoFromSecondsHO: id_ho from ID_HO, nho from
    /// NHOSOPERATIONSDET, code from CODE_HO. The code decides in addSecondsHO whether the
    /// organization and employee are copied.
    /// </summary>
    class HO_Det
    {
        public int id_ho;
        public int nho;
        public int code;
        public HO_Det()
        {}
    }

}
