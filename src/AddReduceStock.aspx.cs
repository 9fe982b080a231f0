/*
 * Reads one add/reduce stock document by the DocumentID request parameter, putting its detail
 * lines in a DataSet and its header fields in a Document_Data. Both queries share one connection,
 * which is closed before the results go into session, and then the request redirects to
 * CrAddReduceStock.aspx with langId.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using POSInventoryPOROModule;

public class Inventory_AddReduceStock : System.Web.UI.Page
{
    POSMySQL.POSControl.CDBUtil dbUtil = new POSMySQL.POSControl.CDBUtil();

    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing parameter converts to 0; a non-numeric one throws.
        int documentID = Convert.ToInt32(Request.Params.Get("DocumentID"));
        MySqlConnection conn = dbUtil.EstablishConnection();
        DataSet ds = new DataSet();
        ds.Tables.Add(dbUtil.List("SELECT MaterialName, Amount FROM addreducestockdetail WHERE DocumentID=@p0", conn, documentID));
        Document_Data dcmData = null;
        // dcmData stays null when no header row matches; with several rows, the last one wins.
        foreach (DataRow row in dbUtil.List("SELECT * FROM addreducestock WHERE DocumentID=@p0", conn, documentID).Rows)
        {
            dcmData = new Document_Data();
            dcmData.DocumentNumber = row["DocumentNumber"].ToString();
            dcmData.DocumentNote = row["DocumentNote"].ToString();
            dcmData.DocumentDate = (DateTime)row["DocumentDate"];
            dcmData.InsertStaffID = (int)row["InsertStaffID"];
            dcmData.ApproveDocStaffID = (int)row["ApproveDocStaffID"];
            dcmData.CancelStaffID = (int)row["CancelStaffID"];
            dcmData.UpdateStaffID = (int)row["UpdateStaffID"];
        }
        conn.Close();
        Session["dsMinimumStock"] = ds;
        Session["AddReduce_DocData"] = dcmData;
        Response.Redirect("CrAddReduceStock.aspx?langId=" + Convert.ToInt32(Request.Params.Get("langId")));
    }
}
