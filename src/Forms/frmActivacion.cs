using System;
using System.Windows.Forms;
using PSRegistros;
using PS_Alralix.WSAlralix;

namespace PS_Alralix.Forms
{
    /// <summary>
    /// Captures the service credentials, checks them with a web Login and, when they are valid,
    /// replaces the row of tblCDSOConfig. clsBaseDatos.cxnBD is set by the caller.
    /// </summary>
    public partial class frmActivacion : Form
    {
        public bool respuesta = false;
        public String mensaje = "";

        public frmActivacion()
        {
            InitializeComponent();
        }

        private void msnVentana(string msn)
        {
            frmMensaje frm = new frmMensaje();
            frm.mensaje = msn;
            frm.ShowDialog();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (txtUsuario.Text.Length == 0 || txtPassword.Text.Length == 0 || txtCadena.Text.Length == 0 || txtSucursal.Text.Length == 0)
            {
                msnVentana("Faltan datos.");
                return;
            }

            try
            {
                WSCirculodelaSalud ws = new WSCirculodelaSalud();
                ws.Timeout = 120000;
                // The service expects the codes left-padded with zeros to 10 characters, as
                // Alralix.obtieneDatos sends them; the table keeps them as typed.
                ResponseLogin respuestaLogin = ws.Login(txtUsuario.Text, txtPassword.Text, txtCadena.Text.PadLeft(10, '0'), txtSucursal.Text.PadLeft(10, '0'));
                if (respuestaLogin.HuboError)
                {
                    mensaje = respuestaLogin.MensajeError ?? "";
                    msnVentana(mensaje);
                    return;
                }
            }
            catch (Exception ex)
            {
                mensaje = "Error general." + Environment.NewLine + "Mensaje: " + ex.Message;
                msnVentana(mensaje);
                return;
            }

            clsBaseDatos bd = new clsBaseDatos();
            clsRegistros rs = new clsRegistros();
            // The password is stored encrypted because obtieneDatos decrypts CDSO_PASSWRD.
            if (bd.ejecuta("DELETE FROM tblCDSOConfig")
                && bd.ejecuta("INSERT INTO tblCDSOConfig (CDSO_USUARIO, CDSO_PASSWRD, CDSO_CADENA, CDSO_SUCU) VALUES (@p0, @p1, @p2, @p3)",
                              txtUsuario.Text, rs.Encriptar(txtPassword.Text), txtCadena.Text, txtSucursal.Text))
            {
                respuesta = true;
                mensaje = "";
                this.Close();
            }
            else
            {
                mensaje = bd.mensaje;
                msnVentana(mensaje);
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            respuesta = false;
            this.Close();
        }
    }
}
