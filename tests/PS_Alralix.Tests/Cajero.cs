using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using PSRegistros;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PS_Alralix.Tests
{
    /// <summary>
    /// The till's side of the tests: the example data in MariaDB, and a cashier that answers the
    /// dialogs that a job opens.
    /// </summary>
    public abstract class Cajero
    {
        public const string Cnx = "server=127.0.0.1;port=3306;database=alralix;uid=alralix;pwd=alralix;SslMode=None";
        // Cards of the stand-in server's data (stubs/Servicios/datos.json) that have a holder.
        protected const string Maria = "1000000000001", Jose = "1000000000002";
        protected const string VentaXml = "<XML><Articulo SKU=\"7501000000011\" CantidadPagada=\"2\" CantidadGratis=\"1\" PrecioPMP=\"40.5\" Precio=\"55\" PrecioFijo=\"0\" PorcentajeDescuento=\"0\" MontoDescuento=\"0\" TipoPrecioDescuento=\"1\"/></XML>";
        const string UrlCirculo = "PS_Alralix_WSAlralix_WSCirculodelaSalud";

        protected readonly Alralix alralix = new Alralix();

        protected Cajero()
        {
            // The till would set this in its .config; the test host reads no .config of ours.
            Ajustes["HostPing"] = "localhost";
            Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "datos.sql")));
            Sql("DELETE FROM tblBitacoraCDSO; DELETE FROM tblCDSOConfig; INSERT INTO tblCDSOConfig VALUES ('cajero', '" + new clsRegistros().Encriptar("secreto") + "', '123', '45');");
        }

        static System.Configuration.SettingsBase Ajustes
        {
            get { return (System.Configuration.SettingsBase)typeof(Alralix).Assembly.GetType("PS_Alralix.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        /// <summary>Makes the calls with the loyalty service at another address.</summary>
        protected static void Servicio(string url, Action llamadas)
        {
            object antes = Ajustes[UrlCirculo];
            Ajustes[UrlCirculo] = url;
            try
            {
                llamadas();
            }
            finally
            {
                Ajustes[UrlCirculo] = antes;
            }
        }

        protected static DataTable Sql(string sql)
        {
            DataTable dt = new DataTable();
            using (MySqlDataAdapter da = new MySqlDataAdapter(sql, Cnx))
            {
                da.Fill(dt);
            }
            return dt;
        }

        protected static string Valor(string sql)
        {
            DataTable dt = Sql(sql);
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0].ToString();
        }

        protected static T Control<T>(Form f, string nombre) where T : Control
        {
            return (T)f.Controls.Find(nombre, true)[0];
        }

        protected static void Escribe(Form f, string nombre, string texto)
        {
            Control<TextBox>(f, nombre).Text = texto;
        }

        protected static void Clic(Form f, string boton)
        {
            Control<Button>(f, boton).PerformClick();
        }

        /// <summary>
        /// Runs the job on this thread while a WinForms timer hands each dialog that opens to the
        /// next step; a dialog with no step left is closed. Returns the dialogs seen, each frmMensaje
        /// with its text.
        /// </summary>
        protected static List<string> Atiende(Action trabajo, params Action<Form>[] pasos)
        {
            var cola = new Queue<Action<Form>>(pasos);
            var vistos = new List<Form>();
            var dialogos = new List<string>();
            var reloj = new Timer { Interval = 200 };
            reloj.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && !vistos.Contains(x));
                if (f == null)
                {
                    return;
                }
                vistos.Add(f);
                dialogos.Add(f is Forms.frmMensaje ? "frmMensaje: " + ((Forms.frmMensaje)f).mensaje : f.Name);
                if (cola.Count > 0)
                {
                    // Posted, so that a dialog that this step opens gets its own turn of the timer.
                    // A step that throws closes its dialog, so the job can't wait on it.
                    Action<Form> paso = cola.Dequeue();
                    f.BeginInvoke((MethodInvoker)(() =>
                    {
                        try
                        {
                            paso(f);
                        }
                        catch (Exception)
                        {
                            f.Close();
                            throw;
                        }
                    }));
                }
                else
                {
                    f.Close();
                }
            };
            reloj.Start();
            try
            {
                trabajo();
            }
            finally
            {
                reloj.Stop();
                reloj.Dispose();
            }
            return dialogos;
        }

        protected static string Vale(string codigo, int cant, string und = "PZA")
        {
            return "<XML><Datos folio=\"F-1\"/><Articulos codigo=\"" + codigo + "\" desc=\"ARTICULO\" cant=\"" + cant + "\" und=\"" + und + "\"/></XML>";
        }

        /// <summary>The cashier presses Enter in a text field.</summary>
        protected static void Enter(Form f, string nombre)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Control<TextBox>(f, nombre), new object[] { new KeyEventArgs(Keys.Return) });
        }
    }
}
