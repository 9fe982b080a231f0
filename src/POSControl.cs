/*
 * Opens MySQL connections from the POS connection string and runs parameterized queries into
 * DataTables; the opened connection goes to the caller, who must close it. UtilityFunction uses a
 * fresh CDBUtil to read a language's culture string.
 */
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;

namespace POSMySQL.POSControl
{
    public class CDBUtil
    {
        public MySqlConnection EstablishConnection()
        {
            MySqlConnection conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["POS"].ConnectionString);
            conn.Open();
            return conn;
        }

        public DataTable List(string sql, MySqlConnection conn, params object[] values)
        {
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
            {
                // Values bind by position, so List(sql, conn, 5) sets @p0 to 5.
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }
            DataTable table = new DataTable();
            new MySqlDataAdapter(cmd).Fill(table);
            return table;
        }
    }

    public class FormatClass
    {
        public string CultureString;
    }

    public class UtilityFunction
    {
        public void FormatParam(ref FormatClass formatClass, int langId, MySqlConnection conn)
        {
            // Throws if no language row matches.
            formatClass.CultureString = new CDBUtil().List("SELECT CultureString FROM languages WHERE LangID=@p0", conn, langId).Rows[0][0].ToString();
        }
    }
}
