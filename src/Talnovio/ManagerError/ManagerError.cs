/*
 * Small helpers for error handling: a list-based success flag, a Condition wrapper that shows a
 * message box or stores an ErroreInfo record depending on a boolean, and static Assertions helpers
 * that build the error_message_log insert statement and check or trim strings.
 * Assertions.condition creates a Condition, and its show and store methods act only when the
 * stored result matches. ManagerErrorSystem expects setDefaultValues to run before isSuccessfully,
 * since success means the list holds exactly the one default entry.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Talnovio.ManagerConnection;
using FirebirdSql.Data.FirebirdClient;
using System.Collections;

namespace Talnovio.ManagerError
{
    public class MyClass
    {
        
        public MyClass()
        {
            
        }
        
    }

    
    public class ManagerErrorSystem
    {
        public static bool isSuccessfully(ref ArrayList er)
        {
            // An empty list, or any entry added after the default one, makes this false.
            return er.Count==1;
        }

        public static void setDefaultValues(ref ArrayList er)
        {
            er.Clear();
            // This single 0 is the baseline that isSuccessfully compares the count against.
            er.Add(0);

        }




        
    }



    public partial class Condition
    {

        /// <summary>
        /// Carries one error event; the two code and description pairs keep what the data source
        /// reported apart from what the application logic reported.
        /// </summary>
        public class ErroreInfo
        {
            public string whatsHppendUserMessage, whereThisHappendUserMessage;
            public string whatsHppendProgrammerMessage, additionInfoMessage;
            public string EventData, EventTime;
            public TypeError typeError;
            public int levelError;
            public string storedErrorCodeFromSource, descriptionFromSource;
            public string storedErrorCodeFromLogic, descriptionFromLogic;
        }
        public enum TypeError { CRITIKALERROR, ERRORMESSAGE };

        /// <summary>
        /// Maps the type to the one-letter value for the event_type column; X covers any integer
        /// cast to TypeError that is neither named value.
        /// </summary>
        public static String getDbValueErrorType(TypeError typeError)
        {
            switch (typeError)
            {
                case TypeError.CRITIKALERROR:
                    return "E";
                case TypeError.ERRORMESSAGE:
                    return "M";
                default:
                    return "X";

            }
             
        }
                
        /// <summary>
        /// Set once in the constructor; every check and action below reads it.
        /// </summary>
        bool conditionResult;
        public Condition(bool result) 
        { 
            conditionResult = result; 
        }
        public Boolean isTrue() 
        { 
            return conditionResult; 
        }
        public Boolean isFalse() 
        { 
            return !conditionResult; 
        }
        public void showMessageIfTrue(string whatsHppendMessage,
            string whereThisHappendMessage, string additionInfoMessage)
        {
            if (this.isTrue())
                MessageBox.Show(whatsHppendMessage + " " + whereThisHappendMessage + " " + additionInfoMessage);
        }

        public void showMessageIfFalse(string whatsHppendMessage,
            string whereThisHappendMessage, string additionInfoMessage)
        {
            if (this.isFalse())
                MessageBox.Show(whatsHppendMessage + " " + whereThisHappendMessage + " " + additionInfoMessage);
        }
        /// <summary>
        /// Hands the record to storeErrorInfo only when the condition holds, so a call reads as
        /// condition(x).ifTrueStoreResult(...).
        /// </summary>
        public void ifTrueStoreResult(ManagerConnectionSystem manConnect, ErroreInfo er)
        {
            if(this.isTrue() )
                storeErrorInfo(manConnect, er);  
        }
        public void ifFalseStoreResult(ManagerConnectionSystem manConnect, ErroreInfo er)
        {
            if (this.isFalse())
                storeErrorInfo(manConnect, er);     
        }
    }




    public class Assertions
    {
        
        public Assertions()
        {
            
        }
        /// <summary>
        /// Uses thirteen named parameters, in the same order as the column list; the caller must
        /// bind each one on the command before it runs.
        /// </summary>
        public static string getSqlTxtForInsertIntoErrorMessageLog()
        {
            StringBuilder insSql = new StringBuilder("insert into error_message_log");
            insSql.Append("(event_usermessage,event_place_user,event_progmessage,event_addition_info,");
            insSql.Append("event_date,event_time,event_type,event_level,code_source,source_addition_info,");
            insSql.Append("code_logic,logic_info, user_id)");
            insSql.Append("values (@event_usermessage,@event_place_user, @event_progmessage,");
            insSql.Append("@event_addition_info,@event_date,@event_time,@event_type,@event_level,");
            insSql.Append("@code_source,@source_addition_info,@code_logic,@logic_info,@user_id)");
            return insSql.ToString();
        }
             public static Boolean isEmptyString(String str)
        {
            // str must not be null, because reading Length on null throws.
            return str.Length == 0;
        }
        public static String getTruncatedString(String str,int colSim)
        {
            // For example "abcdef" with colSim 4 returns "abcd"; a string of length 4 or less
            // comes back unchanged. colSim must not be negative, or Substring throws.
            if (str.Length  > colSim)
                return str.Substring(0, colSim);
            else
                return str;


        }
        public static Condition condition(Boolean booleanExpression)
        {
            return new Condition(booleanExpression);
        }
    }

    
}
