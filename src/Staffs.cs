/*
 * Fills the first and last name fields for one StaffID, using the caller's CDBUtil and already
 * open connection.
 */
using System.Data;
using MySql.Data.MySqlClient;
using POSMySQL.POSControl;

namespace InventoryStockCount
{
    public class Staffs
    {
        public string StaffFirstName;
        public string StaffLastName;

        public void StaffsInfo(CDBUtil dbUtil, MySqlConnection conn, int staffID)
        {
            // No match leaves the fields unchanged; several matches keep the last row.
            foreach (DataRow row in dbUtil.List("SELECT StaffFirstName, StaffLastName FROM staffs WHERE StaffID=@p0", conn, staffID).Rows)
            {
                StaffFirstName = row["StaffFirstName"].ToString();
                StaffLastName = row["StaffLastName"].ToString();
            }
        }
    }
}
