using FirebirdSql.Data.FirebirdClient;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Order_doc
{
    /// <summary>
    /// The order's extra details that the dismissal dialog of the employee card
    /// (Talnovio.WC.Sotrudnik.CreateNewOrder_docForm) saves with a new order.
    /// </summary>
    public partial class Order_docAddEditForm
    {
        /// <summary>
        /// ID_TYPE_PERSON_INFO of the order records in PERSON_INFO_SOTRUDNIK (the hiring records
        /// written by the recruitment window have 1).
        /// </summary>
        public const string ID_TYPE_PERSON_INFO_ORDER = "2";

        /// <summary>
        /// Articles the order form adds to the dismissal grounds that the dialog's designer lists
        /// (01..40); the order form keeps no further articles of its own.
        /// </summary>
        public static object[] getValuesForComboBoxStattya()
        {
            return new object[0];
        }

        /// <summary>
        /// Saves the details of order id_doc as one PERSON_INFO_SOTRUDNIK record of type
        /// ID_TYPE_PERSON_INFO_ORDER, each value followed by the name of the control it came from,
        /// like the hiring records: VALUE1 dismissal date, VALUE2 its control, VALUE3 index and
        /// VALUE4 text of the article, VALUE5 its control, VALUE6 ID_ORDER_DOC, VALUE7 order number,
        /// VALUE8 order date. The employee is reached through ORDER_DOC_DET of the order. An error
        /// is thrown to the caller.
        /// </summary>
        public static void SaveAdditionalInfoForOrder_doc(string dateValue, string dateName,
            string stattyaIndex, string stattyaText, string stattyaName,
            string id_doc, string userId, string modelId,
            string nOrderDoc, string dateOrderDoc, ManagerConnectionSystem mcs)
        {
            string sqlText = "insert into PERSON_INFO_SOTRUDNIK (ID_TYPE_PERSON_INFO, " +
                             "PERSON_INFO_VALUE1, PERSON_INFO_VALUE2, PERSON_INFO_VALUE3, PERSON_INFO_VALUE4, " +
                             "PERSON_INFO_VALUE5, PERSON_INFO_VALUE6, PERSON_INFO_VALUE7, PERSON_INFO_VALUE8, " +
                             "USER_ID, MODEL_ID) values (@ID_TYPE_PERSON_INFO, " +
                             "@VALUE1, @VALUE2, @VALUE3, @VALUE4, @VALUE5, @VALUE6, @VALUE7, @VALUE8, @USER_ID, @MODEL_ID)";
            int user;
            int model;
            if (!int.TryParse(userId, out user)) user = 1;
            if (!int.TryParse(modelId, out model)) model = 1;

            System.Collections.ArrayList errors = new System.Collections.ArrayList();
            FbConnection connection = mcs.getNewConnection(ref errors);
            try
            {
                connection.Open();
                FbTransaction transaction = connection.BeginTransaction();
                using (FbCommand command = new FbCommand(sqlText, connection, transaction))
                {
                    command.Parameters.Add(new FbParameter("@ID_TYPE_PERSON_INFO", int.Parse(ID_TYPE_PERSON_INFO_ORDER)));
                    command.Parameters.Add(new FbParameter("@VALUE1", dateValue ?? string.Empty));
                    command.Parameters.Add(new FbParameter("@VALUE2", dateName ?? string.Empty));
                    command.Parameters.Add(new FbParameter("@VALUE3", stattyaIndex ?? string.Empty));
                    command.Parameters.Add(new FbParameter("@VALUE4", stattyaText ?? string.Empty));
                    command.Parameters.Add(new FbParameter("@VALUE5", stattyaName ?? string.Empty));
                    command.Parameters.Add(new FbParameter("@VALUE6", id_doc ?? string.Empty));
                    command.Parameters.Add(new FbParameter("@VALUE7", nOrderDoc ?? string.Empty));
                    command.Parameters.Add(new FbParameter("@VALUE8", dateOrderDoc ?? string.Empty));
                    command.Parameters.Add(new FbParameter("@USER_ID", user));
                    command.Parameters.Add(new FbParameter("@MODEL_ID", model));
                    command.ExecuteNonQuery();
                }
                transaction.Commit();
            }
            finally
            {
                connection.Close();
                FbConnection.ClearPool(connection);
            }
        }
    }
}
