/*
 * Builds the add/reduce stock report as a PDF and writes it to the HTTP response. Page_Load opens
 * a database connection and picks a template and title by langId. It binds the dataset stored in
 * session and fills the header parameters from the session's document data. It then streams the
 * PDF. Page_Unload closes the connection and the report document that Page_Load used.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using POSMySQL;
using System.Data.Common;
using MySql.Data.MySqlClient;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Web;

using POSInventoryPOROModule;
using InventoryStockCount;

public class Inventory_Report_CrAddReduceStock : System.Web.UI.Page
{
    protected CrystalReportViewer CrystalReportViewer1;
    protected HtmlForm form1;

    POSMySQL.POSControl.CDBUtil dbUtil = new POSMySQL.POSControl.CDBUtil();
    CultureInfo culture;
    MySqlConnection conn = new MySqlConnection();
    ReportDocument cryRpt = new ReportDocument();
    private POSMySQL.POSControl.FormatClass formatClass = new POSMySQL.POSControl.FormatClass();
    private POSMySQL.POSControl.UtilityFunction posUtil = new POSMySQL.POSControl.UtilityFunction();

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A connection failure is rethrown with a generic message, keeping the original
            // exception as the inner exception.
            conn = dbUtil.EstablishConnection();
        }
        catch (Exception ex) { throw new Exception("Cannot connect to the database.", ex); }
        
        string strReport="";
        string ReportName;
        
        // Taken from the request parameters, and replaced by a fixed title when langId is 1 or 2.
        ReportName = Request.Params.Get("ReportName");

        // Convert.ToInt32 turns a missing parameter (null) into 0, so neither branch runs and
        // strReport stays empty.
        int langId = Convert.ToInt32(Request.Params.Get("langId"));
        if (langId == 2)
        {
            strReport = Server.MapPath("CrAddReduceStock.rpt");
            ReportName = "ปรับเพิ่ม/ปรับลด";
        }
        else if (langId == 1)
        {
            ReportName = "Add/Reduce Stock";
            strReport = Server.MapPath("CrAddReduceStock_en.rpt");
        }
        
        // formatClass is passed by ref, and its CultureString then builds the culture used to
        // format the document date.
        posUtil.FormatParam(ref formatClass, langId, conn);
        culture = new CultureInfo(formatClass.CultureString);

        cryRpt.Load(strReport);

        // The dataset must already be in Session under this key; if it is missing, ds is null and
        // the next line throws.
        DataSet ds = (DataSet)Session["dsMinimumStock"];
        // Adds an empty table with a default name before the dataset is bound.
        ds.Tables.Add();

        cryRpt.SetDataSource(ds);

        string documentNumber = "";
        string documentDate = "";
        string documentNote = "";
        string insertBy = "";
        string approveBy = "";
        string cancelBy = "";
        string updateBy = "";

        // Without document data, every header parameter stays an empty string.
        if (Session["AddReduce_DocData"] != null)
        {
            Document_Data dcmData = (Document_Data)Session["AddReduce_DocData"];

            documentNumber = dcmData.DocumentNumber;
            documentNote = dcmData.DocumentNote;
            // For 5 March 2024 in a Gregorian culture, "d/MM/yy" gives "5/03/24".
            documentDate = dcmData.DocumentDate.ToString("d/MM/yy", culture);

            // A new Staffs object is made for each staff ID, and each name is joined as first
            // name, space, last name.
            Staffs stf = new Staffs();
            stf.StaffsInfo(dbUtil, conn, dcmData.InsertStaffID);
            insertBy = stf.StaffFirstName + " " + stf.StaffLastName;

            stf = new Staffs();
            stf.StaffsInfo(dbUtil, conn, dcmData.ApproveDocStaffID);
            approveBy = stf.StaffFirstName + " " + stf.StaffLastName;

            stf = new Staffs();
            stf.StaffsInfo(dbUtil, conn, dcmData.CancelStaffID);
            cancelBy = stf.StaffFirstName + " " + stf.StaffLastName;

            stf = new Staffs();
            stf.StaffsInfo(dbUtil, conn, dcmData.UpdateStaffID);
            updateBy = stf.StaffFirstName + " " + stf.StaffLastName;

        }


        // These parameter names must match the parameters defined in the loaded .rpt template.
        cryRpt.SetParameterValue("ReportName", ReportName);
        cryRpt.SetParameterValue("documentNumber", documentNumber);
        cryRpt.SetParameterValue("documentDate", documentDate);
        cryRpt.SetParameterValue("documentNote", documentNote);
        cryRpt.SetParameterValue("insertBy", insertBy);
        cryRpt.SetParameterValue("approveBy", approveBy);
        cryRpt.SetParameterValue("cancelBy", cancelBy);
        cryRpt.SetParameterValue("updateBy", updateBy);

        // false sends the PDF inline rather than as an attachment, and ReportName is used as the
        // file name.
        cryRpt.ExportToHttpResponse(ExportFormatType.PortableDocFormat, Response, false, ReportName);

        CrystalReportViewer1.ReportSource = cryRpt;

    }

    protected void Page_Unload(object sender, EventArgs e)
    {
        conn.Close();
        cryRpt.Close();
        cryRpt.Dispose();
    }


}
