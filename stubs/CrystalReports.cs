// A plain stand-in for Crystal Reports: it draws no layout and writes the report's fields as text.
using System.Data;
using System.IO;
using System.Web;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        PortableDocFormat
    }
}

namespace CrystalDecisions.Web
{
    public class CrystalReportViewer : System.Web.UI.WebControls.WebControl
    {
        public object ReportSource;
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : System.ComponentModel.Component
    {
        string layout;
        DataSet data;
        string parameters = "";

        public void Load(string path)
        {
            layout = Path.GetFileName(path);
        }

        public void Close()
        {
            data = null;
        }

        public void SetDataSource(DataSet dataSet)
        {
            data = dataSet;
        }

        public void SetParameterValue(string name, object value)
        {
            parameters += name + ": " + value + "\n";
        }

        public void ExportToHttpResponse(ExportFormatType format, HttpResponse response, bool asAttachment, string attachmentName)
        {
            response.Clear();
            // Unlike Crystal Reports, which renders a PDF for PortableDocFormat, this stub ignores
            // format and sends plain text of the layout file name, parameters and rows.
            response.ContentType = "text/plain";
            response.Charset = "utf-8";
            response.AddHeader("Content-Disposition", (asAttachment ? "attachment" : "inline") + "; filename=" + attachmentName + ".pdf");
            response.Write(layout + "\n" + parameters);
            foreach (DataTable table in data.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    response.Write(string.Join(" ", row.ItemArray) + "\n");
                }
            }
            response.End();
        }
    }
}
