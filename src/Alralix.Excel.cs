using System;
using System.Data;
using System.IO;
using OfficeOpenXml;

namespace PS_Alralix
{
    public partial class Alralix
    {
        /// <summary>
        /// Writes the table's rows, without a header of its own, to the spreadsheet
        /// &lt;ruta&gt;/&lt;nombre&gt;.xlsx. Returns false with mensaje set when it can't be written.
        /// </summary>
        private bool ExportarDataGridViewExcel(DataTable dt, string ruta, string nombre)
        {
            try
            {
                using (ExcelPackage libro = new ExcelPackage())
                {
                    ExcelWorksheet hoja = libro.Workbook.Worksheets.Add(nombre);
                    hoja.Cells["A1"].LoadFromDataTable(dt, false);
                    libro.SaveAs(new FileInfo(Path.Combine(ruta, nombre + ".xlsx")));
                }
                return true;
            }
            catch (Exception ex)
            {
                mensaje = ex.Message;
                return false;
            }
        }
    }
}
