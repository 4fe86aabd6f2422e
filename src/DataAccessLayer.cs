/*
 * Runs SQL text against the database named by the "DB" connection string. SelectData and
 * InsertAndUpdate_Data each open their own connection through Open, run one command and dispose
 * both before returning, so no connection is held between calls.
 */
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace ElreRex
{
    /// <summary>
    /// The local database, through the provider and the "DB" connection string of App.config.
    /// </summary>
    public class DataAccessLayer
    {
        DbConnection Open()
        {
            ConnectionStringSettings db = ConfigurationManager.ConnectionStrings["DB"];
            // The factory is looked up by the entry's providerName, so any registered ADO.NET
            // provider works unchanged.
            DbConnection con = DbProviderFactories.GetFactory(db.ProviderName).CreateConnection();
            con.ConnectionString = db.ConnectionString;
            con.Open();
            return con;
        }

        public DataTable SelectData(string sql)
        {
            using (DbConnection con = Open())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = sql;
                DataTable dt = new DataTable();
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    // Load copies the rows and the reader's columns into the table before the
                    // reader and connection are disposed, so the returned table stays usable
                    // afterwards.
                    dt.Load(reader);
                }
                return dt;
            }
        }

        public void InsertAndUpdate_Data(string sql)
        {
            using (DbConnection con = Open())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }
    }
}
