/*
 * Fills a read-only promotions grid from the caller-assigned array when the form loads, one grid
 * row per array column; the exit button closes the form.
 */
using System;
using System.Windows.Forms;

namespace PS_Alralix.Forms
{
    public partial class frmPromociones : Form
    {
        /// <summary>
        /// string[6, n]: one column per promotion; rows are Sku, Presentacion, NombrePromocion,
        /// FechaFin, TipoPromocion and Politicas.
        /// </summary>
        public string[,] arregloArticulosV = new string[6, 0];

        public frmPromociones()
        {
            InitializeComponent();
        }

        private void frmPromociones_Load(object sender, EventArgs e)
        {
            // Dimension 1 holds the promotion count, so the default 6-by-0 array leaves the grid
            // empty. Indices 0 to 5 must follow the designer's column order.
            for (int i = 0; i < arregloArticulosV.GetLength(1); i++)
            {
                dgvPromociones.Rows.Add(arregloArticulosV[0, i], arregloArticulosV[1, i], arregloArticulosV[2, i],
                                        arregloArticulosV[3, i], arregloArticulosV[4, i], arregloArticulosV[5, i]);
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
