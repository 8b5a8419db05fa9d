/*
 * Keeps a list of links between Firebird database event names and data models, and copies logged
 * changes from the database into the matching models when a remote event arrives. The constructor
 * takes a dedicated open connection from ManagerConnectionSystem and binds an FbRemoteEvent to it,
 * and Dispose closes that connection. Links are appended through addDataModel, and
 * getListDifferentNameEventsDb derives the distinct event names from them.
 * accEvent_RemoteEventCounts walks the links for the notified name and reads log rows on a fresh
 * connection. It passes each row through ApplyChangesInDbToDataModel to applyInsert, applyUpdate
 * or a delete, then advances the link's Last_max_rec_version.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;

namespace Talnovio.ManagerEventsDb
{
    public class ManagerEventsDbSystem: IDisposable
    {
        /// <summary>
        /// Set to true once the constructor has opened the event connection; Dispose clears it, so
        /// later calls skip the close.
        /// </summary>
        private bool canDispose = false;

        /// <summary>
        /// Typed wrapper over an ArrayList of links. The indexer casts each element back to
        /// DbEventsDataModelLink, and the event handler walks the links in insertion order.
        /// </summary>
        public class EventsModelLinksListArray
        {
            private ArrayList eventsModellinks;

            public EventsModelLinksListArray()
            {
                eventsModellinks = new ArrayList();

            }

            public EventsModelLinksListArray(int size)
            {
                eventsModellinks = new ArrayList(size);
            }
          
            /// <summary>
            /// The ref parameter is only read; the list stores the same link object, so later
            /// changes made through it show in the list.
            /// </summary>
            public void Add(ref DbEventsDataModelLink newItem)
            {

                this.eventsModellinks.Add(newItem);
            }

            /// <summary>
            /// Positions outside 0..Count-1, negative ones included, are ignored rather than
            /// thrown.
            /// </summary>
            public void Remove(int position)
            {
                if (position >= 0 && position < this.eventsModellinks.Count)
                {
                    this.eventsModellinks.RemoveAt(position);
                }
            }

            /// <summary>
            /// Unlike Remove, an index outside 0..Count-1 throws from the underlying ArrayList.
            /// </summary>
            public DbEventsDataModelLink this[int pos]
            {
                get { return ((DbEventsDataModelLink)this.eventsModellinks[pos]); }

                set { this.eventsModellinks[pos] = value; }

            }


            public int Count
            {
                get { return this.eventsModellinks.Count; }
            }
        }

        /// <summary>
        /// Remote event listener bound to accEventOpenCon, the connection this class opens and
        /// disposes itself.
        /// </summary>
        private FbRemoteEvent accEvent;
        private FbConnection accEventOpenCon;
        private  EventsModelLinksListArray eventsModelLinksArray;
        private ManagerConnectionSystem managerConnection;

        /// <summary>
        /// Takes a new open connection from the manager for the event listener, then marks the
        /// instance as disposable so Dispose will close that connection.
        /// </summary>
        public ManagerEventsDbSystem(ref ManagerConnectionSystem mc)
        {
            eventsModelLinksArray = new EventsModelLinksListArray(0);
            managerConnection = mc;
            ArrayList connectionParams = null;
            accEventOpenCon = managerConnection.getNewOpenConnection(ref connectionParams);
            accEvent = new FbRemoteEvent(accEventOpenCon);
            canDispose = true;
        }

        private void addDataModel(string nameEvent, ref DataModel dm)
        {
            DbEventsDataModelLink newItem = new DbEventsDataModelLink();
            newItem.CountLink = 1;
            newItem.NameDbEvents = nameEvent;
            newItem.Model = dm;
            newItem.IsEventWork = false;
            newItem.Last_max_rec_version = 0;
            eventsModelLinksArray.Add(ref newItem);


        }

        /// <summary>
        /// Copies the ArrayList into a string array of the same length; every element must be a
        /// string or the cast throws.
        /// </summary>
        private string[] createFillingArrayNameEventsFromArrayList(ref ArrayList arrayL)
        {
            string[] listEventsNames = new string[arrayL.Count];

            for (int i = 0; i < arrayL.Count; i++)
            {
                listEventsNames[i] = (string)arrayL[i];
            }

            return listEventsNames;
        }

        /// <summary>
        /// With more than one link, the result is the distinct names of all stored links; with zero
        /// or one link, it holds only nameNewEvent. Example: links named A, B, A give {A, B}, and
        /// an empty list with name C gives {C}.
        /// </summary>
        private string[] createListEventsDbForNewEvent(string nameNewEvent)
        {
            ArrayList listDiferentNameEventsDb = null;
            if (eventsModelLinksArray.Count > 1)
            {
                listDiferentNameEventsDb = getListDifferentNameEventsDb();

            }
            else
            {
                listDiferentNameEventsDb = new ArrayList();
                listDiferentNameEventsDb.Add(nameNewEvent);
            }
            return createFillingArrayNameEventsFromArrayList(ref listDiferentNameEventsDb);
            
        }

       
        /// <summary>
        /// Distinct event names of all links. At least one link must exist, because
        /// getListDifferentNameEventsDb reads element 0 unconditionally.
        /// </summary>
        private string[] createEventsDb()
        {
            ArrayList listDiferentNameEventsDb = null;
            listDiferentNameEventsDb = getListDifferentNameEventsDb();
            return createFillingArrayNameEventsFromArrayList(ref listDiferentNameEventsDb);
                   
        }

        /// <summary>
        /// Collects distinct names in first-seen order by checking each link against the names
        /// gathered so far. Example: A, B, A, C yields A, B, C. Element 0 is read without a count
        /// check, so an empty list throws.
        /// </summary>
        private ArrayList getListDifferentNameEventsDb()
        {
            ArrayList listDifferentEventsNames = new ArrayList();
            listDifferentEventsNames.Add(eventsModelLinksArray[0].NameDbEvents);
            for (int i = 1; i < eventsModelLinksArray.Count; i++)
            {
                bool flag = false;
                for (int j = 0; j < listDifferentEventsNames.Count; j++)
                {
                    if ((string)listDifferentEventsNames[j] == eventsModelLinksArray[i].NameDbEvents)
                    {
                        flag = true;
                        break;
                    }

                }
                if (!flag)
                {
                    listDifferentEventsNames.Add(eventsModelLinksArray[i].NameDbEvents);
                }
            }
            return listDifferentEventsNames;
        }

        private void sendNameEventsDbToListener()
        {
        }



        private void AddNewItemToEventsModelLinksArray(string nameEvent, ref DataModel dm)
        {
            addDataModel(nameEvent, ref dm);

        }

        public void subscribe(string nameDbEvent, ref DataModel dataModel)
        {
        }

        public void describe(string nameDbEvent, ref DataModel dataModel)
        {

            int countLink = 0;
            int last_foun_Index = -1;
           
            for (int i = 0; i < eventsModelLinksArray.Count; i++)
            {

                if (eventsModelLinksArray[i].NameDbEvents == nameDbEvent)
                {
                    countLink++;
                }
                if (eventsModelLinksArray[i].Model.IdMainTable == dataModel.IdMainTable)
                {
                   last_foun_Index = i;
                }
                
            }

        }

        /// <summary>
        /// Appends an empty row and fills it column by column; every field name in fieldsModel must
        /// exist as a column in the reader.
        /// </summary>
        private void applyInsert(ref FbDataReader dr, ref DbEventsDataModelLink curEvModelLink)
        {
            int rowIndex = curEvModelLink.Model.InsertEmptyRow();
            DataRow row = curEvModelLink.Model.getRow(rowIndex);
            for (int i = 0; i < curEvModelLink.Model.fieldsModel.Length; i++)
            {
                string fieldName = curEvModelLink.Model.fieldsModel[i].name;
                row[fieldName] = dr[fieldName];
            }
        }

        /// <summary>
        /// Matches the row by the model's id field, using the reader's value converted to a string;
        /// when no row matches, the log entry is skipped.
        /// </summary>
        private void applyUpdate(ref FbDataReader dr, ref DbEventsDataModelLink curEvModelLink)
        {
            string idFieldName = curEvModelLink.Model.TableIdFieldName;
            DataRow foundRow = curEvModelLink.Model.findFirstRow(idFieldName, dr[idFieldName].ToString());
            if (foundRow != null)
            {
                int rowIndex = curEvModelLink.Model.findRow(foundRow);
                DataRow row = curEvModelLink.Model.getRow(rowIndex);
                if (rowIndex >= 0)
                {
                    for (int i = 0; i < curEvModelLink.Model.fieldsModel.Length; i++)
                    {
                        string fieldName = curEvModelLink.Model.fieldsModel[i].name;
                        row[fieldName] = dr[fieldName];
                    }
                }
            }
        }

        private void ApplyChangesInDbToDataModel(ref FbDataReader dr, ref DbEventsDataModelLink curEvModelLink)
        {
            // Only "I", "U" and "D" are applied; any other action code leaves the model untouched.
            string userAction = dr["USER_ACTION"].ToString();
            if (userAction == "I")
            {
                applyInsert(ref dr, ref curEvModelLink);
            }
            else if (userAction == "U")
            {
                applyUpdate(ref dr, ref curEvModelLink);
            }
            else if (userAction == "D")
            {
                // DataRow.Delete marks the row deleted, or detaches it if it was newly added. The
                // event handler later keeps or drops this through ApplyChanges or CancelChanges.
                string idFieldName = curEvModelLink.Model.TableIdFieldName;
                DataRow foundRow = curEvModelLink.Model.findFirstRow(idFieldName, dr[idFieldName].ToString());
                if (foundRow != null)
                {
                    foundRow.Delete();
                }
            }
        }

        /// <summary>
        /// Runs for each remote event notification. Only links whose name equals e.Name are
        /// processed, in list order. Each link gets its own connection and RepeatableRead
        /// transaction, so a failure rolls back only that link's work.
        /// </summary>
        private void accEvent_RemoteEventCounts(object sender, FbRemoteEventEventArgs e)
        {
            for (int i = 0; i < eventsModelLinksArray.Count; i++)
            {
                DbEventsDataModelLink curEvModelLink = eventsModelLinksArray[i];
                if (curEvModelLink.NameDbEvents != e.Name)
                {
                    continue;
                }
                // A link that is already being refreshed ends the whole handler, so any later
                // links with the same name are also skipped for this notification.
                if (curEvModelLink.IsEventWork)
                {
                    return;
                }
                curEvModelLink.IsEventWork = true;
                // Kept so the version can be restored if anything below throws; the next
                // notification then passes the same @recver again.
                int savedRecVersion = curEvModelLink.Last_max_rec_version;
                ArrayList connectionParams = null;
                FbConnection connection = managerConnection.getNewConnection(ref connectionParams);
                FbTransaction transaction = null;
                try
                {
                    try
                    {
                        FbCommand command = new FbCommand();
                        command.CommandText = curEvModelLink.Model.getSqlTxts().getSelectModifyRecFromLogTxt();
                        connection.Open();
                        command.Connection = connection;
                        transaction = connection.BeginTransaction(IsolationLevel.RepeatableRead);
                        command.Transaction = transaction;
                        FbParameter recVersionParam = command.Parameters.Add(new FbParameter("@recver", FbDbType.Integer));
                        // The last applied version is the query's parameter; the SQL text itself
                        // comes from the model.
                        recVersionParam.Value = curEvModelLink.Last_max_rec_version;
                        FbDataReader reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            string userId = reader["USER_ID"].ToString();
                            string modelId = reader["MODEL_ID"].ToString();
                            string mainTableId = null;
                            if (curEvModelLink.Model.TypeDataModel == DataModel.DataModelType.Detail)
                            {
                                mainTableId = reader[curEvModelLink.Model.NameIdFieldInMainTable].ToString();
                            }
                            // A row is skipped only when both the user id and the model id belong
                            // to this model, so the model's own changes are not applied back to
                            // it. A different user, or a different model under the same user,
                            // still has its rows applied.
                            if (userId != curEvModelLink.Model.getAutorisationSystem().getIdUser().ToString()
                                || modelId != curEvModelLink.Model.getModelId())
                            {
                                // Detail models apply only rows whose master id equals their
                                // IdMainTable, and Master models apply rows only while IdMainTable
                                // is null. Any other combination ignores the row.
                                if (curEvModelLink.Model.IdMainTable == mainTableId
                                    && curEvModelLink.Model.TypeDataModel == DataModel.DataModelType.Detail)
                                {
                                    ApplyChangesInDbToDataModel(ref reader, ref curEvModelLink);
                                }
                                else if (curEvModelLink.Model.IdMainTable == null
                                    && curEvModelLink.Model.TypeDataModel == DataModel.DataModelType.Master)
                                {
                                    ApplyChangesInDbToDataModel(ref reader, ref curEvModelLink);
                                }
                            }
                        }
                        reader.Close();
                        // Read in the same transaction as the log rows, so the stored version
                        // matches the snapshot just applied; coalesce turns an empty log table
                        // into 0.
                        FbCommand maxRecVersionCommand = new FbCommand("select coalesce( max(recversion),0) from " + curEvModelLink.Model.LogTableName);
                        maxRecVersionCommand.Transaction = transaction;
                        maxRecVersionCommand.Connection = connection;
                        curEvModelLink.Last_max_rec_version = (int)maxRecVersionCommand.ExecuteScalar();
                        // The model's changes are accepted only after the commit succeeds.
                        transaction.Commit();
                        curEvModelLink.Model.ApplyChanges();
                    }
                    catch (Exception ex)
                    {
                        // transaction is still null if the failure came before BeginTransaction,
                        // for example while the connection was opening.
                        if (transaction != null)
                        {
                            transaction.Rollback();
                        }
                        curEvModelLink.Model.CancelChanges();
                        curEvModelLink.Last_max_rec_version = savedRecVersion;
                        MessageBox.Show("Служба сообщений event " + e.Name + " вызыал ошибку " + ex.ToString(),
                            "Error in ManagerEventsDb.accEvent_RemoteEventCounts");
                    }
                }
                finally
                {
                    // Runs on success and on failure, closing the per-event connection and
                    // clearing the busy flag so the next notification can process this link.
                    connection.Close();
                    curEvModelLink.IsEventWork = false;
                }
            }
        }

        public void Dispose()
        {
            // Closes and releases the event connection that the FbRemoteEvent of the constructor
            // runs on, then clears the flag.
            if (canDispose)
            {
                if (accEventOpenCon.State == ConnectionState.Open)
                {
                    accEventOpenCon.Close();
                }
                accEventOpenCon.Dispose();
                canDispose = false;
            }
        }
    }

}
