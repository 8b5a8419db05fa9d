/*
 * Builds SQL texts for the table that ClassshetForm.createWindow names, passing the connection
 * system and table name unchanged to DefaultSqlTxts.
 */
using Talnovio.DataModels;
using Talnovio.ManagerConnection;

namespace Talnovio.WC.Classshet
{
    public  class ClassshetSqlTxts:DefaultSqlTxts
    {
        public ClassshetSqlTxts(ManagerConnectionSystem mcs, string nameTable):
            base(mcs,nameTable)
        {
           
        }

    }
    
    }
