/*
 * Displays a caller-supplied title and DataTable in a read-only grid; the exit button closes the
 * form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PS_Alralix.Forms
{
    public partial class frmHistorial : Form
    {
        public String titulo = "";
        public DataTable dtHistorial = new DataTable();

        public frmHistorial()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fields are read only here, so callers must assign them before the form is shown.
        /// </summary>
        private void frmHistorial_Load(object sender, EventArgs e)
        {
            lblTitulo.Text = titulo;
            dgvHistorial.DataSource = dtHistorial;
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
