/*
 * Runs one test per Alralix job, each starting from the data that Cajero loads into MariaDB for
 * every test. Jobs are called with the shared connection string and till CAJ01/1. Jobs that open
 * forms are driven through Atiende with the fields and clicks a cashier would use. Results are
 * checked through the return value, with mensaje as the failure text, the dialogs seen, and rows
 * in tblCajas, tblCDSOConfig and tblBitacoraCDSO. Tests of jobs that act for a card call
 * GeneraSesion first.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using PSRegistros;
using Xunit;

namespace PS_Alralix.Tests
{
    /// <summary>One test per job, through Alralix as the till calls it.</summary>
    public class TrabajosTests : Cajero
    {
        [Fact]
        public void ActivaServicio()
        {
            // This empties the config row that Cajero's constructor writes, so ActivaServicio has
            // to store a new one. Single then proves exactly one row was written, with the
            // password stored encrypted.
            Sql("DELETE FROM tblCDSOConfig");
            bool resp = false;
            var dialogos = Atiende(() => resp = alralix.ActivaServicio(Cnx), f =>
            {
                Escribe(f, "txtUsuario", "cajero");
                Escribe(f, "txtPassword", "secreto");
                Escribe(f, "txtCadena", "123");
                Escribe(f, "txtSucursal", "45");
                Clic(f, "btnGuardar");
            });
            Assert.True(resp, alralix.mensaje);
            Assert.Equal(new[] { "frmActivacion" }, dialogos);
            var fila = Sql("SELECT * FROM tblCDSOConfig").Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal("secreto", new clsRegistros().Desencriptar(fila["CDSO_PASSWRD"].ToString()));
            Assert.Equal("cajero 123 45", fila["CDSO_USUARIO"] + " " + fila["CDSO_CADENA"] + " " + fila["CDSO_SUCU"]);
        }

        [Fact]
        public void GeneraSesion()
        {
            // The stored session decrypts to a GUID, and one ACCION 6 log row with RESP_ERR 0
            // records the login.
            Assert.True(alralix.GeneraSesion(Cnx, "", "CAJ01", 1), alralix.mensaje);
            string guardada = Valor("SELECT CDSO_SESION FROM tblCajas WHERE COD_CAJ = 1");
            Assert.True(Guid.TryParse(new clsRegistros().Desencriptar(guardada), out _));
            Assert.Equal("0", Valor("SELECT RESP_ERR FROM tblBitacoraCDSO WHERE ACCION = 6"));
        }

        [Fact]
        public void BorrarSesion()
        {
            // Seeds a session so that clearing it can be seen.
            Sql("UPDATE tblCajas SET CDSO_SESION = 'abc' WHERE COD_CAJ = 1");
            Assert.True(alralix.BorrarSesion(Cnx, 1));
            Assert.Equal("", Valor("SELECT CDSO_SESION FROM tblCajas WHERE COD_CAJ = 1"));
        }

        [Fact]
        public void TestConexion()
        {
            // On success mensaje is left empty.
            Assert.True(alralix.TestConexion());
            Assert.Equal("", alralix.mensaje);
        }

        [Fact]
        public void ActivarTarjeta()
        {
            bool resp = false;
            var dialogos = Atiende(() => resp = alralix.ActivarTarjeta(Cnx, "CAJ01", 1), f =>
            {
                // Card 1000000000004 is neither of the two cards with a holder. After activation
                // Nombre joins the three name fields with spaces, an ACCION 5 row with RESP_ERR 0
                // is logged, and ValidaTarjeta accepts the card.
                Escribe(f, "txtTarjeta", "1000000000004");
                Escribe(f, "txtNombre", "Ana");
                Escribe(f, "txtPaterno", "Pérez");
                Escribe(f, "txtMaterno", "Soto");
                Clic(f, "btnGuardar");
            });
            Assert.True(resp, alralix.mensaje);
            Assert.Equal(new[] { "frmActivacionTarjeta", "frmMensaje: Tarjeta activada." }, dialogos);
            Assert.Equal("Ana Pérez Soto", alralix.Nombre);
            Assert.Equal("0", Valor("SELECT RESP_ERR FROM tblBitacoraCDSO WHERE ACCION = 5 AND NUM_TARJETA = '1000000000004'"));
            Assert.True(alralix.ValidaTarjeta(Cnx, "1000000000004", out string nombre, out _, 1));
        }

        [Fact]
        public void BuscaCliente()
        {
            string mostrado = null;
            bool resp = false;
            var dialogos = Atiende(() => resp = alralix.BuscaCliente(Cnx, Jose, "CAJ01", 1), f =>
            {
                // This is captured before editing: the form opens with the holder's name and a
                // read-only card field, and saving logs one ACCION 8 row for that card.
                mostrado = Control<TextBox>(f, "txtNombre").Text + "/" + Control<TextBox>(f, "txtTarjeta").ReadOnly;
                Escribe(f, "txtTelefono", "5500000000");
                Clic(f, "btnGuardar");
            });
            Assert.True(resp, alralix.mensaje);
            Assert.Equal("José/True", mostrado);
            Assert.Equal(new[] { "frmActivacionTarjeta", "frmMensaje: Datos del cliente actualizados." }, dialogos);
            Assert.Equal("1", Valor("SELECT COUNT(*) FROM tblBitacoraCDSO WHERE ACCION = 8 AND NUM_TARJETA = '" + Jose + "'"));
        }

        [Fact]
        public void ValidaTarjeta()
        {
            // Maria's card yields the holder's full name and the id 5001, logged under ACCION 2
            // without error.
            Assert.True(alralix.ValidaTarjeta(Cnx, Maria, out string nombre, out string id, 1), alralix.mensaje);
            Assert.Equal("María López García", nombre);
            Assert.Equal("5001", id);
            Assert.Equal("0", Valor("SELECT RESP_ERR FROM tblBitacoraCDSO WHERE ACCION = 2"));
        }

        [Fact]
        public void BeneficiosProductoUsuario()
        {
            // Quantities 4 and 1 give 2 free pieces on the first SKU and 15% off on the second.
            // The second's CodigoMensaje " 0" carries a leading space, and this two-article call
            // leaves 2 ACCION 3 rows.
            alralix.GeneraSesion(Cnx, Maria, "CAJ01", 1);
            string xml = "<XML><Articulo SKU=\"7501000000011\" Cantidad=\"4\"/><Articulo SKU=\"7501000000028\" Cantidad=\"1\"/></XML>";
            Assert.True(alralix.BeneficiosProductoUsuario(Cnx, Maria, xml, 1), alralix.mensaje);
            var articulos = System.Xml.Linq.XElement.Parse(alralix.xmlPromoVenta).Elements("Articulo").ToList();
            Assert.Equal("2", (string)articulos[0].Attribute("PiezasGratis"));
            Assert.Equal("15", (string)articulos[1].Attribute("PorcentajeDescuento"));
            Assert.Equal(" 0", (string)articulos[1].Attribute("CodigoMensaje"));
            Assert.Equal("2", Valor("SELECT COUNT(*) FROM tblBitacoraCDSO WHERE ACCION = 3"));
        }

        [Fact]
        public void PromocionVigenteArt()
        {
            alralix.GeneraSesion(Cnx, Maria, "CAJ01", 1);
            bool resp = false;
            // No steps are given, so the only dialog is the promotion message, which the timer
            // closes. Its text ends with a newline after the date.
            var dialogos = Atiende(() => resp = alralix.PromocionVigenteArt(Cnx, Maria, "7501000000028", 1));
            Assert.True(resp, alralix.mensaje);
            Assert.Equal("frmMensaje: PROMOCIÓN: 15% de descuento" + Environment.NewLine + "Vigencia: 2030-06-30" + Environment.NewLine, dialogos.Single());
        }

        [Fact]
        public void PromocionesEspeciales()
        {
            int filas = 0;
            bool resp = false;
            var dialogos = Atiende(() => resp = alralix.PromocionesEspeciales(Cnx, "CAJ01", 1), f =>
            {
                // The grid is read while the form is open, and btnSalir then closes it.
                filas = Control<DataGridView>(f, "dgvPromociones").Rows.Count;
                Clic(f, "btnSalir");
            });
            Assert.True(resp, alralix.mensaje);
            Assert.Equal(new[] { "frmPromociones" }, dialogos);
            Assert.Equal(4, filas);
            Assert.Equal("1", Valor("SELECT COUNT(*) FROM tblBitacoraCDSO WHERE ACCION = 9"));
        }

        [Fact]
        public void TablaPromocionesYBuscaArticulo()
        {
            // BuscaArticulo takes only a SKU and is called after TablaPromociones on the same
            // instance. A SKU with a promotion puts the offer text in mensaje, and one without
            // returns false.
            Assert.True(alralix.TablaPromociones(Cnx, "CAJ01", 1), alralix.mensaje);
            Assert.True(alralix.BuscaArticulo("7501000000042"));
            Assert.Equal("El artículo Loratadina 10 mg 10 tabletas cuenta con la promoción Precio especial $99.90 ¿Desea afiliarse?", alralix.mensaje);
            Assert.False(alralix.BuscaArticulo("7501000000099"));
        }

        [Fact]
        public void Venta()
        {
            alralix.GeneraSesion(Cnx, Maria, "CAJ01", 1);
            // The log row takes its values from VentaXml: PMP 40.5, price 55, 1 free and 2 paid
            // pieces, and folio T100. The AUT authorization is both pedido and FOL_AUTORIZA, and
            // it also appears in RESP_COMPL.
            Assert.True(alralix.Venta(Cnx, 1, Maria, VentaXml, "T100", "110", "CAJ01"), alralix.mensaje);
            Assert.StartsWith("AUT", alralix.pedido);
            var fila = Sql("SELECT * FROM tblBitacoraCDSO WHERE ACCION = 1").Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal(alralix.pedido, fila["FOL_AUTORIZA"]);
            Assert.Equal(40.5m, fila["PMP"]);
            Assert.Equal(55m, fila["PCIO_ART"]);
            Assert.Equal("T100 1 2", fila["FOLIO_NV"] + " " + fila["PZAS_GRATIS"] + " " + fila["PZAS_PAG"]);
            Assert.Contains(alralix.pedido, fila["RESP_COMPL"].ToString());
        }

        [Fact]
        public void Historial()
        {
            alralix.GeneraSesion(Cnx, Maria, "CAJ01", 1);
            // A sale is made first so the history has at least one row. The title joins the card
            // and the given name with a NewLine.
            alralix.Venta(Cnx, 1, Maria, VentaXml, "T101", "110", "CAJ01");
            string titulo = null;
            int filas = 0;
            var dialogos = Atiende(() => alralix.Historial(Cnx, Maria, "María López", "CAJ01", 1), f =>
            {
                titulo = Control<Label>(f, "lblTitulo").Text;
                filas = Control<DataGridView>(f, "dgvHistorial").Rows.Count;
                Clic(f, "btnSalir");
            });
            Assert.Equal(new[] { "frmHistorial" }, dialogos);
            Assert.Equal("No. Tarjeta: " + Maria + Environment.NewLine + "Nombre: María López", titulo);
            Assert.True(filas >= 1);
            Assert.Equal("0", Valor("SELECT RESP_ERR FROM tblBitacoraCDSO WHERE ACCION = 11"));
        }

        [Fact]
        public void Conciliacion()
        {
            alralix.GeneraSesion(Cnx, Maria, "CAJ01", 1);
            alralix.Venta(Cnx, 1, Maria, VentaXml, "T102", "110", "CAJ01");
            // A fresh temp folder keeps each run's workbook apart. The file name is CDSO_ followed
            // by the from and to dates in yyyyMMdd.
            string hoy = DateTime.Now.ToString("yyyyMMdd"), ruta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(ruta);
            bool resp = false;
            var dialogos = Atiende(() => resp = alralix.Conciliacion(Cnx, ruta, hoy, hoy));
            Assert.True(resp, alralix.mensaje);
            Assert.StartsWith("frmMensaje: Archivo de conciliación creado.", dialogos.Single());
            using (var libro = new ExcelPackage(new FileInfo(Path.Combine(ruta, "CDSO_" + hoy + "_" + hoy + ".xlsx"))))
            {
                // Row 1 holds headers, row 2 the test's single sale and row 3 is empty. Columns 8,
                // 10 and 11 give SKU, PMP and price, with four decimals.
                var hoja = libro.Workbook.Worksheets[1];
                Assert.Equal("Tarjeta", hoja.Cells[1, 1].Text);
                Assert.Equal(Maria, hoja.Cells[2, 1].Text);
                Assert.Equal("7501000000011 40.5000 55.0000", hoja.Cells[2, 8].Text + " " + hoja.Cells[2, 10].Text + " " + hoja.Cells[2, 11].Text);
                Assert.Equal("", hoja.Cells[3, 1].Text);
            }
        }

        [Fact]
        public void GeneraVales()
        {
            // Success must also set idVale, the folio that the exchange tests type into frmVales.
            Assert.True(alralix.GeneraVales(Cnx, Maria, Vale("7501000000011", 2)), alralix.mensaje);
            Assert.NotEqual("", alralix.idVale);
        }

        [Fact]
        public void CanjeaVales()
        {
            alralix.GeneraVales(Cnx, Maria, Vale("7501000000011", 2));
            string id = alralix.idVale;
            bool resp = false;
            // The folio is typed, Enter looks it up and btnCanjear completes the exchange.
            // xmlCanje rebuilds each voucher article with the folio from Datos moved onto it.
            var dialogos = Atiende(() => resp = alralix.CanjeaVales(Cnx, Maria, "1"), f =>
            {
                Escribe(f, "txtFolio", id);
                Enter(f, "txtFolio");
                Clic(f, "btnCanjear");
            });
            Assert.True(resp, alralix.mensaje);
            Assert.Equal("frmVales", dialogos[0]);
            Assert.Equal("<XML><Articulo folio=\"F-1\" codigo=\"7501000000011\" cant=\"2\" und=\"PZA\" /></XML>", alralix.xmlCanje);
        }
    }
}
