/*
 * Connects a point-of-sale program to a customer-card web service: validating and activating
 * cards, looking up and updating customers, querying promotions, reporting sales, and creating and
 * redeeming vouchers. Most public methods share one pattern. They store the register and user in
 * fields, point clsBaseDatos.cxnBD at the caller's connection string, ping the service host, and
 * obtain a session token that is kept encrypted per register in tblCajas. They then call one
 * service operation and write the outcome to tblBitacoraCDSO through Bitacora. Results come back
 * as a bool plus public fields such as mensaje, Nombre, numeroTarjeta, pedido and xmlPromoVenta.
 * Instance fields keep their values between calls, so sesion, cajaS and codUsuS left by one call
 * are reused by the next.
 */
using System;
using System.Data;
using PSRegistros;
using MySql.Data.MySqlClient;
using System.IO;
using System.Xml;
using System.Runtime.InteropServices;
using PS_Alralix.WSAlralix;
using PS_Alralix.WSCV;
using System.ServiceModel;
using PS_Alralix.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using Newtonsoft.Json;

namespace PS_Alralix
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public partial class Alralix
    {
        /// <summary>
        /// Private state shared by every method. usuario, password, codigoCadena and codigoSucursal
        /// are filled by obtieneDatos from tblCDSOConfig. sesion holds the decrypted service token.
        /// cajaS is the register number as text; it is spliced unquoted into tblCajas SQL and
        /// passed through Convert.ToInt32 for log rows, so it must stay numeric. codUsuS is the
        /// user code written to log rows by methods that don't take a user parameter.
        /// </summary>
        string usuario = "", password = "", codigoCadena = "", codigoSucursal = "", sesion = "",cajaS="0",codUsuS="";
        /// <summary>
        /// Outputs the caller reads after a call returns. mensaje carries the last error text, or
        /// "" after most successes. pedido receives the service's order from Venta. FolioAutoriza
        /// is reset at the start of Venta and then set from the response. Bitacora writes it into
        /// every log row, so rows logged later by other methods carry the last sale's value.
        /// </summary>
        public string mensaje = "", cnxBD = "",Nombre="", pedido = "", xmlPromoVenta = " ", xmlCanje=" ", FolioAutoriza="";
        /// <summary>
        /// Set only by BuscaCliente and ActivarTarjeta on success. Several methods take a parameter
        /// with the same name, which hides this field, so those methods never change it.
        /// </summary>
        public string numeroTarjeta = "";
        public bool respuesta;
        /// <summary>
        /// Filled by GeneraVales with the Id the voucher service returns when its Codigo is 0, and
        /// set to "" on any other code.
        /// </summary>
        public string idVale = "";

        /// <summary>
        /// Rebuilt with an empty, all-string schema by dtDatos at the start of each
        /// BeneficiosProductoUsuario call.
        /// </summary>
        private DataTable dtPromocion;
        /// <summary>
        /// Static, so one table is shared by every instance in the process. TablaPromociones
        /// recreates it and BuscaArticulo reads it, which means TablaPromociones must have run at
        /// least once before BuscaArticulo is called.
        /// </summary>
        static DataTable dtPromocionConsula;

        /// <summary>
        /// Each value is stored as an int in the accion column of tblBitacoraCDSO. Conciliacion
        /// selects rows with ACCION = 1, so only Venta rows reach the reconciliation report.
        /// </summary>
        private enum Accion : int
        {
            Venta = 1,
            Valida_Tarjeta = 2,
            Consultar_Promociones = 3,
            Tarjetas_Rechazadas = 4,
            Nuevas_Tarjetas = 5,
            Login = 6,
            Busca_Cliente = 7,
            Actualiza_Cliente = 8,
            Consultar_Promociones_Especiales = 9,
            Consultar_Promocion_Art = 10,
            Historial = 11
        }

        /// <summary>
        /// Chooses which branch of Sesion runs against the CDSO_SESION column of tblCajas.
        /// </summary>
        private enum funcionBD : int
        {
            guardar = 0,
            consultar = 1,
            eliminar = 2
        }

        /// <summary>
        /// Reads, stores or blanks the session token kept for a register, and the meaning of the
        /// returned string depends on tipo. With consultar, it returns the decrypted and trimmed
        /// token, or "" when none is stored. With guardar and eliminar, it returns "" on success or
        /// the database error text from bd.mensaje. The guardar and consultar branches also
        /// overwrite the sesion field.
        /// </summary>
        private string Sesion(string caja, funcionBD tipo)
        {
            string strSQL = "", msnReturn = "", auxCadena = "";
            clsBaseDatos bd = new clsBaseDatos();
            clsRegistros rs = new clsRegistros();
            switch (tipo)
            {
                case funcionBD.guardar:
                    // caja is concatenated without quotes, so callers pass caja.ToString() or
                    // cajaS, which always hold a number.
                    strSQL = "SELECT CDSO_SESION FROM tblCajas WHERE COD_CAJ=" + caja + ";";
                    auxCadena = bd.stringValor(strSQL);
                    // A token is written only when none is stored, so a token saved earlier for
                    // this register wins over the one just received.
                    if (auxCadena.Length == 0)
                    {
                        strSQL = "UPDATE tblCajas SET CDSO_SESION = '" + rs.Encriptar(sesion) + "' WHERE COD_CAJ=" + caja + ";";
                        if (bd.ejecuta(strSQL))
                        {
                            msnReturn = "";
                        }
                        else
                        {
                            msnReturn = bd.mensaje;
                        }
                    }
                    else
                    {
                        // In this branch the stored text is copied into sesion as it is, without
                        // passing it through Desencriptar.
                        sesion = auxCadena;
                    }
                    break;
                case funcionBD.consultar:
                    // After this line sesion is the raw stored text. It is replaced by the
                    // decrypted form only when something was stored; otherwise it stays empty and
                    // "" is returned.
                    strSQL = "SELECT CDSO_SESION FROM tblCajas WHERE COD_CAJ=" + caja + ";";
                    sesion = bd.stringValor(strSQL);
                    if (sesion.Length > 0)
                    {
                        // The field keeps the decrypted value untrimmed, while the returned value
                        // is trimmed. Callers that assign the return value to sesion end up with
                        // the trimmed form.
                        sesion = rs.Desencriptar(sesion);
                        msnReturn = sesion.Trim();
                    }
                    break;
                case funcionBD.eliminar:
                    // Blanking the column makes the next Login find no stored token and perform a
                    // fresh web login.
                    strSQL = "UPDATE tblCajas SET CDSO_SESION = '' WHERE COD_CAJ=" + caja + ";";
                    if (bd.ejecuta(strSQL))
                    {
                        msnReturn = "";
                    }
                    else
                    {
                        msnReturn = bd.mensaje;
                    }
                    break;
            }
            // Stays "" for a consultar call that found no token, so callers test its Length to
            // tell whether a session exists.
            return msnReturn;
        }

        /// <summary>
        /// Loads the service credentials and codes from tblCDSOConfig into fields. Login,
        /// PromocionesEspeciales, TablaPromociones and Conciliacion rely on it. The password column
        /// is stored encrypted and is decrypted here.
        /// </summary>
        private void obtieneDatos()
        {
            clsBaseDatos bd = new clsBaseDatos();
            clsRegistros rs = new clsRegistros();
            string strSQL = "SELECT * FROM tblCDSOConfig";
            DataTable dt = bd.datatableBD(strSQL);
            // Every row overwrites the fields, so with several rows the last one wins; with no
            // rows the fields keep whatever values they already had.
            foreach (DataRow dr in dt.Rows)
            {
                usuario = dr["CDSO_USUARIO"].ToString();
                password = rs.Desencriptar(dr["CDSO_PASSWRD"].ToString());
                // Both codes are left-padded with zeros to ten characters, so "123" becomes
                // "0000000123"; a value already ten or more characters long is left unchanged.
                codigoCadena = dr["CDSO_CADENA"].ToString().PadLeft(10,'0');
                codigoSucursal = dr["CDSO_SUCU"].ToString().PadLeft(10, '0');
            }
        }

        /// <summary>
        /// Looks up the user's display name for a user code; Venta sends it as pedido.Usuario.
        /// </summary>
        private string nombreUsuario(string codUSU)
        {
            string strSQL, nombreUSUARIO = "";
            clsBaseDatos bd = new clsBaseDatos();
            strSQL = "SELECT NOM_USU FROM tblUsuarios WHERE COD_USU='" + EscaparSQL(codUSU) + "'";
            nombreUSUARIO = bd.stringValor(strSQL);
            return nombreUSUARIO;
        }

        #region Métodos Privados

        /// <summary>
        /// A null value becomes "", so a null argument lands in SQL as an empty literal '' instead
        /// of the text null.
        /// </summary>
        private static string EscaparSQL(string valor)
        {
            if (valor == null)
            {
                return "";
            }
            // MySqlHelper.EscapeString escapes quotes and backslashes, so the value can be placed
            // between single quotes in the statement without ending the literal.
            return MySqlHelper.EscapeString(valor);
        }

        /// <summary>
        /// Returns the service's HuboError flag, so false means "no error" and callers test
        /// !Login(...). It also returns false when a session is already stored for the register; in
        /// that case no web call is made. A web login that throws returns true, as a failed one.
        /// </summary>
        private bool Login(string numeroTarjetaLogin)
        {
            bool resp = false;
            clsBaseDatos bd = new clsBaseDatos();
            try
            {
                // cajaS must already hold the register number, because Login takes no register
                // parameter; every caller sets cajaS first.
                string strSQL = "SELECT CDSO_SESION FROM tblCajas WHERE COD_CAJ=" + cajaS + ";";
                string sesionLocal = bd.stringValor(strSQL);
                if (sesionLocal.Length == 0)
                {
                    // The web login needs the credentials from tblCDSOConfig, so they are reloaded
                    // right before each web login.
                    obtieneDatos();
                    WSCirculodelaSalud ws = new WSCirculodelaSalud();
                    // 120000 ms, that is two minutes, the same limit most calls in this class use.
                    ws.Timeout = 120000;
                    ResponseLogin respuestaLogin = ws.Login(usuario, password, codigoCadena, codigoSucursal);
                    // The whole response is serialized to XML only so it can be stored in the
                    // resp_compl column of the log.
                    string respuestaXML = GetXMLFromObject(respuestaLogin);
                    if (respuestaLogin.HuboError)
                    {
                        mensaje = respuestaLogin.MensajeError;
                        Bitacora(sesion, Accion.Login, numeroTarjetaLogin.Trim(), "", codUsuS, Convert.ToInt32(cajaS), 1, mensaje, respuestaXML, "", 0, 0, 0, 0, 0, 0, 0, 0);
                    }
                    else
                    {
                        mensaje = "";
                        sesion = respuestaLogin.Sesion;
                        // Persists the new token encrypted for this register, so later calls on
                        // this or any other instance for the same register skip the web login.
                        Sesion(cajaS, funcionBD.guardar);
                        Bitacora(sesion, Accion.Login, numeroTarjetaLogin.Trim(), "", codUsuS, Convert.ToInt32(cajaS), 0, "", respuestaXML, "", 0, 0, 0, 0, 0, 0, 0, 0);
                    }
                    // Returning HuboError directly gives false on success, which is why callers
                    // write !Login(...).
                    resp = respuestaLogin.HuboError;
                }
                else
                {
                    clsRegistros rs = new clsRegistros();
                    // No web call and no log row on this path; sesion simply becomes the decrypted
                    // stored token.
                    sesion = rs.Desencriptar(sesionLocal);
                }
            }
            catch (CommunicationException ex)
            {
                mensaje = "Error de comunicación." + Environment.NewLine + "Mensaje: " + ex.Message;
                resp = true;
            }
            catch (TimeoutException ex)
            {
                mensaje = "Tiempo excedido." + Environment.NewLine + "Mensaje: " + ex.Message;
                resp = true;
            }
            catch (Exception ex)
            {
                mensaje = "Error general." + Environment.NewLine + "Mensaje: " + ex.Message;
                resp = true;
            }
            return resp;
        }

        /// <summary>
        /// Sends the customer data edited in frmActivacionTarjeta to the service as a patient
        /// update. It returns the service's Actualizado flag, not the inverse of HuboError. Any
        /// exception returns false with mensaje set, and nothing is logged on that path.
        /// </summary>
        private bool ActivarPaciente(frmActivacionTarjeta datos)
        {
            bool resp = false;
            try
            {
                WSCirculodelaSalud ws = new WSCirculodelaSalud();
                ws.Timeout = 120000;
                RequestUpdatePatient requestUpdate = new RequestUpdatePatient();
                requestUpdate.ApellidoMaterno = datos.Materno;
                requestUpdate.ApellidoPaterno = datos.Paterno;
                requestUpdate.Nombre = datos.Nombre;
                requestUpdate.Telefono = datos.telefono;
                requestUpdate.CodigoPostal = datos.CP;
                requestUpdate.Sexo = datos.Sexo;
                requestUpdate.FechaNacimiento = datos.FechaNacimiento;
                requestUpdate.Membresia = datos.NoTarjeta;
                // Fields the form doesn't collect are sent as empty strings.
                requestUpdate.Direccion = "";
                requestUpdate.Colonia = "";
                requestUpdate.Ciudad = "";
                requestUpdate.Rfc = "";
                requestUpdate.Curp = "";
                requestUpdate.Celular = "";
                requestUpdate.EstadoCivil = "";
                requestUpdate.Estado = "";
                requestUpdate.Email = datos.Email;
                // Uses the current sesion field, so a session must already have been obtained by
                // Login or Sesion earlier in the call chain.
                ResponseUpdatePatient respuestaUpdate = ws.UpdatePatient(sesion.Trim(), requestUpdate);
                string respuestaXML = GetXMLFromObject(respuestaUpdate);
                if (respuestaUpdate.HuboError)
                {
                    mensaje = respuestaUpdate.MensajeError;
                    Bitacora(sesion, Accion.Actualiza_Cliente, requestUpdate.Membresia, "", codUsuS, Convert.ToInt32(cajaS), 1, mensaje, respuestaXML, "", 0, 0, 0, 0, 0, 0, 0, 0);
                }
                else
                {
                    mensaje = "";
                    Bitacora(sesion, Accion.Actualiza_Cliente, requestUpdate.Membresia, "", codUsuS, Convert.ToInt32(cajaS), 0, "", respuestaXML, "", 0, 0, 0, 0, 0, 0, 0, 0);
                    msnVentana("Datos del cliente actualizados.");
                }
                // On an error response, Actualizado decides the return value, and the success
                // dialog above was not shown.
                resp = respuestaUpdate.Actualizado;
            }
            catch (CommunicationException ex)
            {
                mensaje = "Error de comunicación." + Environment.NewLine + "Mensaje: " + ex.Message;
            }
            catch (TimeoutException ex)
            {
                mensaje = "Tiempo excedido." + Environment.NewLine + "Mensaje: " + ex.Message;
            }
            catch (Exception ex)
            {
                mensaje = "Error general." + Environment.NewLine + "Mensaje: " + ex.Message;
            }
            return resp;
        }

        /// <summary>
        /// Looks up a customer by card after making sure a session exists. It returns null when
        /// Login fails or the web call throws, and mensaje then holds the reason. Otherwise it
        /// returns the response even when HuboError is set, leaving that check to BuscaCliente.
        /// </summary>
        private InfoPaciente DatosCliente(string numeroTarjeta)
        {
            InfoPaciente respuestaPaciente = null;
            // Login reads cajaS and codUsuS, which BuscaCliente sets before calling this method.
            if (!Login(numeroTarjeta.Trim()))
            {
                try
                {
                    WSCirculodelaSalud ws = new WSCirculodelaSalud();
                    ws.Timeout = 120000;
                    InfoPaciente infoPaciente = ws.GetInfoPatient(sesion, numeroTarjeta);
                    string respuestaXML = GetXMLFromObject(infoPaciente);
                    if (infoPaciente.HuboError)
                    {
                        mensaje = infoPaciente.MensajeError;
                        Bitacora(sesion, Accion.Busca_Cliente, numeroTarjeta, "", codUsuS, Convert.ToInt32(cajaS), 1, mensaje, respuestaXML, "", 0, 0, 0, 0, 0, 0, 0, 0);
                    }
                    else
                    {
                        // On success mensaje takes whatever MensajeError the service sent, which
                        // may be empty.
                        mensaje = infoPaciente.MensajeError;
                        Bitacora(sesion, Accion.Busca_Cliente, numeroTarjeta, "", codUsuS, Convert.ToInt32(cajaS), 0, mensaje, respuestaXML, "", 0, 0, 0, 0, 0, 0, 0, 0);
                    }
                    // Assigned after logging, so a Bitacora failure dialog doesn't stop the
                    // response from being returned.
                    respuestaPaciente = infoPaciente;
                }
                catch (CommunicationException ex)
                {
                    mensaje = "Error de comunicación." + Environment.NewLine + "Mensaje: " + ex.Message;
                }
                catch (TimeoutException ex)
                {
                    mensaje = "Tiempo excedido." + Environment.NewLine + "Mensaje: " + ex.Message;
                }
                catch (Exception ex)
                {
                    mensaje = "Error general." + Environment.NewLine + "Mensaje: " + ex.Message;
                }
                return respuestaPaciente;
            }
            return null;
        }

        /// <summary>
        /// Gives dtPromocion thirteen string columns named like the attributes that
        /// BeneficiosProductoUsuario writes to each Articulo element. That method writes
        /// CodigoMensaje as well, which has no column here.
        /// </summary>
        private void dtDatos()
        {
            dtPromocion = new DataTable();
            dtPromocion.Columns.Add("sku", typeof(string));
            dtPromocion.Columns.Add("PiezasPorComprar", typeof(string));
            dtPromocion.Columns.Add("PiezasGratis", typeof(string));
            dtPromocion.Columns.Add("PiezasAcumuladas", typeof(string));
            dtPromocion.Columns.Add("PiezasPendientes", typeof(string));
            dtPromocion.Columns.Add("PorcentajeDescuento", typeof(string));
            dtPromocion.Columns.Add("MontoDescuento", typeof(string));
            dtPromocion.Columns.Add("TipoPrecioDescuento", typeof(string));
            dtPromocion.Columns.Add("PrecioFijo", typeof(string));
            dtPromocion.Columns.Add("PorcentajePuntos", typeof(string));
            dtPromocion.Columns.Add("EfectivoxPunto", typeof(string));
            dtPromocion.Columns.Add("HuboError", typeof(string));
            dtPromocion.Columns.Add("MensajeError", typeof(string));
        }

        /// <summary>
        /// Reachability is judged by a single ICMP ping to the HostPing setting's host with a 1-second timeout.
        /// Any failure or exception returns false and sets mensaje, and every caller then skips its
        /// web call.
        /// </summary>
        private bool VerificarConexionURL()
        {
            try
            {
                Ping ping = new Ping();
                string hostNameOrAddress = Properties.Settings.Default.HostPing;
                // A 32-byte payload of zeros; only the reply status matters.
                byte[] buffer = new byte[32];
                int timeout = 1000;
                PingOptions pingOptions = new PingOptions();
                PingReply reply = ping.Send(hostNameOrAddress, timeout, buffer, pingOptions);
                ping.Dispose();
                if (reply.Status == IPStatus.Success)
                    return true;
                else
                {
                    mensaje = "No hay conexión con el servicio.";
                    return false;
                }
            }
            catch (Exception ex)
            {
                mensaje = "No hay conexión con el servicio.";
                return false;
            }
        }

        /// <summary>
        /// The service's TestConnect, which answers false when its server can't be reached.
        /// </summary>
        private static bool ServicioResponde(WSCirculodelaSalud ws)
        {
            try
            {
                return ws.TestConnect();
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Serializes any response object to an XML string with XmlSerializer, based on its runtime
        /// type. Every exception is swallowed and whatever was written so far is returned. A null
        /// argument makes o.GetType() throw inside the try, so the result is "".
        /// </summary>
        private static string GetXMLFromObject(object o)
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter tw = null;
            try
            {
                // The serializer is built from o.GetType() rather than the declared type, so
                // derived response types and arrays such as ResponseBonusList[] serialize with
                // their real shape.
                System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(o.GetType());
                tw = new XmlTextWriter(sw);
                ser.Serialize(tw, o);
            }
            catch (Exception ex) { }
            finally
            {
                sw.Close();
                if (tw != null) tw.Close();
            }
            // StringWriter keeps its buffer after Close, so ToString still returns the text
            // written before the writers were closed.
            return sw.ToString();
        }

        /// <summary>
        /// Inserts one row into tblBitacoraCDSO describing a service call: action, card, sale
        /// folio, user, register, error flag and message, the full XML response, and per-article
        /// price and discount figures. It returns false in every case, and no caller uses the
        /// value. When the insert fails, a modal dialog shows the database message and the full
        /// statement, blocking until it is closed.
        /// </summary>
        private bool Bitacora(string sesion, Accion accion, string num_tarjeta, string folio_nv, string cod_usu, int caja, int resp_err, string resp_msg, string resp_compl, string cod1_art, decimal pmp, decimal pcio_art, int pzas_pag, int pzas_gratis, decimal pcio_fijo, decimal por_desc, decimal imp_desc, int tipo_desc)
        {
            bool resp = false;
            string strSQL = "";
            clsRegistros rs = new clsRegistros();
            clsBitacora co = new clsBitacora();
            clsBaseDatos bd = new clsBaseDatos();
            // The branch code is read from tblparametrosgenerales on every call rather than taken
            // from the padded codigoSucursal.
            string COD_SUCU= bd.stringValor("SELECT COD_SUCU FROM tblparametrosgenerales;");
            // The session is stored encrypted, matching how tblCajas keeps it.
            co.Sesion = rs.Encriptar(sesion).Trim();
            co.Accion = (int)accion;
            co.Num_Tarjeta = num_tarjeta;
            // Date is stored as eight digits, year, month and day, and time as 24-hour HH:mm:ss.
            // Conciliacion filters FECHA with BETWEEN on the caller's strings, so those strings
            // must use the same form.
            co.Fecha = DateTime.Now.ToString("yyyyMMdd");
            co.Hora = DateTime.Now.ToString("HH:mm:ss");
            co.Folio_NV = folio_nv;
            co.COD_USU = cod_usu;
            co.Caja = caja;
            co.RESP_ERR = resp_err;
            co.RESP_MSG = resp_msg;
            co.Resp_Compl = resp_compl;
            co.Cod1_Art = cod1_art;
            co.PMP = pmp;
            co.Pcio_Art = pcio_art;
            co.Pzas_Pag = pzas_pag;
            co.Pzas_Gratis = pzas_gratis;
            co.Pcio_Fijo = pcio_fijo;
            co.Por_Desc = por_desc;
            co.Imp_Desc = imp_desc;
            co.Tipo_Desc = tipo_desc;

            // The text fields go through EscaparSQL. The encrypted session, the branch code and
            // the numeric values are concatenated directly, with numbers written by their
            // ToString. ENVIADO always starts at 0.
            strSQL = "INSERT INTO tblBitacoraCDSO (sesion, accion, num_tarjeta, fecha, hora, folio_nv, cod_usu, caja, resp_err, resp_msg, resp_compl, cod1_art, pmp, pcio_art, pzas_pag, pzas_gratis, pcio_fijo, por_desc, imp_desc, tipo_desc, FOL_AUTORIZA, COD_SUCU, ENVIADO) values ('" + co.Sesion + "', " + co.Accion + ", '" + EscaparSQL(co.Num_Tarjeta) + "', '" + co.Fecha + "', '" + co.Hora + "', '" + EscaparSQL(co.Folio_NV) + "','" + EscaparSQL(co.COD_USU) + "', " + co.Caja + ", " + co.RESP_ERR + ", '" + EscaparSQL(co.RESP_MSG) + "', '" + EscaparSQL(co.Resp_Compl) + "', '" + EscaparSQL(co.Cod1_Art) + "', " + co.PMP + ", " + co.Pcio_Art + ", " + co.Pzas_Pag + ",  " + co.Pzas_Gratis + ", " + co.Pcio_Fijo + ", " + co.Por_Desc + ", " + co.Imp_Desc + ", " + co.Tipo_Desc + ", '"+ EscaparSQL(FolioAutoriza)+"', '"+COD_SUCU+"', 0)";
            if(!bd.ejecuta(strSQL))
            {
                msnVentana("Mensaje: " + bd.mensaje+ Environment.NewLine+"Sentencia: "+strSQL);
            }
            // Always false, because resp is never assigned after its declaration.
            return resp;
        }

        /// <summary>
        /// Shows text in the modal frmMensaje and returns only after the user closes it, so every
        /// call pauses the flow until then.
        /// </summary>
        private void msnVentana(string msn)
        {
            frmMensaje msnP = new frmMensaje();
            msnP.mensaje = msn;
            msnP.ShowDialog();
        }

        /// <summary>
        /// Turns the promotion request XML into an n×2 array of SKU and Cantidad. For example,
        /// &lt;XML&gt;&lt;Articulo SKU="A1" Cantidad="2"/&gt;&lt;/XML&gt; gives [["A1","2"]]. A
        /// missing attribute yields null. Malformed XML throws from LoadXml, outside the try, to
        /// the caller.
        /// </summary>
        private string[,] leccturaXMLPromo(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            // Resolvers are turned off on both the document and the reader, so no external DTDs or
            // entities are fetched.
            XmlTextReader check = new XmlTextReader(new StringReader(doc.OuterXml));
            check.XmlResolver = null;
            XmlNode docNode = doc.DocumentElement;
            // Only direct children of the root named Articulo are counted to size the array.
            XmlNodeList carList = docNode.SelectNodes("Articulo");
            // Rows are sized from direct children, but the reader below picks up Articulo elements
            // at any depth. Extra nested ones overflow the array, and that exception is swallowed,
            // so the rows filled so far are returned.
            string[,] matrizStr = new string[carList.Count, 2];
            int i = 0;
            try
            {
                // Reading stops silently on any exception, and the rows left unfilled stay null.
                while (check.Read())
                {
                    if (check.Name == "Articulo" && check.NodeType == XmlNodeType.Element)
                    {
                        matrizStr[i, 0] = check.GetAttribute("SKU");
                        matrizStr[i, 1] = check.GetAttribute("Cantidad");
                        i++;
                    }
                }
            }
            catch (Exception)
            {
            }

            return matrizStr;
        }

        /// <summary>
        /// Same scheme as leccturaXMLPromo, with nine columns whose order Venta relies on: 0 SKU, 1
        /// CantidadPagada, 2 CantidadGratis, 3 PrecioPMP, 4 Precio, 5 PrecioFijo, 6
        /// PorcentajeDescuento, 7 MontoDescuento, 8 TipoPrecioDescuento.
        /// </summary>
        private string[,] leccturaXMLVenta(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            XmlTextReader check = new XmlTextReader(new StringReader(doc.OuterXml));
            check.XmlResolver = null;
            XmlNode docNode = doc.DocumentElement;
            XmlNodeList carList = docNode.SelectNodes("Articulo");
            // One row per direct Articulo child of the root; an input with none gives a 0×9 array,
            // and callers then loop zero times.
            string[,] matrizStr = new string[carList.Count, 9];
            int i = 0;
            try
            {
                while (check.Read())
                {
                    if (check.Name == "Articulo" && check.NodeType == XmlNodeType.Element)
                    {
                        matrizStr[i, 0] = check.GetAttribute("SKU");
                        matrizStr[i, 1] = check.GetAttribute("CantidadPagada");
                        matrizStr[i, 2] = check.GetAttribute("CantidadGratis");
                        matrizStr[i, 3] = check.GetAttribute("PrecioPMP");
                        matrizStr[i, 4] = check.GetAttribute("Precio");
                        matrizStr[i, 5] = check.GetAttribute("PrecioFijo");
                        matrizStr[i, 6] = check.GetAttribute("PorcentajeDescuento");
                        matrizStr[i, 7] = check.GetAttribute("MontoDescuento");
                        matrizStr[i, 8] = check.GetAttribute("TipoPrecioDescuento");
                        i++;
                    }
                }
            }
            catch (Exception)
            {
            }

            return matrizStr;
        }
        #endregion

        /// <summary>
        /// Fetches the special promotions and shows them in frmPromociones. No Login is done,
        /// because this request authenticates with the configured user and password itself. Log
        /// rows therefore carry whatever sesion an earlier call left, possibly "". It returns true
        /// on a successful response even when there are no promotions to show.
        /// </summary>
        public bool PromocionesEspeciales(string cnxBaseDatos, string codUsuario, int caja)
        {
            bool resp = false;
            cajaS = caja.ToString();
            codUsuS = codUsuario;
            if (VerificarConexionURL())
            {
                try
                {
                    clsBaseDatos.cxnBD = cnxBaseDatos;
                    obtieneDatos();
                    WSCirculodelaSalud ws = new WSCirculodelaSalud();
                    ws.Timeout = 120000;
                    // Credentials come from obtieneDatos, called just above; codigoSucursal is not
                    // part of this request.
                    GetPromocionesRequest request = new GetPromocionesRequest();
                    request.Usuario = usuario;
                    request.Password = password;
                    request.CodigoCadena = codigoCadena;
                    GetPromocionesResponse response = ws.GetPromocionesEspeciales(request);
                    string respuestaXML = GetXMLFromObject(response);

                    if (response.HuboError)
                    {
                        mensaje = response.ErrorMessage;
                        resp = false;
                        Bitacora(sesion, Accion.Consultar_Promociones_Especiales, "", "", codUsuario, Convert.ToInt32(cajaS), 1, mensaje, respuestaXML, codUsuario, 0, 0, 0, 0, 0, 0, 0, 0);
                    }
                    else
                    {
                        // Laid out with fields as rows and promotions as columns. With two
                        // promotions the array is 6×2, and promociones[2,1] holds the second
                        // promotion's name. A null Promociones list throws here and ends in the
                        // general catch.
                        string[,] promociones = new string[6, response.Promociones.Length];
                        int i = 0;
                        foreach (Promocion item in response.Promociones)
                        {
                            promociones[0, i] = item.Sku;
                            promociones[1, i] = item.Presentacion;
                            promociones[2, i] = item.NombrePromocion;
                            promociones[3, i] = item.FechaFin;
                            promociones[4, i] = item.TipoPromocion;
                            promociones[5, i] = item.Politicas;
                            i++;
                        }
                        // Length counts every cell (6 × promotions), so it is zero only when the
                        // service returned no promotions; the form is not opened then.
                        if (promociones.Length > 0)
                        {
                            frmPromociones fp = new frmPromociones();
                            fp.arregloArticulosV = promociones;
                            fp.ShowDialog();
                        }
                        // Reached only after the dialog, if one was shown, has been closed.
                        resp = true;
                        mensaje = "";
                        Bitacora(sesion, Accion.Consultar_Promociones_Especiales, "", "", codUsuario, Convert.ToInt32(cajaS), 0, mensaje, respuestaXML, codUsuario, 0, 0, 0, 0, 0, 0, 0, 0);

                    }
                }
                catch (CommunicationException ex)
                {
                    mensaje = "Error de comunicación." + Environment.NewLine + "Mensaje: " + ex.Message;
                }
                catch (TimeoutException ex)
                {
                    mensaje = "Tiempo excedido." + Environment.NewLine + "Mensaje: " + ex.Message;
                }
                catch (Exception ex)
                {
                    mensaje = "Error general." + Environment.NewLine + "Mensaje: " + ex.Message;
                }
            }
            else
            {
                resp = false;
            }
            return resp;
        }

        /// <summary>
        /// Opens frmActivacion and returns its respuesta and mensaje. It runs only when the ping
        /// succeeds; otherwise mensaje keeps the text set by VerificarConexionURL and the method
        /// returns false.
        /// </summary>
        public bool ActivaServicio(string cnxBaseDatos)
        {
            bool resp = false;
            if (VerificarConexionURL())
            {
                clsBaseDatos.cxnBD = cnxBaseDatos;
                frmActivacion msn = new frmActivacion();
                msn.ShowDialog();
                resp = msn.respuesta;
                mensaje = msn.mensaje;
            }
            else
            {
                // This sets the public respuesta field, not the local resp, which is already
                // false.
                respuesta = false;
            }
            return resp;
        }

        /// <summary>
        /// Looks up a card holder and, on success, shows frmActivacionTarjeta with the data so the
        /// cashier can edit or confirm it. An edit is sent back with ActivarPaciente. A
        /// confirmation fills Nombre and numeroTarjeta. Any failed lookup clears the stored session
        /// for the register.
        /// </summary>
        public bool BuscaCliente(string cnxBaseDatos, string noTarjeta, string codUsuario, int caja)
        {
            bool resp = false;
            cajaS = caja.ToString();
            codUsuS = codUsuario;
            if (VerificarConexionURL())
            {
                try
                {
                    clsBaseDatos.cxnBD = cnxBaseDatos;
                    // The form is created before the lookup but opened only when the lookup
                    // succeeds.
                    frmActivacionTarjeta ft = new frmActivacionTarjeta();

                    // Trimming here also means Login logs the trimmed card number if it has to
                    // perform a web login.
                    InfoPaciente resultado = DatosCliente(noTarjeta.Trim());

                    if (resultado == null)
                    {
                        resp = false;
                        // The stored session is cleared on any failure, so the next call logs in
                        // again instead of reusing a token that may have been rejected. The reason
                        // for the failure is kept in mensaje.
                        string motivo = mensaje;
                        BorrarSesion(cnxBaseDatos, caja);
                        mensaje = motivo;
                    }
                    else if (resultado.HuboError)
                    {
                        // BorrarSesion sets mensaje to "" on success, so the service's error text
                        // is assigned after it.
                        BorrarSesion(cnxBaseDatos, caja);
                        mensaje = resultado.MensajeError;
                        resp = false;
                    }
                    else
                    {
                        // ft.tipo = 2 is set here, before the form is opened with the patient's
                        // data.
                        ft.tipo = 2;
                        ft.datosPaciente = resultado;
                        // Login inside DatosCliente normally leaves sesion filled, so the stored
                        // token is read only when it is still empty.
                        if (sesion.Length == 0)
                        {
                            sesion = Sesion(caja.ToString(), funcionBD.consultar);
                            if (sesion.Length == 0)
                            {
                                ft.sesion = "";
                            }
                        }
                        ft.sesion = sesion;
                        ft.ShowDialog();
                        // A modification is sent to the service, and its Actualizado flag becomes
                        // the result; Nombre and numeroTarjeta are not updated on this path.
                        if (ft.modificado == 1)
                        {
                            resp = ActivarPaciente(ft);
                        }
                        else if (ft.Nombre.Length > 0)
                        {
                            // Full name is built as given name, paternal and maternal surname
                            // separated by spaces; empty surnames leave extra spaces.
                            Nombre = ft.Nombre + " " + ft.Paterno + " " + ft.Materno;
                            numeroTarjeta = ft.NoTarjeta;
                            resp = true;
                        }
                        else
                        {
                            // The form was closed without a name, so every output is cleared and
                            // mensaje is left empty; the caller sees false with no error text.
                            Nombre = "";
                            mensaje = "";
                            resp = false;
                            numeroTarjeta = "";
                        }
                    }
                }
                catch (CommunicationException ex)
                {
                    mensaje = "Error de comunicación." + Environment.NewLine + "Mensaje: " + ex.Message;
                }
                catch (TimeoutException ex)
                {
                    mensaje = "Tiempo excedido." + Environment.NewLine + "Mensaje: " + ex.Message;
                }
                catch (Exception ex)
                {
                    mensaje = "Error general." + Environment.NewLine + "Mensaje: " + ex.Message;
                }
            }
            else
            {
                resp = false;
            }
            return resp;
        }

        /// <summary>
        /// Makes sure a session exists for the register. It returns true when Login reports no
        /// error, which includes the case where a token was already stored and no web call was
        /// made. No ping is done first.
        /// </summary>
        public bool GeneraSesion(string cnxBaseDatos, string numeroTarjeta, string codUsuario, int caja)
        {
            bool resp = false;
            cajaS = caja.ToString();
            codUsuS = codUsuario;
            // Login reads tblCajas, so the connection string must be set before it runs.
            clsBaseDatos.cxnBD = cnxBaseDatos;
            // The card number is passed only for the log row Login writes when a web login is
            // needed.
            if (!Login(numeroTarjeta.Trim()))
            {
                resp = true;
            }
            return resp;
        }

        /// <summary>
        /// Runs the card activation screen. The stored session is cleared first, so the first Login
        /// call must log in to the web service and save a fresh token. The form performs the
        /// activation and reports its outcome through brespueta, mensaje and respuestaServicio.
        /// This method then logs the result and fills Nombre and numeroTarjeta on success.
        /// </summary>
        public bool ActivarTarjeta(string cnxBaseDatos, string codUsuario, int caja)
        {
            bool resp = false;
            // BorrarSesion also sets clsBaseDatos.cxnBD and cajaS, which the Login calls just
            // below depend on.
            BorrarSesion(cnxBaseDatos, caja);
            if (VerificarConexionURL())
            {
                // With the stored token blanked, this always goes to the web service. On success
                // the new token is saved, so the next Login finds it.
                if (!Login(""))
                {
                    clsBaseDatos.cxnBD = cnxBaseDatos;
                    cajaS = caja.ToString();
                    codUsuS = codUsuario;

                    frmActivacionTarjeta ft = new frmActivacionTarjeta();
                    // This second Login finds the token saved by the first and only decrypts it
                    // into sesion; it makes no web call and writes no log row.
                    if (!Login(ft.NoTarjeta))
                    {
                        // The form gets the decrypted, trimmed token from tblCajas to make its own
                        // service calls.
                        ft.sesion = Sesion(caja.ToString(), funcionBD.consultar);
                        ft.ShowDialog();
                        if (ft.NoTarjeta.Length > 0)
                        {
                            // modificado == 1 marks an update of existing customer data, logged as
                            // Actualiza_Cliente on failure and as Nuevas_Tarjetas on success;
                            // otherwise it is a new activation.
                            if (ft.modificado == 1)
                            {
                                // In this branch a true brespueta leads to the error path, while
                                // in the activation branch below a false brespueta does.
                                if (ft.brespueta)
                                {
                                    mensaje = ft.mensaje;
                                    Bitacora(sesion, Accion.Actualiza_Cliente, ft.NoTarjeta, "", codUsuario, caja, 1, mensaje, "", "", 0, 0, 0, 0, 0, 0, 0, 0);
                                }
                                else
                                {
                                    mensaje = "";
                                    numeroTarjeta = ft.NoTarjeta;
                                    Nombre = ft.Nombre + " " + ft.Paterno + " " + ft.Materno;
                                    resp = true;
                                    Bitacora(sesion, Accion.Nuevas_Tarjetas, ft.NoTarjeta, "", codUsuario, caja, 0, mensaje, "", "", 0, 0, 0, 0, 0, 0, 0, 0);
                                    msnVentana("Datos del cliente actualizados.");
                                }
                            }
                            else
                            {
                                try
                                {
                                    // The service's response is serialized here only so it can be
                                    // logged.
                                    string xmlString = GetXMLFromObject(ft.respuestaServicio);
                                    Type myType = ft.respuestaServicio.GetType();
                                    System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(myType);
                                    // A null respuestaServicio makes GetType above throw, which
                                    // lands in the general catch with resp false and no log row.
                                    if (!ft.brespueta)
                                    {
                                        mensaje = ft.mensaje;
                                        Bitacora(sesion, Accion.Nuevas_Tarjetas, ft.NoTarjeta, "", codUsuario, caja, 1, mensaje, xmlString, "", 0, 0, 0, 0, 0, 0, 0, 0);
                                        resp = false;
                                    }
                                    else
                                    {
                                        mensaje = "";
                                        numeroTarjeta = ft.NoTarjeta;
                                        Nombre = ft.Nombre + " " + ft.Paterno + " " + ft.Materno;
                                        resp = true;
                                        Bitacora(sesion, Accion.Nuevas_Tarjetas, ft.NoTarjeta, "", codUsuario, caja, 0, mensaje, xmlString, "", 0, 0, 0, 0, 0, 0, 0, 0);
                                        msnVentana("Tarjeta activada.");
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    mensaje = "Error de comunicación." + Environment.NewLine + "Mensaje: " + ex.Message;
                                    resp = false;
                                }
                                catch (TimeoutException ex)
                                {
                                    mensaje = "Tiempo excedido." + Environment.NewLine + "Mensaje: " + ex.Message;
                                    resp = false;
                                }
                                catch (Exception ex)
                                {
                                    mensaje = "Error general." + Environment.NewLine + "Mensaje: " + ex.Message;
                                    resp = false;
                                }
                            }
                        }
                        else
                        {
                            // An empty card number after the dialog means the user closed the form
                            // without activating.
                            mensaje = "Activación Cancelada.";
                            resp = false;
                        }
                    }
                    else
                    {
                        resp = false;
                    }
                }
            }
            else
            {
                resp = false;
            }
            return resp;
        }

        /// <summary>
        /// Checks a card with the service and returns the holder's full name and user id through
        /// the out parameters. Both out parameters are set to "" on every path before any web call,
        /// so they are empty whenever the method returns false. cajaS is set here but codUsuS is
        /// not, so log rows use the user left by an earlier call on this instance, or "".
        /// </summary>
        public bool ValidaTarjeta(string cnxBaseDatos, string numeroTarjeta, out string nombre, out string idUsuario, int caja)
        {
            bool resp = false;
            if (VerificarConexionURL())
            {
                clsBaseDatos.cxnBD = cnxBaseDatos;
                cajaS = caja.ToString();
                // Out parameters must be assigned on every path; this branch does it before Login,
                // and the else branch at the end does it too.
                nombre = "";
                idUsuario = "";
                // Here the card number is passed untrimmed, unlike most other callers.
                if (!Login(numeroTarjeta))
                {
                    try
                    {
                        WSCirculodelaSalud ws = new WSCirculodelaSalud();
                        ws.Timeout = 120000;
                        // The trimmed card number is sent; sesion was set by Login just above,
                        // either from tblCajas or from a fresh web login.
                        Tarjeta resultado = ws.GetInfoCard(sesion, numeroTarjeta.Trim());

                        string respuestaXML = GetXMLFromObject(resultado);
                        if (resultado.HuboError)
                        {
                            mensaje = resultado.MensajeError;
                            Bitacora(sesion, Accion.Valida_Tarjeta, numeroTarjeta.Trim(), "", codUsuS, Convert.ToInt32(cajaS), 1, mensaje, respuestaXML, "", 0, 0, 0, 0, 0, 0, 0, 0);
                            resp = false;
                        }
                        else
                        {
                            mensaje = "";
                            // cliente is read without a null check, so a success response without
                            // it throws and ends in the general catch with false.
                            nombre = resultado.cliente.Nombre + " " + resultado.cliente.ApellidoPaterno + " " + resultado.cliente.ApellidoMaterno;
                            idUsuario = resultado.id_usuario;
                            Bitacora(sesion, Accion.Valida_Tarjeta, numeroTarjeta.Trim(), "", codUsuS, Convert.ToInt32(cajaS), 0, mensaje, respuestaXML, "", 0, 0, 0, 0, 0, 0, 0, 0);
                            resp = true;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        mensaje = "Error de comunicación." + Environment.NewLine + "Mensaje: " + ex.Message;
                    }
                    catch (TimeoutException ex)
                    {
                        mensaje = "Tiempo excedido." + Environment.NewLine + "Mensaje: " + ex.Message;
                    }
                    catch (Exception ex)
                    {
                        mensaje = "Error general." + Environment.NewLine + "Mensaje: " + ex.Message;
                    }
                    // Returns early with the same value the final return would give.
                    return resp;
                }
                else
                {
                    resp = false;
                }
            }
            else
            {
                nombre = "";
                idUsuario = "";
                resp = false;
            }
            return resp;
        }

        /// <summary>
        /// Asks the service which promotions apply to a list of articles for a card and writes them
        /// as Articulo elements into xmlPromoVenta. resp starts true, so the method succeeds unless
        /// an error sets it false. No Login is done: the token is read from tblCajas, so a session
        /// must have been stored earlier, for example by GeneraSesion.
        /// </summary>
        public bool BeneficiosProductoUsuario(string cnxBaseDatos, string numeroTarjeta, string xmlArt, int caja)
        {
            clsBaseDatos.cxnBD = cnxBaseDatos;
            cajaS = caja.ToString();
            clsBaseDatos bd = new clsBaseDatos();
            string strSQL = "", codError="";
            // Starts true, unlike most methods here, so a response with several items returns true
            // even if some of them report errors.
            bool resp = true;

            if (VerificarConexionURL())
            {
                clsBaseDatos.cxnBD = cnxBaseDatos;
                cajaS = caja.ToString();
                try
                {
                    // Rebuilds dtPromocion with its empty schema; nothing below fills or reads it.
                    dtDatos();
                    WSCirculodelaSalud ws = new WSCirculodelaSalud();
                    ws.Timeout = 120000;
                    // Each row is SKU and quantity. Malformed XML throws from LoadXml and lands in
                    // the general catch.
                    string[,] listaArticulos = leccturaXMLPromo(xmlArt);//SKU y Piezas
                    List<BonusProductList> listBonusProductList = new List<BonusProductList>();//Lista que se envía al WS

                    // GetUpperBound(0) is -1 for an empty array, so an input with no articles
                    // sends an empty list.
                    for (int k = 0; k <= listaArticulos.GetUpperBound(0); k++)
                    {
                        var item = new BonusProductList();
                        item.Sku = listaArticulos[k, 0];
                        // A missing or non-numeric Cantidad makes Convert.ToInt64 throw here,
                        // which ends in the general catch with resp false.
                        item.Piezas = Convert.ToInt64(listaArticulos[k, 1]);
                        listBonusProductList.Add(item);
                    }
                    // Takes the stored token; if none is stored, sesion becomes "" and the service
                    // receives an empty session.
                    sesion = Sesion(caja.ToString(), funcionBD.consultar);
                    ResponseBonusList[] respuestaPromoVenta = ws.GetBonusProductList(sesion, numeroTarjeta.Trim(), listBonusProductList.ToArray());
                    string respuestaXML = GetXMLFromObject(respuestaPromoVenta);
                    XmlDocument docXML = new XmlDocument();
                    docXML.LoadXml("<XML></XML>");
                    bool bProd=false;

                    // The response has one entry per item the service returns. Each entry may
                    // become one Articulo element, and each one writes its own log row.
                    foreach (var itemPromo in respuestaPromoVenta)
                    {
                        if (itemPromo.HuboError)
                        {
                            // With several items, an error item is kept and classified by its
                            // text: "Producto sin promoción" gives code 1 and "excede el limite"
                            // gives code 2. An error text matching neither leaves codError with
                            // the previous item's value.
                            if(respuestaPromoVenta.Count()>1)
                            {
                                if(itemPromo.MensajeError.Contains("Producto sin promoción"))
                                {
                                    codError = "1";
                                }
                                if(itemPromo.MensajeError.Contains("excede el limite"))
                                {
                                    codError = "2";
                                }
                            }
                            else
                            {
                                mensaje = itemPromo.MensajeError;
                                Bitacora(sesion, Accion.Consultar_Promociones, numeroTarjeta.Trim(), "", codUsuS, Convert.ToInt32(cajaS), 1, mensaje, respuestaXML, "", 0, 0, 0, 0, 0, 0, 0, 0);
                                resp = false;
                                break;
                            }
                        }
                        else
                        {
                            codError = "0";
                        }
                            // Every item reaching this point starts as included, whether or not it
                            // had an error.
                            bProd = true;

                        // An item with free pieces is dropped when its SKU is not in
                        // tblcatarticulos, so the point of sale is never asked to hand out an
                        // article it doesn't stock.
                        if(itemPromo.PiezasGratis>0)
                        {
                            strSQL = "SELECT COUNT(COD1_ART) FROM tblcatarticulos WHERE COD1_ART='" + EscaparSQL(itemPromo.Sku) + "';";
                            if (bd.stringValor(strSQL) == "0")
                            {
                                bProd = false;
                            }
                        }
                        // A single-item error response breaks out before this point, leaving
                        // xmlPromoVenta as the empty <XML></XML> root.
                        if (bProd)
                        {
                            XmlElement nuevoArticulo = docXML.CreateElement("Articulo");
                            if (itemPromo.Sku != null && itemPromo.Sku.Length > 0)
                            {
                                nuevoArticulo.SetAttribute("SKU", itemPromo.Sku);
                            }
                            else
                            {
                                nuevoArticulo.SetAttribute("SKU", " ");
                            }

                            string hubo_error = "";
                            int acumulado = 0;
                            if (itemPromo.HuboError)
                            {
                                hubo_error = "1";
                            }
                            else
                            {
                                hubo_error = "0";
                            }
                            // PiezasAcumuladas is written as 1 when the item has no free pieces,
                            // no amount discount, no percentage and no fixed price, and as 0
                            // otherwise. For example, PiezasGratis 0, MontoDescuento 0,
                            // PorcentajeDescuento 0 and PrecioFijo 0 give 1, while PiezasGratis 1
                            // gives 0.
                            if (itemPromo.PiezasGratis == 0 && itemPromo.MontoDescuento == 0 && itemPromo.PorcentajeDescuento == 0 && itemPromo.PrecioFijo == 0)
                            {
                                acumulado = 1;
                            }

                            nuevoArticulo.SetAttribute("PiezasPorComprar", itemPromo.PiezasPorComprar.ToString());
                            nuevoArticulo.SetAttribute("PiezasGratis", itemPromo.PiezasGratis.ToString());
                            nuevoArticulo.SetAttribute("PiezasAcumuladas", acumulado.ToString());
                            nuevoArticulo.SetAttribute("PiezasPendientes", itemPromo.PiezasPendientes.ToString());
                            nuevoArticulo.SetAttribute("PorcentajeDescuento", itemPromo.PorcentajeDescuento.ToString());
                            nuevoArticulo.SetAttribute("MontoDescuento", itemPromo.MontoDescuento.ToString());
                            nuevoArticulo.SetAttribute("TipoPrecioDescuento", itemPromo.TipoPrecioDescuento.ToString());
                            nuevoArticulo.SetAttribute("PrecioFijo", itemPromo.PrecioFijo.ToString());
                            nuevoArticulo.SetAttribute("PorcentajePuntos", itemPromo.PorcentajePuntos.ToString());
                            nuevoArticulo.SetAttribute("EfectivoxPunto", itemPromo.EfectivoxPunto.ToString());
                            nuevoArticulo.SetAttribute("HuboError", hubo_error);
                            // Both message attributes start with a space, so a null MensajeError
                            // becomes " " and a codError of "1" becomes " 1".
                            nuevoArticulo.SetAttribute("MensajeError", " " +itemPromo.MensajeError);
                            nuevoArticulo.SetAttribute("CodigoMensaje", " "+codError);
                            docXML.DocumentElement.AppendChild(nuevoArticulo);
                        }
                        // Logged with resp_err 0 for every item, error items included, using
                        // whatever mensaje holds at that point.
                        Bitacora(sesion, Accion.Consultar_Promociones, numeroTarjeta.Trim(), "", codUsuS, Convert.ToInt32(cajaS), 0, mensaje, respuestaXML, "", 0, 0, 0, 0, 0, 0, 0, 0);
                    }
                    // Set only when the loop finishes or breaks without an exception; after an
                    // exception xmlPromoVenta keeps its previous value.
                    xmlPromoVenta = docXML.InnerXml;
                }
                catch (CommunicationException ex)
                {
                    mensaje = "Error de comunicación." + Environment.NewLine + "Mensaje: " + ex.Message;
                    resp = false;
                }
                catch (TimeoutException ex)
                {
                    mensaje = "Tiempo excedido." + Environment.NewLine + "Mensaje: " + ex.Message;
                    resp = false;
                }
                catch (Exception ex)
                {
                    mensaje = "Error general." + Environment.NewLine + "Mensaje: " + ex.Message;
                    resp = false;
                }
            }
            else
            {
                resp = false;
            }
            return resp;
        }

        /// <summary>
        /// Shows the current promotion for one article in a dialog and returns true only when the
        /// service returns one. A response with no promotion and no error returns false, leaves
        /// mensaje untouched and writes no log row. The card number is used only in the error log
        /// row.
        /// </summary>
        public bool PromocionVigenteArt(string cnxBaseDatos, string numeroTarjeta, string articulo, int caja)
        {
            bool resp = false;
            if (VerificarConexionURL())
            {
                try
                {
                    clsBaseDatos.cxnBD = cnxBaseDatos;
                    cajaS = caja.ToString();
                    // Uses the stored token for the register without logging in, so a session must
                    // already be stored.
                    sesion = Sesion(caja.ToString(), funcionBD.consultar);
                    WSCirculodelaSalud ws = new WSCirculodelaSalud();
                    ws.Timeout = 120000;
                    GetPromocionCurrentResponse promoInfo = ws.GetInfoPromocionProduct(sesion, articulo);
                    string respuestaXML = GetXMLFromObject(promoInfo);
                    // Only errors are logged; a successful lookup writes no row to
                    // tblBitacoraCDSO.
                    if (!promoInfo.HuboError)
                    {
                        if (promoInfo.Promocion != null)
                        {
                            msnVentana("PROMOCIÓN: " + promoInfo.Promocion.NombrePromocion + Environment.NewLine + "Vigencia: " + promoInfo.Promocion.Vigencia + Environment.NewLine);
                            resp = true;
                        }
                    }
                    else
                    {
                        mensaje = promoInfo.ErrorMessage;
                        Bitacora(sesion, Accion.Consultar_Promocion_Art, numeroTarjeta.Trim(), "", codUsuS, Convert.ToInt32(cajaS), 1, mensaje, respuestaXML, "", 0, 0, 0, 0, 0, 0, 0, 0);
                    }
                }
                catch (CommunicationException ex)
                {
                    mensaje = "Error de comunicación." + Environment.NewLine + "Mensaje: " + ex.Message;
                }
                catch (TimeoutException ex)
                {
                    mensaje = "Tiempo excedido." + Environment.NewLine + "Mensaje: " + ex.Message;
                }
                catch (Exception ex)
                {
                    mensaje = "Error general." + Environment.NewLine + "Mensaje: " + ex.Message;
                }
            }
            else
            {
                resp = false;
            }
            return resp;
        }

        /// <summary>
        /// Reports a sale to the service and logs one Bitacora row per article with the service's
        /// answer. It checks the network with a ping, then the service with TestConnect. It then
        /// builds the order from the articles XML and sends it, retrying once on some exceptions.
        /// On success, pedido and FolioAutoriza hold the service's order value.
        /// </summary>
        public bool Venta(string cnxBaseDatos, int caja, string numeroTarjeta, string xmlArt, string folio, string total, string codUsuario)
        {
            bool resp = false;
            clsBaseDatos.cxnBD = cnxBaseDatos;
            cajaS = caja.ToString();

            if (VerificarConexionURL())
            {
                WSCirculodelaSalud ws = new WSCirculodelaSalud();
                // A 20-second limit for the TestConnect probe; the sale call below raises it to
                // 100 seconds.
                ws.Timeout = 20000;
                if (ServicioResponde(ws))
                {

                    // Parsing and the conversions below run before the try, so malformed XML or a
                    // non-numeric field throws out of Venta to the caller, and nothing is logged.
                    string[,] listaArticulos = leccturaXMLVenta(xmlArt);
                    Pedido pedido = new Pedido();
                    List<PedidoArticulos> listaCantidadesOriginales = new List<PedidoArticulos>();
                    pedido.NoTarjeta = numeroTarjeta.Trim();
                    pedido.Usuario = nombreUsuario(codUsuario);
                    // Convert.ToDecimal uses the current culture, so the decimal separator in
                    // total must match it.
                    pedido.Total = Convert.ToDecimal(total);
                    pedido.NoTicket = folio;
                    FolioAutoriza = "";

                    // Column 3, PrecioPMP, goes to Precio and column 4, Precio, goes to PrecioPOS.
                    // Column 8, TipoPrecioDescuento, is not sent and is used only for the log
                    // rows.
                    for (int k = 0; k <= listaArticulos.GetUpperBound(0); k++)
                    {
                        var item = new PedidoArticulos();
                        item.IVA = 0;
                        item.PorcentajeIVA = 0;
                        item.Sku = listaArticulos[k, 0];
                        item.PiezasPagadas = Convert.ToInt64(listaArticulos[k, 1]);
                        item.PiezasGratis = Convert.ToInt64(listaArticulos[k, 2]);
                        // IVA and PorcentajeIVA are always sent as 0.
                        item.Precio = Convert.ToDecimal(listaArticulos[k, 3]);
                        item.PrecioPOS = Convert.ToDecimal(listaArticulos[k, 4]);
                        item.PrecioFijo = Convert.ToDecimal(listaArticulos[k, 5]);
                        item.PorcentajeDescuento = Convert.ToDecimal(listaArticulos[k, 6]);
                        item.MontoDescuento = Convert.ToDecimal(listaArticulos[k, 7]);
                        listaCantidadesOriginales.Add(item);
                    }
                    ResponseSales resultado = null;
                    // Uses the token stored for the register without calling Login, so a session
                    // must already exist, for example from GeneraSesion or ValidaTarjeta.
                    sesion = Sesion(cajaS, funcionBD.consultar);
                    try
                    {
                            try
                            {
                                    // Raised to 100000 ms, that is 100 seconds, for the sale call
                                    // itself.
                                    ws.Timeout = 100000;
                                    resultado = ws.Create_Sales_Folio_Receta(sesion, pedido, listaCantidadesOriginales.ToArray(), folio);
                            }
                            catch (System.ServiceModel.CommunicationException)
                            {
                                // One retry with the same arguments. If the retry throws, the
                                // exception reaches the outer catch, resultado stays null, and no
                                // log row is written.
                                resultado = ws.Create_Sales_Folio_Receta(sesion, pedido, listaCantidadesOriginales.ToArray(), folio);
                            }
                            catch (TimeoutException)
                            {
                                resultado = ws.Create_Sales_Folio_Receta(sesion, pedido, listaCantidadesOriginales.ToArray(), folio);
                            }
                            // A call that timed out may already be recorded by the service, so it is
                            // not sent again.
                            catch (WebException ex) when (ex.Status != WebExceptionStatus.Timeout)
                            {
                                resultado = ws.Create_Sales_Folio_Receta(sesion, pedido, listaCantidadesOriginales.ToArray(), folio);
                            }
                    }
                    catch (Exception ex)
                    {
                        mensaje = "Error general." + Environment.NewLine + "Mensaje: " + ex.Message;
                    }
                    finally
                    {
                        // A null resultado means every attempt threw: resp stays false, mensaje
                        // holds the error text, and no row is logged.
                        if (resultado != null)
                        {
                            int res_err = 0;
                            if (resultado.HuboError)
                            {
                                mensaje = resultado.MensajeError;
                                res_err = 1;
                                resp = false;
                            }
                            else
                            {
                                resp = true;
                                mensaje = "";
                                // this. is needed because the local Pedido variable named pedido
                                // hides the public string field.
                                this.pedido = resultado.Pedido;
                                res_err = 0;
                            }
                            string respuestaXML = GetXMLFromObject(resultado);
                            // Set even on an error response, so the log rows below carry whatever
                            // order value came back.
                            FolioAutoriza = resultado.Pedido;
                            // One log row per article, all sharing the same response XML and error
                            // flag. Each row records PMP from column 3, counter price from 4, paid
                            // and free pieces from 1 and 2, fixed price from 5, percentage from 6,
                            // amount from 7 and discount type from 8.
                            for (int i = 0; i <= listaArticulos.GetUpperBound(0); i++)
                            {
                                Bitacora(sesion, Accion.Venta, numeroTarjeta.Trim(), folio, codUsuario, Convert.ToInt32(cajaS), res_err, mensaje, respuestaXML, listaArticulos[i, 0], Convert.ToDecimal(listaArticulos[i, 3]), Convert.ToDecimal(listaArticulos[i, 4]), Convert.ToInt32(listaArticulos[i, 1]), Convert.ToInt32(listaArticulos[i, 2]), Convert.ToDecimal(listaArticulos[i, 5]), Convert.ToDecimal(listaArticulos[i, 6]), Convert.ToDecimal(listaArticulos[i, 7]), Convert.ToInt32(listaArticulos[i, 8]));
                            }
                        }
                    }
                }
                else
                {
                    resp = false;
                    mensaje = "Problemas con el servidor.";
                }
            }
            else
            {
                resp = false;
                mensaje = "No hay conexión con el servicio.";
            }
            return resp;
        }

        /// <summary>
        /// Blanks the stored token for the register and returns true when the update succeeded. It
        /// also sets mensaje to "" on success or to the database error text, which is why callers
        /// that need an earlier message save it first.
        /// </summary>
        public bool BorrarSesion(string cnxBaseDatos, int caja)
        {
            bool resp = false;
            clsBaseDatos.cxnBD = cnxBaseDatos;
            cajaS = caja.ToString();
            // Also sets clsBaseDatos.cxnBD and cajaS, which ActivarTarjeta relies on for its Login
            // calls.
            mensaje = Sesion(cajaS, funcionBD.eliminar);
            if (mensaje.Length == 0)
            {
                resp = true;
            }
            return resp;
        }

        /// <summary>
        /// Shows a card holder's purchase history in frmHistorial. It returns nothing: the outcome
        /// is the dialog and mensaje. A failed ping or login ends the call without a log row. A
        /// service error is logged and shown in a message box.
        /// </summary>
        public void Historial(string cnxBaseDatos, string numeroTarjeta, string nombreCliente, string codUsuario, int caja)
        {
            if (VerificarConexionURL())
            {
                clsBaseDatos.cxnBD = cnxBaseDatos;
                cajaS = caja.ToString();
                codUsuS = codUsuario;
                // Logs in with the trimmed card number; the same trimmed number is sent to the
                // service.
                if (!Login(numeroTarjeta.Trim()))
                {
                    try
                    {
                        WSCirculodelaSalud ws = new WSCirculodelaSalud();
                        ws.Timeout = 120000;
                        ResponseStatementPatientProducts resultado = ws.GetStatementPatientProducts(sesion, numeroTarjeta.Trim());

                        string respuestaXML = GetXMLFromObject(resultado);
                        // The success row is written before the table is built, so it exists even
                        // if a date fails to parse below.
                        if (!resultado.IsError)
                        {
                            Bitacora(sesion, Accion.Historial, numeroTarjeta, "", codUsuario, caja, 0, mensaje, respuestaXML, "", 0, 0, 0, 0, 0, 0, 0, 0);
                            DataTable dt = new DataTable();

                            dt.Columns.Add("Fecha", typeof(string));
                            dt.Columns.Add("Farmacia", typeof(string));
                            dt.Columns.Add("Codigo", typeof(string));
                            dt.Columns.Add("Presentacion", typeof(string));
                            dt.Columns.Add("PiezasCompradas", typeof(string));
                            dt.Columns.Add("ObsequiosEntregados", typeof(string));
                            dt.Columns.Add("ObsequiosPendientes", typeof(string));
                            dt.Columns.Add("DescuentosMonto", typeof(string));
                            dt.Columns.Add("DescuentosPorcentaje", typeof(string));
                            dt.Columns.Add("Programa", typeof(string));

                            foreach (var item in resultado.Detalles)//Llenamos el tbl del formulario
                            {
                                // Dates arrive as month/day/year with either separator. "-"
                                // becomes "/", so MM-dd-yyyy and MM/dd/yyyy parse the same way.
                                string dia = item.Fecha;
                                dia = dia.Replace("-", "/");
                                DateTime fecha;
                                // Ten characters or fewer means a date with no time. Longer values
                                // are cut to 19 characters, the length of date plus hh:mm:ss,
                                // dropping anything after the seconds.
                                if (dia.Length <= 10)
                                {
                                    fecha = DateTime.ParseExact(dia, "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                                }
                                else
                                {
                                    // The hh pattern takes only 1 to 12 with no AM/PM designator,
                                    // so a 24-hour value such as 13 throws a FormatException, and
                                    // that ends in the general catch.
                                    dia = dia.Substring(0, 19);
                                    fecha = DateTime.ParseExact(dia, "MM/dd/yyyy hh:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                }
                                // Shown as day/month/year, whatever form the service used.
                                string d = fecha.ToString("dd/MM/yyyy");
                                dt.Rows.Add(d, item.Farmacia, item.Codigo, item.Presentacion, item.PiezasCompradas, item.ObsequiosEntregados, item.ObsequiosPendientes, item.DescuentosMonto, item.DescuentosPorcentaje, item.Programa);
                            }
                            // An empty history opens no dialog and leaves mensaje unchanged.
                            if (dt.Rows.Count > 0)
                            {
                                frmHistorial fh = new frmHistorial();
                                fh.titulo = "No. Tarjeta: " + numeroTarjeta + Environment.NewLine + "Nombre: " + nombreCliente;
                                fh.dtHistorial = dt;
                                fh.ShowDialog();
                                mensaje = "";
                            }
                        }
                        else
                        {
                            mensaje = resultado.Mensaje;
                            Bitacora(sesion, Accion.Historial, numeroTarjeta.Trim(), "", codUsuario, caja, 1, mensaje, respuestaXML, "", 0, 0, 0, 0, 0, 0, 0, 0);
                            msnVentana("Error: " + mensaje);
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        mensaje = "Error de comunicación." + Environment.NewLine + "Mensaje: " + ex.Message;
                    }
                    catch (TimeoutException ex)
                    {
                        mensaje = "Tiempo excedido." + Environment.NewLine + "Mensaje: " + ex.Message;
                    }
                    catch (Exception ex)
                    {
                        mensaje = "Error general." + Environment.NewLine + "Mensaje: " + ex.Message;
                    }
                }
            }
        }

        #region Métodos para Form de Promociones

        /// <summary>
        /// Loads the special promotions into the static dtPromocionConsula (sku, desc, promo) so
        /// BuscaArticulo can check articles later without another web call. It uses the same
        /// credential-based request as PromocionesEspeciales and shows no dialog.
        /// </summary>
        public bool TablaPromociones(string cnxBaseDatos, string codUsuario, int caja)
        {
            // Recreated before anything else, so a failed call leaves a table with no columns and
            // no rows; BuscaArticulo then returns false.
            dtPromocionConsula = new DataTable();
            bool resp = false;
            cajaS = caja.ToString();
            codUsuS = codUsuario;
            if (VerificarConexionURL())
            {
                try
                {
                    clsBaseDatos.cxnBD = cnxBaseDatos;
                    obtieneDatos();
                    WSCirculodelaSalud ws = new WSCirculodelaSalud();
                    ws.Timeout = 120000;
                    GetPromocionesRequest request = new GetPromocionesRequest();
                    request.Usuario = usuario;
                    request.Password = password;
                    request.CodigoCadena = codigoCadena;
                    GetPromocionesResponse response = ws.GetPromocionesEspeciales(request);
                    string respuestaXML = GetXMLFromObject(response);

                    if (response.HuboError)
                    {
                        mensaje = response.ErrorMessage;
                        resp = false;
                        Bitacora(sesion, Accion.Consultar_Promociones_Especiales, "", "", codUsuario, Convert.ToInt32(cajaS), 1, mensaje, respuestaXML, codUsuario, 0, 0, 0, 0, 0, 0, 0, 0);
                    }
                    else
                    {
                        // Columns are added only on success, matching the names BuscaArticulo
                        // reads.
                        dtPromocionConsula.Columns.Add("sku", typeof(string));
                        dtPromocionConsula.Columns.Add("desc", typeof(string));
                        dtPromocionConsula.Columns.Add("promo", typeof(string));

                        foreach (var item in response.Promociones)
                        {
                            dtPromocionConsula.Rows.Add(item.Sku, item.Presentacion, item.NombrePromocion);
                        }
                        resp = true;
                        mensaje = "";
                        Bitacora(sesion, Accion.Consultar_Promociones_Especiales, "", "", codUsuario, Convert.ToInt32(cajaS), 0, mensaje, respuestaXML, codUsuario, 0, 0, 0, 0, 0, 0, 0, 0);
                    }
                }
                catch (CommunicationException ex)
                {
                    mensaje = "Error de comunicación." + Environment.NewLine + "Mensaje: " + ex.Message;
                }
                catch (TimeoutException ex)
                {
                    mensaje = "Tiempo excedido." + Environment.NewLine + "Mensaje: " + ex.Message;
                }
                catch (Exception ex)
                {
                    mensaje = "Error general." + Environment.NewLine + "Mensaje: " + ex.Message;
                }
            }
            else
            {
                resp = false;
            }
            return resp;
        }
        #endregion

        #region métodos de Cancelar Venta
        /// <summary>
        /// Checks whether an article appears among the promotions loaded by TablaPromociones. On a
        /// match it returns true and puts a ready-made question about joining the promotion into
        /// mensaje. No match leaves mensaje unchanged.
        /// </summary>
        public bool BuscaArticulo(string articulo)
        {
            bool resp = false;
            // dtPromocionConsula is null until TablaPromociones has run on some instance, and
            // reading Rows then throws.
            if (dtPromocionConsula.Rows.Count > 0)
            {
                // Single quotes are doubled for the filter expression, so O'K becomes sku='O''K';
                // a null article is searched as an empty SKU.
                DataRow[] filaArticulo = dtPromocionConsula.Select("sku='" + (articulo ?? "").Replace("'", "''") + "'");
                if (filaArticulo.Count() > 0)
                {
                    DataTable dt = filaArticulo.CopyToDataTable();
                    foreach (DataRow item in dt.Rows)
                    {
                        // DataTable comparisons are case-insensitive by default, so this exact
                        // comparison makes a SKU that differs only in letter case fail to match.
                        if (item["sku"].ToString() == articulo)
                        {
                            resp = true;
                            mensaje = "El artículo " + item["desc"].ToString() + " cuenta con la promoción " + item["promo"].ToString() + " ¿Desea afiliarse?";
                            break;
                        }
                    }
                }
            }
            return resp;
        }
        #endregion

        /// <summary>
        /// Builds a reconciliation spreadsheet of logged sales between two dates and exports it
        /// with ExportarDataGridViewExcel. The file is named CDSO_ followed by both dates, in
        /// RutaDefault. Any exception sets mensaje and returns false.
        /// </summary>
        public bool Conciliacion(string cnxBaseDatos, string RutaDefault, string FechaInicial, string FechaFinal)
        {
            bool resp = false;
            try
            {
                clsBaseDatos.cxnBD = cnxBaseDatos;
                clsBaseDatos bd = new clsBaseDatos();
                string strSQL = "";
                obtieneDatos();
                // ACCION = 1 keeps only Venta rows. The inner join drops log rows whose SKU is not
                // in tblcatarticulos. Chain and branch codes come from obtieneDatos as literal
                // columns. The date strings must match the stored FECHA form for BETWEEN to
                // compare correctly.
                strSQL = "SELECT NUM_TARJETA, FECHA, HORA, SESION, FOL_AUTORIZA, FOLIO_NV, '" + codigoCadena + "' as Cadena, '" + codigoSucursal + "' as Sucursal,  a.COD1_ART as Sku, b.DES1_ART as Producto, PMP, PCIO_ART, PZAS_PAG, PZAS_GRATIS, PCIO_FIJO, POR_DESC, IMP_DESC, TIPO_DESC FROM tblbitacoracdso  as a INNER JOIN tblcatarticulos as b ON a.COD1_ART = b.COD1_ART WHERE ACCION = 1 AND FECHA BETWEEN '" + EscaparSQL(FechaInicial) + "' AND '" + EscaparSQL(FechaFinal) + "'; ";
                DataTable dt = bd.datatableBD(strSQL);
                DataTable dtReport = new DataTable();
                dtReport.Columns.Add("NUM_TARJETA", typeof(string));
                dtReport.Columns.Add("FECHA", typeof(string));
                dtReport.Columns.Add("SESION", typeof(string));
                dtReport.Columns.Add("FOL_AUTORIZA", typeof(string));
                dtReport.Columns.Add("FOLIO_NV", typeof(string));
                dtReport.Columns.Add("Cadena", typeof(string));
                dtReport.Columns.Add("Sucursal", typeof(string));
                dtReport.Columns.Add("Sku", typeof(string));
                dtReport.Columns.Add("Producto", typeof(string));
                dtReport.Columns.Add("PMP", typeof(string));
                dtReport.Columns.Add("PCIO_ART", typeof(string));
                dtReport.Columns.Add("PZAS_PAG", typeof(string));
                dtReport.Columns.Add("PZAS_GRATIS", typeof(string));
                dtReport.Columns.Add("PCIO_FIJO", typeof(string));
                dtReport.Columns.Add("POR_DESC", typeof(string));
                dtReport.Columns.Add("IMP_DESC", typeof(string));
                dtReport.Columns.Add("TIPO_DESC", typeof(string));
                // The first data row holds the Spanish column titles, which works because every
                // column is typed as string.
                DataRow headerRow = dtReport.NewRow();
                headerRow["NUM_TARJETA"] = "Tarjeta";
                headerRow["FECHA"] = "Fecha_Hra";
                headerRow["SESION"] = "Sesión";
                headerRow["FOL_AUTORIZA"] = "Autorización";
                headerRow["FOLIO_NV"] = "Folio Venta";
                headerRow["Cadena"] = "Cadena";
                headerRow["Sucursal"] = "Sucursal";
                headerRow["Sku"] = "Sku";
                headerRow["Producto"] = "Producto";
                headerRow["PMP"] = "PMP";
                headerRow["PCIO_ART"] = "P.Mostrador";
                headerRow["PZAS_PAG"] = "Piezas Pagadas";
                headerRow["PZAS_GRATIS"] = "Piezas Gratis";
                headerRow["PCIO_FIJO"] = "Precio Fijo";
                headerRow["POR_DESC"] = "% Descuento";
                headerRow["IMP_DESC"] = "$ Descuento";
                headerRow["TIPO_DESC"] = "Tipo Descto";
                dtReport.Rows.Add(headerRow);
                foreach (DataRow dr in dt.Rows)
                {
                    // FECHA's first ten characters and HORA are joined into a single date-time
                    // column.
                    dtReport.Rows.Add(dr["NUM_TARJETA"].ToString(), dr["FECHA"].ToString().Substring(0, 10) + " " + dr["HORA"].ToString(), dr["SESION"].ToString(), dr["FOL_AUTORIZA"].ToString(), dr["FOLIO_NV"].ToString(), dr["Cadena"].ToString(), dr["Sucursal"].ToString(), dr["Sku"].ToString(), dr["Producto"].ToString(), dr["PMP"].ToString(), dr["PCIO_ART"].ToString(), dr["PZAS_PAG"].ToString(), dr["PZAS_GRATIS"].ToString(), dr["PCIO_FIJO"].ToString(), dr["POR_DESC"].ToString(), dr["IMP_DESC"].ToString(), dr["TIPO_DESC"].ToString());
                }
                // Success is reported only when the export returns true; an export that returns
                // false gives false with mensaje unchanged.
                if (ExportarDataGridViewExcel(dtReport, RutaDefault, "CDSO_" + FechaInicial + "_" + FechaFinal))
                {
                    resp = true;
                    msnVentana("Archivo de conciliación creado." + Environment.NewLine + "Ruta: " + RutaDefault + @"\CDSO_" + FechaInicial + "_" + FechaFinal);
                }
            }
            catch (Exception msn)
            {
                mensaje = msn.Message;
                resp = false;
            }
            return resp;
        }

        /// <summary>
        /// Checks connectivity at two levels, a ping to the host and then the service's TestConnect
        /// with a 20-second limit. Each failure sets a different mensaje, so the caller can tell a
        /// network problem from a service problem.
        /// </summary>
        public bool TestConexion()
        {
            bool resp = false;
            if (VerificarConexionURL())
            {
                WSCirculodelaSalud ws = new WSCirculodelaSalud();
                // 20000 ms, matching the probe Venta uses before a sale.
                ws.Timeout = 20000;
                if (ServicioResponde(ws))
                {
                    resp = true;
                    mensaje = "";
                }
                else
                {
                    resp = false;
                    mensaje = "Problemas con el servidor.";
                }
            }
            else
            {
                resp = false;
                mensaje = "No hay conexión con el servicio.";
            }
            return resp;
        }

        /// <summary>
        /// Creates a voucher with a second service, Service1. It reads the articles and folio from
        /// the caller's XML, rebuilds them as Articulo elements, and sends them in a JSON request.
        /// On success idVale takes the Id the service returns; otherwise mensaje takes its Mensaje.
        /// </summary>
        public bool GeneraVales(string cnxBaseDatos, string numeroTarjeta, string xml)
        {
            bool resp = true;
            clsBaseDatos.cxnBD = cnxBaseDatos;
            clsBaseDatos bd = new clsBaseDatos();
            Service1 cons = new Service1();
            cons.Timeout = 120000;
            string fechaIni = "";
            string fechaFin = "";
            string usu = "";
            string folioVale = "";
            
            string sql = "SELECT * FROM tblCDSOConfig";
            DataTable dt = bd.datatableBD(sql);
            // Takes the first config row without checking, and this runs before the try, so an
            // empty tblCDSOConfig throws to the caller.
            usu = dt.Rows[0]["CDSO_USUARIO"].ToString();
            fechaIni = DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
            // The end date is a fixed constant, while the start is the current local time in
            // yyyyMMdd HH:mm:ss form.
            fechaFin = "21000101 00:00:00";

            DataTable productoDatosArt = new DataTable();
            productoDatosArt.Columns.Add("codigo", typeof(string));
            productoDatosArt.Columns.Add("desc", typeof(string));
            productoDatosArt.Columns.Add("cant", typeof(string));
            productoDatosArt.Columns.Add("und", typeof(string));
            XmlDocument docVales = new XmlDocument();
            docVales.LoadXml("<XML></XML>");

            try
            {
                XmlDocument xmlArticulo = new XmlDocument();
                xmlArticulo.XmlResolver = null;
                xmlArticulo.LoadXml(xml);
                XmlTextReader xmlReadArticulos = new XmlTextReader(new StringReader(xmlArticulo.OuterXml));
                xmlReadArticulos.XmlResolver = null;
                // Elements anywhere in the input are read in document order; the reader matches
                // them by name.
                while (xmlReadArticulos.Read())
                {
                    // Input rows use the plural name Articulos, and each becomes one row of
                    // codigo, desc, cant and und, with null for a missing attribute.
                    if (xmlReadArticulos.Name == "Articulos" && xmlReadArticulos.NodeType == XmlNodeType.Element)
                    {
                        productoDatosArt.Rows.Add(xmlReadArticulos.GetAttribute("codigo"), xmlReadArticulos.GetAttribute("desc"), xmlReadArticulos.GetAttribute("cant"), xmlReadArticulos.GetAttribute("und"));

                    }
                    // With several Datos elements, the last folio read wins; with none, folioVale
                    // stays "".
                    if (xmlReadArticulos.Name == "Datos" && xmlReadArticulos.NodeType == XmlNodeType.Element)
                    {
                        folioVale = xmlReadArticulos.GetAttribute("folio");
                    }
                }
            }
            catch (Exception msn)
            {
                // A parse error sets resp false, but the request below is still sent with the rows
                // read before the error.
                resp = false;
                mensaje = msn.Message;
            }
            
            // Each row is written out under the singular name Articulo, inside an <XML> root.
            foreach (DataRow item in productoDatosArt.Rows)
            {
                    XmlElement nuevoVale = docVales.CreateElement("Articulo");
                    nuevoVale.SetAttribute("codigo", item["codigo"].ToString());
                    nuevoVale.SetAttribute("desc", item["desc"].ToString());
                    nuevoVale.SetAttribute("cant", item["cant"].ToString());
                    nuevoVale.SetAttribute("und", item["und"].ToString());
                    docVales.DocumentElement.AppendChild(nuevoVale);
            }

            // The request is a dynamic object serialized by Json.NET, so its property names become
            // the JSON keys; Promocion carries the article XML as a string.
            dynamic programa = new System.Dynamic.ExpandoObject();
            programa.Programa = "4";
            programa.Folio = folioVale;
            programa.Cliente = numeroTarjeta;
            programa.Promocion = docVales.InnerXml;
            programa.PDV = usu;
            programa.FechaInicial = fechaIni;
            programa.FechaFinal = fechaFin;
            // Indented formatting only changes whitespace in the JSON sent.
            string reenvio = JsonConvert.SerializeObject(programa,Newtonsoft.Json.Formatting.Indented);
            reenvio = cons.AgregarVale(reenvio);
            dynamic objDinamico = JsonConvert.DeserializeObject(reenvio);
            // The reply is parsed as dynamic JSON, so a reply without Codigo, or one that isn't
            // JSON, throws from here to the caller.
            if (objDinamico.Codigo == 0)
            {
                idVale = objDinamico.Id;
                mensaje = "";
            }
            else
            {
                resp = false;
                mensaje = objDinamico.Mensaje;
                idVale = "";
            }
            return resp;
        }

        /// <summary>
        /// Hands voucher redemption entirely to frmVales and copies its resultado, xml and mensaje
        /// into the return value, xmlCanje and mensaje. The connection string goes to the form
        /// directly; clsBaseDatos.cxnBD is not set here.
        /// </summary>
        public bool CanjeaVales(string cnxBaseDatos, string numeroTarjeta, string codAlmacen)
        {
            bool resp = true;
            // The form receives the card number, connection string and warehouse code before it is
            // opened.
            frmVales formVal = new frmVales();
            formVal.numeroTarjeta = numeroTarjeta;
            formVal.cnx = cnxBaseDatos;
            formVal.COD_ALM = codAlmacen;
            formVal.ShowDialog();
            // Read after ShowDialog returns, so these values reflect what the form left when it
            // closed.
            resp = formVal.resultado;
            xmlCanje = formVal.xml;
            mensaje = formVal.mensaje;
            return resp;
        }
    }

    
}
