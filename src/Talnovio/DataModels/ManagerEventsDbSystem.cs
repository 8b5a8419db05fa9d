/*
 * Keeps a registry of DataModels linked to Firebird event names and keeps each model in step with
 * database changes. When an event count arrives, it reads the changed rows from the model's log
 * table and replays the inserts, updates and deletes into that model. The constructor gets a
 * dedicated connection from the connection manager and builds an FbRemoteEvent on its connection
 * string. Each registry entry is created by addDataModel starting at version zero. The event
 * handler reads newer log records in one repeatable-read transaction, applies those passing the
 * user, model and master-row checks, then stores the log table's new maximum version.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using System.Collections ;
using System.Data;
using System.Windows.Forms;




namespace Talnovio.DataModels 
{
	public class ManagerEventsDbSystem:IDisposable
	{
		#region Внутренние (private, protected) поля
            /// <summary>
            /// Guards Dispose so the event connection and remote event are released at most once;
            /// it is set true only after the constructor has created both.
            /// </summary>
            private bool canDispose;
		/// <summary>
		/// Remote event listener built on the connection string of accEventOpenCon.
		/// </summary>
		private FirebirdSql.Data.FirebirdClient.FbRemoteEvent accEvent;
		private FirebirdSql.Data.FirebirdClient.FbConnection accEventOpenCon;
         /// <summary>
         /// Registry of model links; one event name may appear in several entries, one per
         /// DataModel.
         /// </summary>
         EventsModelLinksListArray eventsModelLinksArray;
		
		Talnovio.ManagerConnection.ManagerConnectionSystem managerConnection;
		#endregion
		#region Внутренние (private, protected) методы
		
		
		private void addDataModel(string nameEvent,ref DataModel dm)
		{
		    DbEventsDataModelLink eventsModelLinks=new DbEventsDataModelLink();
			eventsModelLinks.CountLink=1;
			eventsModelLinks.NameDbEvents=nameEvent;
			eventsModelLinks.Model=dm;
			eventsModelLinks.IsEventWork=false ;
			eventsModelLinks.Last_max_rec_version=0;
			eventsModelLinksArray.Add(ref eventsModelLinks);
		}

         /// <summary>
         /// Copies an ArrayList of names into a string array in the same order; each element must
         /// be a string or the cast throws InvalidCastException.
         /// </summary>
         private string[] createFillingArrayNameEventsFromArrayList(ref ArrayList arrayL)
         {
             string[] strArr = new string[arrayL.Count];
             for (int i = 0; i < arrayL.Count; i++)
             {
                 strArr[i] = (string)arrayL[i];
             }
             return strArr;
         }
        /// <summary>
        /// создает массив с именами таблиц, за которыми нужно наблюдать
        /// </summary>
        /// <param name="nameNewEvent"></param>
        /// <returns></returns>
		private string[] createListEventsDbForNewEvent(string nameNewEvent)
		{
		
			// With more than one registered link, the distinct names of all links are returned;
			// with zero or one link, only the new name is returned, e.g. an empty registry plus
			// "EV" gives {"EV"}.
			ArrayList arrayName=null ;
			if(eventsModelLinksArray.Count>1) 
			{
			    arrayName=getListDifferentNameEventsDb();
			}
			else 
			{
				arrayName=new ArrayList();
				arrayName.Add(nameNewEvent);
			}
			return  createFillingArrayNameEventsFromArrayList(ref arrayName);
		}

        /// <summary>
        /// создает массив с именами таблиц, за которыми нужно наблюдать
        /// </summary>
        /// <returns></returns>
        private string[] createEventsDb()
        {

            // Unlike createListEventsDbForNewEvent, this relies on getListDifferentNameEventsDb,
            // which reads entry 0 and so needs at least one registered link.
            ArrayList arrayName = null;
            arrayName = getListDifferentNameEventsDb();
            return createFillingArrayNameEventsFromArrayList(ref arrayName);
        }

        
        /// <summary>
        /// Returns each event name once, in first-seen order, by linearly scanning the names
        /// gathered so far; links named A, B, A, C give A, B, C. Entry 0 is read unconditionally,
        /// so an empty registry throws.
        /// </summary>
        private ArrayList getListDifferentNameEventsDb()
        {
            ArrayList arrayName=new ArrayList();
            arrayName.Add(eventsModelLinksArray[0].NameDbEvents);
            for (int i=1;i<eventsModelLinksArray.Count ;i++)
            {
                bool isfound=false ;
                // j runs over the names collected so far.
                for(int j=0;j<arrayName.Count;j++)
                {
                    // Both sides are strings, so == compares their values and matching is
                    // case-sensitive.
                    if ((string)arrayName[j]==eventsModelLinksArray[i].NameDbEvents )
                    {
                        isfound=true;
                        break;
                    }
                }
                if(!isfound)
                {
                    arrayName.Add(eventsModelLinksArray[i].NameDbEvents);
                }
            }

            return arrayName;
        }

		
		
		private void sendNameEventsDbToListener()
		{
        }
		
		
		#endregion 
		#region Конструкторы
		/// <summary>
		/// Keeps the connection manager for the per-event connections opened later; the registry
		/// starts empty with capacity 0.
		/// </summary>
		public ManagerEventsDbSystem(ref Talnovio.ManagerConnection.ManagerConnectionSystem mc)
		{
		   eventsModelLinksArray=new EventsModelLinksListArray (0);
           managerConnection=mc ;
           
			ArrayList paramsColl=null ;
            // paramsColl is passed as null; the connection obtained here is kept for the
            // listener's lifetime and is closed only in Dispose.
            accEventOpenCon = managerConnection.getNewOpenConnection(ref paramsColl);
			accEvent=new FbRemoteEvent(accEventOpenCon.ConnectionString);
			canDispose = true;
		}
		#endregion
		
		
		#region Паблик методы
        /// <summary>
        /// Создает в массиве программ-подписчиков запись о подписке клиентского
        /// приложеия на оповещения о модификациях в DataModel
        /// </summary>
        private void AddNewItemToEventsModelLinksArray(string nameEvent,ref DataModel dm)
		{
		    addDataModel(nameEvent,ref dm);
		}

		public void subscribe(string nameDbEvent,ref DataModel dataModel)
		{
		}



        public void describe(string nameDbEvent, ref DataModel dataModel)
        {
            int count = 0;
            int posFind = -1;
            for (int i = 0; i < eventsModelLinksArray.Count; i++)
            {
                if (eventsModelLinksArray[i].NameDbEvents == nameDbEvent)
                {
                    count++;
                }
                if (eventsModelLinksArray[i].Model.IdMainTable == dataModel.IdMainTable)
                {
                    posFind = i;
                }
            }
        }

    #endregion


        /// <summary>
        /// Appends an empty row to the model and fills every field listed in fieldsModel from the
        /// log record's column of the same name, so the log query must return a column for each
        /// model field.
        /// </summary>
        private void applyInsert(ref FbDataReader dr, ref DbEventsDataModelLink curEvModelLink)
        {
            int newRowPos = curEvModelLink.Model.InsertEmptyRow();
            DataRow newDr = curEvModelLink.Model.getRow(newRowPos);
            for (int i = 0; i < curEvModelLink.Model.fieldsModel.Length; i++)
            {
                newDr[curEvModelLink.Model.fieldsModel[i].name] = dr[curEvModelLink.Model.fieldsModel[i].name];
            }
        }
        /// <summary>
        /// Locates the model row whose id column equals the record's id value compared as text,
        /// then overwrites every model field with the record's values; when no row matches, the
        /// record is ignored.
        /// </summary>
        private void applyUpdate(ref FbDataReader dr, ref DbEventsDataModelLink curEvModelLink)
        {
            string paramName = curEvModelLink.Model.TableIdFieldName;
            DataRow foundDr = curEvModelLink.Model.findFirstRow(paramName, dr[paramName].ToString());
            if (foundDr != null)
            {
                // findRow turns the found DataRow into a position so the row can be fetched by
                // index; the fields are copied only when that position is non-negative.
                int foundRowPos = curEvModelLink.Model.findRow(foundDr);

                DataRow newDr = curEvModelLink.Model.getRow(foundRowPos);
                if (foundRowPos >= 0)
                {
                    for (int i = 0; i < curEvModelLink.Model.fieldsModel.Length; i++)
                    {
                        newDr[curEvModelLink.Model.fieldsModel[i].name] = dr[curEvModelLink.Model.fieldsModel[i].name];
                    }
                }
            }
        }

        private void ApplyChangesInDbToDataModel(ref FbDataReader dr, ref DbEventsDataModelLink curEvModelLink)
        {
            string action = dr["USER_ACTION"].ToString();
            if (action == "I")//"INSERT
            {
                applyInsert(ref dr, ref curEvModelLink);
            }
            else if (action == "U")//"UPDATE")
            {
                applyUpdate(ref dr, ref curEvModelLink);
            }
            else if (action == "D")//"DELETE")
            {
                string paramName = curEvModelLink.Model.TableIdFieldName;
                DataRow foundDr = curEvModelLink.Model.findFirstRow(paramName, dr[paramName].ToString());
                if (foundDr != null)
                {
                    // DataRow.Delete marks the row deleted, or removes it outright when the row is
                    // still in the Added state.
                    foundDr.Delete();
                }
            }
        }
        /// <summary>
        /// Handles an event count: for each link whose event name matches, it reads and replays the
        /// log records added since that link's Last_max_rec_version.
        /// </summary>
        private void accEvent_RemoteEventCounts(object sender, FbRemoteEventCountsEventArgs e)
        {
            for (int i = 0; i < eventsModelLinksArray.Count; i++)
            {
                DbEventsDataModelLink curEvModelLink = eventsModelLinksArray[i];
               
                if (curEvModelLink.NameDbEvents == e.Name)
                {
                    // When a link is already being refreshed, the handler returns at once, which
                    // also skips any later links for the same event in this call.
                    if (curEvModelLink.IsEventWork) return;
                    curEvModelLink.IsEventWork = true;
                    // Saved so the catch block can put the version back if anything below fails.
                    int curMaxRecVersion = curEvModelLink.Last_max_rec_version;
                    ArrayList arrayCon = null;
                    // A separate connection from the manager, not accEventOpenCon; it is opened
                    // below and always closed in finally.
                    FbConnection newCon = managerConnection.getNewConnection(ref arrayCon);

                    FbTransaction tr = null;
                    try
                    {
                        FbCommand newCommand = new FbCommand();
                        newCommand.CommandText = curEvModelLink.Model.getSqlTxts().getSelectModifyRecFromLogTxt();

                        newCon.Open();
                        newCommand.Connection = newCon;
                        // The log read and the later max(recversion) query both run in this one
                        // transaction, so the stored maximum is taken alongside the records just
                        // read.
                        tr = newCon.BeginTransaction(System.Data.IsolationLevel.RepeatableRead);
                        newCommand.Transaction = tr;
                        FbParameter newParam = null;
                        // @recver receives the last applied version; the SQL that uses it comes
                        // from the model's getSelectModifyRecFromLogTxt.
                        newParam = newCommand.Parameters.Add(new FbParameter("@recver",
                                                                  FbDbType.Integer));
                        newParam.Value = curEvModelLink.Last_max_rec_version;
                        FbDataReader dr = newCommand.ExecuteReader();
           
                        while (dr.Read())
                        {
                            string  user_id=dr["USER_ID"].ToString() ;
                            string idModel = dr["MODEL_ID"].ToString();
                            string field_data = null;
                            // The master-row id is read only for detail models; for any other
                            // model, field_data stays null.
                            if (curEvModelLink.Model.TypeDataModel==DataModel.DataModelType.DetailTableModel) 
                                  field_data =dr[curEvModelLink.Model.NameIdFieldInMainTable].ToString();
                            
                            // Records from other users are applied when a detail model shows the
                            // same master row, or when a single-table model has a null
                            // IdMainTable; e.g. a detail model with IdMainTable "12" applies only
                            // records whose master id field reads "12".
                            if (user_id != curEvModelLink.Model.getAutorisationSystem().getIdUser().ToString())
                            {
                                if ( curEvModelLink.Model.IdMainTable == field_data && 
                                    curEvModelLink.Model.TypeDataModel == DataModel.DataModelType.DetailTableModel)
                                {
                                       ApplyChangesInDbToDataModel(ref dr, ref curEvModelLink);
                                }
                                else 
                                if ( curEvModelLink.Model.IdMainTable == null &&
                                    curEvModelLink.Model.TypeDataModel == DataModel.DataModelType.SingleTableModel)
                                {
                                    ApplyChangesInDbToDataModel(ref dr, ref curEvModelLink);
                                }
                            }
                            else if (idModel != curEvModelLink.Model.getModelId())
                            {
                                if (curEvModelLink.Model.IdMainTable == field_data
                                    && curEvModelLink.Model.TypeDataModel == 
                                        DataModel.DataModelType.DetailTableModel)
                                {
                                    ApplyChangesInDbToDataModel(ref dr, ref curEvModelLink);
                                }
                                else if (curEvModelLink.Model.IdMainTable == null &&
                                    curEvModelLink.Model.TypeDataModel ==
                                        DataModel.DataModelType.SingleTableModel)
                                {
                                    ApplyChangesInDbToDataModel(ref dr, ref curEvModelLink);
                                }
                            }
                        }
         

                        dr.Close();
                        // Reads the log table's highest recversion, or 0 when the table is empty,
                        // to be stored as the starting point for the next event.
                        FbCommand newCommand2 = new FbCommand("select coalesce( max(recversion),0) from " + curEvModelLink.Model.LogTableName);
                        newCommand2.Transaction = tr;
                        newCommand2.Connection = newCon;
                        // -1 is held only while ExecuteScalar runs; if it or the int cast throws,
                        // the catch block restores the saved version.
                        curEvModelLink.Last_max_rec_version = -1;
                        curEvModelLink.Last_max_rec_version = (int)newCommand2.ExecuteScalar();
                        // The model's ApplyChanges runs only after the commit succeeds; on any
                        // failure, CancelChanges is called instead and the saved version is
                        // restored.
                        tr.Commit();
                        curEvModelLink.Model.ApplyChanges();
                    }
                    catch (Exception ex)
                    {
                        if (tr != null) tr.Rollback();
                        curEvModelLink.Model.CancelChanges();
                        curEvModelLink.Last_max_rec_version = curMaxRecVersion;
                        MessageBox.Show("Служба сообщений event " + e.Name +" вызыал ошибку "+ ex.ToString(),
                                   "Error in ManagerEventsDb.accEvent_RemoteEventCounts");
                    }
                    finally
                    {
                        newCon.Close();

                        // Clearing the busy flag in finally lets the next event for this link run,
                        // even after a failure.
                        curEvModelLink.IsEventWork = false;
                    }
                }
            }
        }
        /// <summary>
        /// Closes and releases the event connection and the remote event, then clears canDispose.
        /// </summary>
        public void Dispose()
        {
            // canDispose makes repeated Dispose calls do nothing; the event connection is closed
            // only while still open, then both objects are disposed.
            if (canDispose)
            {
                if (accEventOpenCon.State == System.Data.ConnectionState.Open)
                {
                    accEventOpenCon.Close();
                }
                accEventOpenCon.Dispose();
                accEvent.Dispose();
                canDispose = false;
            }
        }

        #region Внутренние классы
        /// <summary>
        /// Wraps an ArrayList of DbEventsDataModelLink entries; items are added at the end and read
        /// back by position with a cast.
        /// </summary>
        public class EventsModelLinksListArray
        {
            ArrayList eventsModellinks;
            public EventsModelLinksListArray()
            {
                eventsModellinks = new ArrayList();
            }
            public EventsModelLinksListArray(int size)
            {
                eventsModellinks = new ArrayList(size);
            }
            public void Add(ref DbEventsDataModelLink newItem)
            {
                eventsModellinks.Add(newItem);
            }
            /// <summary>
            /// Positions outside 0..Count-1 are ignored rather than throwing.
            /// </summary>
            public void Remove(int position)
            {
                if (position >= 0 && position < eventsModellinks.Count)
                    eventsModellinks.RemoveAt(position);
            }
            /// <summary>
            /// Out-of-range positions throw ArgumentOutOfRangeException from the ArrayList.
            /// </summary>
            public DbEventsDataModelLink this[int pos]
            {
                get
                {
                    return (DbEventsDataModelLink)eventsModellinks[pos];
                }
                set
                {
                    eventsModellinks[pos] = value;
                }
            }
            public int Count { get { return eventsModellinks.Count; } }

        }
        #endregion
    }
}
