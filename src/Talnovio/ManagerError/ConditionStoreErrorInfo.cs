/*
 * Writes one error record into ERROR_MESSAGE_LOG through a fresh connection from
 * ManagerConnectionSystem. It inside one transaction that is committed only after the insert runs.
 * Event date and time come from ErroreInfo text when it parses and otherwise from the current
 * moment. Null text fields become database nulls through textOrNull. The connection is closed and
 * its pool cleared on every path.
 */
using System;
using System.Collections;
using FirebirdSql.Data.FirebirdClient;
using Talnovio.ManagerConnection;

namespace Talnovio.ManagerError
{
    public partial class Condition
    {
        /// <summary>
        /// Writes er into ERROR_MESSAGE_LOG of manConnect's database with
        /// Assertions.getSqlTxtForInsertIntoErrorMessageLog(). EventData/EventTime are used when
        /// they read as a date/time, otherwise the current ones. Returns false when the row could
        /// not be written.
        /// </summary>
        public static bool storeErrorInfo(ManagerConnectionSystem manConnect, ErroreInfo er)
        {
            ArrayList errors = new ArrayList();
            // The error list from getNewConnection is not passed on, so a failure to get a
            // connection shows up only as a false result.
            FbConnection con = manConnect.getNewConnection(ref errors);
            if (con == null)
                return false;
            DateTime now = DateTime.Now;
            DateTime eventDate, eventTime;
            // Date and time fall back separately; for example EventData "garbage" with EventTime
            // "14:30" stores today's date with 14:30.
            if (!DateTime.TryParse(er.EventData, out eventDate)) eventDate = now;
            if (!DateTime.TryParse(er.EventTime, out eventTime)) eventTime = now;
            int userId;
            // A current user id that is not an integer, or is null, gives a null user_id column
            // instead of a failed write.
            bool hasUser = Int32.TryParse(manConnect.getCurrentUserId(), out userId);
            try
            {
                con.Open();
                using (FbTransaction tr = con.BeginTransaction())
                using (FbCommand cmd = new FbCommand(Assertions.getSqlTxtForInsertIntoErrorMessageLog(), con, tr))
                {
                    cmd.Parameters.Add("@event_usermessage", FbDbType.VarChar).Value = textOrNull(er.whatsHppendUserMessage);
                    cmd.Parameters.Add("@event_place_user", FbDbType.VarChar).Value = textOrNull(er.whereThisHappendUserMessage);
                    cmd.Parameters.Add("@event_progmessage", FbDbType.VarChar).Value = textOrNull(er.whatsHppendProgrammerMessage);
                    cmd.Parameters.Add("@event_addition_info", FbDbType.VarChar).Value = textOrNull(er.additionInfoMessage);
                    // Only the date part of eventDate and the time of day of eventTime are sent,
                    // so the two values can come from different parses.
                    cmd.Parameters.Add("@event_date", FbDbType.Date).Value = eventDate.Date;
                    cmd.Parameters.Add("@event_time", FbDbType.Time).Value = eventTime.TimeOfDay;
                    cmd.Parameters.Add("@event_type", FbDbType.VarChar).Value = getDbValueErrorType(er.typeError);
                    cmd.Parameters.Add("@event_level", FbDbType.Integer).Value = er.levelError;
                    cmd.Parameters.Add("@code_source", FbDbType.VarChar).Value = textOrNull(er.storedErrorCodeFromSource);
                    cmd.Parameters.Add("@source_addition_info", FbDbType.VarChar).Value = textOrNull(er.descriptionFromSource);
                    cmd.Parameters.Add("@code_logic", FbDbType.VarChar).Value = textOrNull(er.storedErrorCodeFromLogic);
                    cmd.Parameters.Add("@logic_info", FbDbType.VarChar).Value = textOrNull(er.descriptionFromLogic);
                    cmd.Parameters.Add("@user_id", FbDbType.Integer).Value = hasUser ? (object)userId : DBNull.Value;
                    cmd.ExecuteNonQuery();
                    // Commit follows ExecuteNonQuery; if the insert throws, the transaction is
                    // disposed without a commit.
                    tr.Commit();
                }
                return true;
            }
            catch (FbException)
            {
                // Only FbException is caught; other exceptions propagate, but the finally still
                // closes the connection.
                return false;
            }
            finally
            {
                con.Close();
                // ClearPool clears the connection pool tied to this connection, so the closed
                // connection is not kept for reuse.
                FbConnection.ClearPool(con);
            }
        }

        /// <summary>
        /// Non-null strings, empty ones included, are passed unchanged; only null becomes
        /// DBNull.Value.
        /// </summary>
        private static object textOrNull(string text)
        {
            return text == null ? (object)DBNull.Value : text;
        }
    }
}
