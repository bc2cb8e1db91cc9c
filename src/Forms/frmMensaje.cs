/*
 * Shows a caller-supplied message centered in a fixed dialog; the accept button, also triggered by
 * Enter, closes it.
 */
using System;
using System.Windows.Forms;

namespace PS_Alralix.Forms
{
    public partial class frmMensaje : Form
    {
        public String mensaje = "";

        public frmMensaje()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The message is read once at load, so later changes to it are not displayed.
        /// </summary>
        private void frmMensaje_Load(object sender, EventArgs e)
        {
            lblMensaje.Text = mensaje;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
