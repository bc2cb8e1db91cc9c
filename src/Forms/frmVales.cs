/*
 * Lets a user validate a voucher folio for a card, check local warehouse stock for the article it
 * promises, and then redeem it. The caller fills cnx, numeroTarjeta and COD_ALM before the form
 * loads. Pressing Enter in the folio box runs Valida, which sends a JSON request to ValidarVale
 * and reads the article from the returned Promocion XML. It then finds the article in the catalog,
 * trying an alternate code if needed, and compares stock with the voucher quantity. The save
 * button sends that same JSON to CanjearVale and closes the form, leaving resultado, mensaje and
 * xml for the caller to read.
 */
using System;
using System.Data;


using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Xml;
using Newtonsoft.Json;
using PS_Alralix.Properties;

namespace PS_Alralix.Forms
{
    public partial class frmVales : Form
    {
        /// <summary>
        /// Becomes true only when CanjearVale answers with Codigo 0; the exit and clear buttons set
        /// it back to false.
        /// </summary>
        public bool resultado = false;
        /// <summary>
        /// Copied into the static clsBaseDatos.cxnBD on load and again in Valida, so it must be set
        /// before the form is shown.
        /// </summary>
        public String cnx = "";
        public String numeroTarjeta = "";
        public String COD_ALM = "";
        /// <summary>
        /// Holds the Articulo XML from creaXml when stock is enough, and is emptied when it is not.
        /// </summary>
        public String xml = "";
        public String mensaje = "";
        /// <summary>
        /// The request built in Valida; button2_Click sends this same text, so redemption uses the
        /// folio that was validated, not whatever the folio box holds now.
        /// </summary>
        string jsonCanje = "";
        clsBaseDatos BD;

        public frmVales()
        {
            InitializeComponent();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Clears the outputs so the caller sees that nothing was redeemed.
            resultado = false;
            cnx = "";
            mensaje = "";
            this.Close();
        }

        private void frmVales_Load(object sender, EventArgs e)
        {
            // The connection string is static and shared, so it is set before the clsBaseDatos
            // instance is created.
            clsBaseDatos.cxnBD = cnx;
            BD = new clsBaseDatos();

            lblTarjeta.Text ="No. Tarjeta: " + numeroTarjeta;
           
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;

            // Only Enter starts validation; other keys just type into the box.
            if (key == Keys.Return)
            {
                Valida();
            }
        }

        private void msnVentana(string msn)
        {
            frmMensaje frm = new frmMensaje();
            frm.mensaje = msn;
            frm.ShowDialog();
        }

        /// <summary>
        /// Turns null into an empty string and escapes every other value, because each result is
        /// placed inside a single-quoted SQL literal.
        /// </summary>
        private static string escapa(string valor)
        {
            return valor == null ? "" : MySqlHelper.EscapeString(valor);
        }

        private void Valida()
        {

            if (txtFolio.Text.Length > 0)
            {
                jsonCanje = "";
                // Redemption stays disabled unless the stock check below passes, so any failed or
                // aborted validation leaves it off.
                btnCanjear.Enabled = false;

                WSCV.Service1 objeto = new WSCV.Service1();

                // Timeout is in milliseconds, so 120000 gives two minutes.
                objeto.Timeout = 120000;

                dynamic root = new System.Dynamic.ExpandoObject();

                root.Programa = "4";
                root.Id = txtFolio.Text;
                root.Cliente = numeroTarjeta;
                // Date as yyyyMMdd, then the time on a 24-hour clock without seconds.
                root.FechaDeCanje = DateTime.Now.ToString("yyyyMMdd HH:mm");
                jsonCanje = JsonConvert.SerializeObject(root, Newtonsoft.Json.Formatting.Indented);

                string respuesta = objeto.ValidarVale(jsonCanje);

                dynamic json = JsonConvert.DeserializeObject(respuesta);

                
                // Codigo 0 means the service accepted the voucher; any other code shows the
                // service's Mensaje instead.
                if (json.Codigo == 0){
                    clsBaseDatos.cxnBD = cnx;
                    string codigoArticulo = "";
                    string unidadArticulo = "";
                    string folioVale = "";
                    decimal existenciaArticulo = 0;
                    decimal cantidadArticulo = 0;


                    folioVale = json.Folio;

                    // If Promocion is missing or is not valid XML, or a quantity is not a number,
                    // the error is shown and the voucher can't be redeemed.
                    try
                    {
                        string promociones = json.Promocion;
                        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                        doc.LoadXml(promociones);

                        System.IO.StringReader sr = new System.IO.StringReader(doc.OuterXml);
                        XmlTextReader reader = new XmlTextReader(sr);

                        // Reads every Articulo element, each overwriting the last, so only the
                        // final one in the promotion is used.
                        while (reader.Read())
                        {
                            if (reader.Name == "Articulo" && reader.NodeType == XmlNodeType.Element)
                            {
                                codigoArticulo = reader.GetAttribute("codigo");
                                
                                // Convert.ToDecimal parses with the current culture, so the
                                // decimal separator in cant must match it.
                                cantidadArticulo = Convert.ToDecimal(reader.GetAttribute("cant"));

                                unidadArticulo = reader.GetAttribute("und");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        msnVentana("Error general." + Environment.NewLine + "Mensaje: " + ex.Message);
                        txtFolio.SelectAll();
                        return;
                    }
                    BD = new clsBaseDatos();
                    // Looks the voucher code up as COD1_ART first; only when no row matches is it
                    // mapped through tblCodArticuloExtra. If neither finds a row, the loop below
                    // never runs and redemption stays disabled.
                    DataTable dt = BD.datatableBD("SELECT * FROM tblCatArticulos WHERE COD1_ART = '" + escapa(codigoArticulo) + "'");
                    if(dt.Rows.Count==0)
                    {
                        string codigoArticuloExtra = BD.stringValor("SELECT COD_ART FROM tblCodArticuloExtra WHERe CODART_EXTRA = '" + escapa(codigoArticulo) + "';");
                        if (codigoArticuloExtra.Length > 0)
                        {
                            dt = BD.datatableBD("SELECT * FROM tblCatArticulos WHERE COD1_ART = '" + escapa(codigoArticuloExtra) + "'");
                        }
                    }

                    // Each matching row overwrites xml, the label and the button state, so the
                    // last row decides the outcome.
                    foreach (DataRow dr in dt.Rows)
                    {

                        String sExiArt = BD.stringValor("SELECT EXI_ALM FROM tblExiPorAlmacen WHERE COD1_ART = '" + escapa(dr["COD1_ART"].ToString()) + "' AND COD_ALM = '" + escapa(COD_ALM) + "';");
                        String sEquivalencia = BD.stringValor("SELECT EQV_UND FROM tblUndCosPreArt WHERE COD1_ART = '" + escapa(dr["COD1_ART"].ToString()) + "' AND COD_UND = '" + escapa(unidadArticulo) + "';");

                        // A missing stock row for this warehouse counts as zero stock.
                        existenciaArticulo = Convert.ToDecimal(sExiArt.Length == 0 ? "0" : sExiArt);
                        decimal multiplicador = Convert.ToDecimal(sEquivalencia.Length == 0 ? "1" : sEquivalencia);
                        // EXI_ALM is stock in the base unit and EQV_UND is how many base units
                        // make one voucher unit, so this gives stock in the voucher's unit. For
                        // example, 24 pieces / 12 per box = 2 boxes, to compare against cant. A
                        // unit with no equivalence row counts as the base unit.
                        existenciaArticulo = existenciaArticulo / multiplicador;

                        string sMensaje = "";

                            // For example, stock of 2 boxes against a cant of 3 fails, which
                            // clears xml and disables redemption.
                            if (existenciaArticulo >= cantidadArticulo)
                            {

                                // The XML carries the code from the voucher, even when the catalog
                                // row was found through the alternate code.
                                xml = creaXml(codigoArticulo, folioVale, cantidadArticulo.ToString(), unidadArticulo);
                                sMensaje = "";
                                btnCanjear.Enabled = true;
                                btnCanjear.Focus();
                            }
                            else
                            {
                                xml = "";
                                sMensaje = "                  No hay existencia suficiente en el almacén.";
                                btnCanjear.Enabled = false;
                            }
                        lblMensaje.Text = "Código:         " + dr["COD1_ART"].ToString() + System.Environment.NewLine +
                                          "Descripción: " + dr["DES1_ART"].ToString() + System.Environment.NewLine +
                                           "Cantidad:      " + cantidadArticulo + System.Environment.NewLine +
                                           "Existencia:    " + existenciaArticulo + System.Environment.NewLine +
                                           System.Environment.NewLine + sMensaje;
                    }

                   
                }
                else
                {
                    msnVentana((string)json.Mensaje);
                    txtFolio.SelectAll();
                    return;
                }
            }
            else
            {
                // An empty folio never reaches the service.
                msnVentana("Falta código del vale.");
                txtFolio.Focus();
            }
        }
          
        private void button1_Click(object sender, EventArgs e)
        {
            resultado = false;
            btnCanjear.Enabled = false;
            txtFolio.Text = "";
            txtFolio.Focus();
            lblMensaje.Text = "";
        }

        /// <summary>
        /// Does nothing until a validation has built jsonCanje. Whatever the result code, the
        /// service message is shown and the form closes.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) // CRUZADO DE VALE
        {
            if (jsonCanje.Length > 0)
            {
                WSCV.Service1 objeto = new WSCV.Service1();
                objeto.Timeout = 120000;



                string xmlRespuesta = objeto.CanjearVale(jsonCanje);

                dynamic json = JsonConvert.DeserializeObject(xmlRespuesta);

                // Only Codigo 0 counts as a successful redemption.
                if (json.Codigo == 0)
                {
                    resultado = true;
                }
                else
                {
                    resultado = false;
                }

                mensaje = json.Mensaje;

                msnVentana(mensaje);
                this.Close();
            }
        }

        /// <summary>
        /// Builds one Articulo element with folio, codigo, cant and und attributes under an XML
        /// root and returns the document as text. XmlDocument escapes any special characters in the
        /// attribute values.
        /// </summary>
        private string creaXml(string cod, string fol, string cant, string und)
        {
            string xmlHecho = "";

            XmlDocument doc;

            doc = new XmlDocument();
            doc.LoadXml("<XML></XML>");

            XmlElement ele;
            ele = doc.CreateElement("Articulo");

            ele.SetAttribute("folio", fol);
            ele.SetAttribute("codigo", cod);
            ele.SetAttribute("cant", cant);
            ele.SetAttribute("und", und);

            doc.DocumentElement.AppendChild(ele);
            xmlHecho = doc.InnerXml;

            return xmlHecho;
        }
    }
}
