using System;
using System.Windows.Forms;
using PS_Alralix.WSAlralix;

namespace PS_Alralix.Forms
{
    /// <summary>
    /// Card holder data. With tipo 2 (Alralix.BuscaCliente) it shows datosPaciente and only reports
    /// the edits through modificado; otherwise (Alralix.ActivarTarjeta) it activates or updates the
    /// typed card itself with UpdatePatient.
    /// </summary>
    public partial class frmActivacionTarjeta : Form
    {
        // ActivarTarjeta reads NoTarjeta before the form is shown, so every string starts as "".
        public String NoTarjeta = "", Nombre = "", Paterno = "", Materno = "", telefono = "", CP = "", Sexo = "", FechaNacimiento = "", Email = "";
        public String mensaje = "", sesion = "";
        public int tipo = 0;
        public int modificado = 0;
        /// <summary>
        /// For a card that already had a holder this is the service's HuboError; for a new card it
        /// is Actualizado.
        /// </summary>
        public bool brespueta = false;
        /// <summary>The ResponseUpdatePatient of the last UpdatePatient call.</summary>
        public object respuestaServicio;
        public InfoPaciente datosPaciente;

        // Set on leaving the card field: true when GetInfoPatient found a holder for the card.
        bool tieneTitular = false;

        public frmActivacionTarjeta()
        {
            InitializeComponent();
        }

        private void frmActivacionTarjeta_Load(object sender, EventArgs e)
        {
            if (tipo == 2 && datosPaciente != null)
            {
                NoTarjeta = datosPaciente.Membresia ?? "";
                Nombre = datosPaciente.Nombre ?? "";
                Paterno = datosPaciente.ApellidoPaterno ?? "";
                Materno = datosPaciente.ApellidoMaterno ?? "";
                telefono = datosPaciente.Telefono ?? "";
                CP = datosPaciente.CodigoPostal ?? "";
                Sexo = datosPaciente.Sexo ?? "";
                FechaNacimiento = datosPaciente.FechaNacimiento ?? "";
                Email = datosPaciente.Email ?? "";

                txtTarjeta.Text = NoTarjeta;
                txtNombre.Text = Nombre;
                txtPaterno.Text = Paterno;
                txtMaterno.Text = Materno;
                txtTelefono.Text = telefono;
                txtCP.Text = CP;
                txtSexo.Text = Sexo;
                txtFechaNacimiento.Text = FechaNacimiento;
                txtEmail.Text = Email;
            }
            txtTarjeta.ReadOnly = tipo == 2;
        }

        private void msnVentana(string msn)
        {
            frmMensaje frm = new frmMensaje();
            frm.mensaje = msn;
            frm.ShowDialog();
        }

        private void txtTarjeta_Leave(object sender, EventArgs e)
        {
            if (tipo == 2 || txtTarjeta.Text.Length == 0)
            {
                return;
            }
            try
            {
                WSCirculodelaSalud ws = new WSCirculodelaSalud();
                ws.Timeout = 120000;
                InfoPaciente info = ws.GetInfoPatient(sesion, txtTarjeta.Text);
                tieneTitular = !info.HuboError;
                if (tieneTitular)
                {
                    txtNombre.Text = info.Nombre ?? "";
                    txtPaterno.Text = info.ApellidoPaterno ?? "";
                    txtMaterno.Text = info.ApellidoMaterno ?? "";
                    txtTelefono.Text = info.Telefono ?? "";
                    txtCP.Text = info.CodigoPostal ?? "";
                    txtSexo.Text = info.Sexo ?? "";
                    txtFechaNacimiento.Text = info.FechaNacimiento ?? "";
                    txtEmail.Text = info.Email ?? "";
                }
            }
            catch (Exception ex)
            {
                mensaje = "Error general." + Environment.NewLine + "Mensaje: " + ex.Message;
                msnVentana(mensaje);
            }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (tipo == 2)
            {
                // Alralix sends the update itself when modificado is 1.
                if (txtTarjeta.Text != NoTarjeta || txtNombre.Text != Nombre || txtPaterno.Text != Paterno || txtMaterno.Text != Materno
                    || txtTelefono.Text != telefono || txtCP.Text != CP || txtSexo.Text != Sexo
                    || txtFechaNacimiento.Text != FechaNacimiento || txtEmail.Text != Email)
                {
                    modificado = 1;
                }
                leeCampos();
                this.Close();
                return;
            }

            if (txtTarjeta.Text.Length == 0 || txtNombre.Text.Length == 0)
            {
                msnVentana("Faltan datos.");
                return;
            }

            leeCampos();
            try
            {
                WSCirculodelaSalud ws = new WSCirculodelaSalud();
                ws.Timeout = 120000;
                // Filled as Alralix.ActivarPaciente fills it.
                RequestUpdatePatient requestUpdate = new RequestUpdatePatient();
                requestUpdate.ApellidoMaterno = Materno;
                requestUpdate.ApellidoPaterno = Paterno;
                requestUpdate.Nombre = Nombre;
                requestUpdate.Telefono = telefono;
                requestUpdate.CodigoPostal = CP;
                requestUpdate.Sexo = Sexo;
                requestUpdate.FechaNacimiento = FechaNacimiento;
                requestUpdate.Membresia = NoTarjeta;
                requestUpdate.Direccion = "";
                requestUpdate.Colonia = "";
                requestUpdate.Ciudad = "";
                requestUpdate.Rfc = "";
                requestUpdate.Curp = "";
                requestUpdate.Celular = "";
                requestUpdate.EstadoCivil = "";
                requestUpdate.Estado = "";
                requestUpdate.Email = Email;
                ResponseUpdatePatient respuestaUpdate = ws.UpdatePatient(sesion, requestUpdate);
                respuestaServicio = respuestaUpdate;
                mensaje = respuestaUpdate.MensajeError ?? "";
                // ActivarTarjeta reads brespueta as an error flag when modificado is 1 and as a
                // success flag when it is 0.
                if (tieneTitular)
                {
                    modificado = 1;
                    brespueta = respuestaUpdate.HuboError;
                }
                else
                {
                    modificado = 0;
                    brespueta = respuestaUpdate.Actualizado;
                }
                this.Close();
            }
            catch (Exception ex)
            {
                // Nothing was activated, so closing the window now must read as a cancellation.
                NoTarjeta = "";
                mensaje = "Error general." + Environment.NewLine + "Mensaje: " + ex.Message;
                msnVentana(mensaje);
            }
        }

        private void leeCampos()
        {
            NoTarjeta = txtTarjeta.Text;
            Nombre = txtNombre.Text;
            Paterno = txtPaterno.Text;
            Materno = txtMaterno.Text;
            telefono = txtTelefono.Text;
            CP = txtCP.Text;
            Sexo = txtSexo.Text;
            FechaNacimiento = txtFechaNacimiento.Text;
            Email = txtEmail.Text;
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            // With tipo 2 the members keep what was shown, which BuscaCliente reports back.
            if (tipo != 2)
            {
                NoTarjeta = "";
            }
            this.Close();
        }
    }
}
