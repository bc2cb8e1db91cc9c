/*
 * Exercises the refusals and error paths of the Alralix jobs against the MariaDB data that
 * Cajero's constructor reloads. xUnit builds a new test object for each test, so every test starts
 * again from datos.sql and a single tblCDSOConfig row. Each test checks the job's bool result,
 * alralix.mensaje and the tblBitacoraCDSO rows the call leaves. Jobs that open dialogs are driven
 * through Atiende, which hands its steps to dialogs in the order they appear. Server failures come
 * either from pointing the service elsewhere with Servicio or from the TCP listener built in
 * VentaSinRespuesta.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using PSRegistros;
using System.Windows.Forms;
using Xunit;

namespace PS_Alralix.Tests
{
    /// <summary>The rules and error paths that the jobs rest on.</summary>
    public class ReglasTests : Cajero
    {
        [Fact]
        public void SesionGuardadaPorCaja()
        {
            // A second GeneraSesion for the same till keeps the stored value and till 2 stays
            // empty. The ACCION 6 count of 1 after two calls shows that only the first call logged
            // anything.
            Assert.True(alralix.GeneraSesion(Cnx, "", "CAJ01", 1));
            string primera = Valor("SELECT CDSO_SESION FROM tblCajas WHERE COD_CAJ = 1");
            Assert.True(alralix.GeneraSesion(Cnx, "", "CAJ01", 1));
            Assert.Equal(primera, Valor("SELECT CDSO_SESION FROM tblCajas WHERE COD_CAJ = 1"));
            Assert.Equal("", Valor("SELECT CDSO_SESION FROM tblCajas WHERE COD_CAJ = 2"));
            Assert.Equal("1", Valor("SELECT COUNT(*) FROM tblBitacoraCDSO WHERE ACCION = 6"));
            // After BorrarSesion the next GeneraSesion stores a different session. The values are
            // compared decrypted, and the ACCION 6 log count rises to 2.
            Assert.True(alralix.BorrarSesion(Cnx, 1));
            Assert.True(alralix.GeneraSesion(Cnx, "", "CAJ01", 1));
            Assert.NotEqual(new clsRegistros().Desencriptar(primera), new clsRegistros().Desencriptar(Valor("SELECT CDSO_SESION FROM tblCajas WHERE COD_CAJ = 1")));
            Assert.Equal("2", Valor("SELECT COUNT(*) FROM tblBitacoraCDSO WHERE ACCION = 6"));
        }

        [Fact]
        public void LoginRechazadoSeRegistra()
        {
            // The server refuses a CDSO_CADENA of 999, so the login fails and no session is
            // stored. The refusal text is both alralix.mensaje and the RESP_MSG of the ACCION 6
            // error row.
            Sql("UPDATE tblCDSOConfig SET CDSO_CADENA = '999'");
            Assert.False(alralix.GeneraSesion(Cnx, "", "CAJ01", 1));
            Assert.NotEqual("", alralix.mensaje);
            Assert.Equal("", Valor("SELECT CDSO_SESION FROM tblCajas WHERE COD_CAJ = 1"));
            Assert.Equal(alralix.mensaje, Valor("SELECT RESP_MSG FROM tblBitacoraCDSO WHERE ACCION = 6 AND RESP_ERR = 1"));
            // BuscaCliente also fails with the stored config still refused, and it returns the
            // same text as the refused login.
            string rechazo = alralix.mensaje;
            Assert.False(alralix.BuscaCliente(Cnx, Maria, "CAJ01", 1));
            Assert.Equal(rechazo, alralix.mensaje);
        }

        [Fact]
        public void ServicioCaido()
        {
            Servicio("http://127.0.0.1:9/wscirculodelasalud.asmx", () =>
            {
                Assert.False(alralix.GeneraSesion(Cnx, "", "CAJ01", 1));
                Assert.StartsWith("Error general.", alralix.mensaje);
                // The messages come in two kinds here: GeneraSesion gives one starting with "Error
                // general.", while TestConexion and Venta give the fixed server text. Venta fails
                // even though this test made no session.
                Assert.False(alralix.TestConexion());
                Assert.Equal("Problemas con el servidor.", alralix.mensaje);
                Assert.False(alralix.Venta(Cnx, 1, Maria, VentaXml, "T301", "110", "CAJ01"));
                Assert.Equal("Problemas con el servidor.", alralix.mensaje);
            });
        }

        [Fact]
        public void BeneficiosConErroresYRegaloSinArticulo()
        {
            // Deleting 7501000000011 from tblcatarticulos leaves a SKU in the request with no
            // catalogue row. The later assert shows that 7501000000099 has no promotion.
            alralix.GeneraSesion(Cnx, Maria, "CAJ01", 1);
            Sql("DELETE FROM tblcatarticulos WHERE COD1_ART = '7501000000011'");
            string xml = "<XML><Articulo SKU=\"7501000000099\" Cantidad=\"1\"/><Articulo SKU=\"7501000000035\" Cantidad=\"5\"/><Articulo SKU=\"7501000000011\" Cantidad=\"2\"/></XML>";
            // The call still succeeds. Each expected string joins SKU, HuboError and CodigoMensaje
            // with spaces, and the code has its own leading space, so " 1" gives the double space.
            // The SKU deleted from the catalogue does not appear in xmlPromoVenta at all.
            Assert.True(alralix.BeneficiosProductoUsuario(Cnx, Maria, xml, 1), alralix.mensaje);
            var articulos = System.Xml.Linq.XElement.Parse(alralix.xmlPromoVenta).Elements("Articulo").ToList();
            Assert.Equal(new[] { "7501000000099 1  1", "7501000000035 1  2" },
                articulos.Select(a => (string)a.Attribute("SKU") + " " + (string)a.Attribute("HuboError") + " " + (string)a.Attribute("CodigoMensaje")));

            // With only the SKU that has no promotion, the call fails and mensaje carries the
            // reason.
            Assert.False(alralix.BeneficiosProductoUsuario(Cnx, Maria, "<XML><Articulo SKU=\"7501000000099\" Cantidad=\"1\"/></XML>", 1));
            Assert.Contains("Producto sin promoción", alralix.mensaje);
        }

        [Fact]
        public void VentaRechazadaRegistraSuMensaje()
        {
            alralix.GeneraSesion(Cnx, Maria, "CAJ01", 1);
            string xml = "<XML><Articulo SKU=\"7501000000028\" CantidadPagada=\"1\" CantidadGratis=\"0\" PrecioPMP=\"10\" Precio=\"12\" PrecioFijo=\"0\" PorcentajeDescuento=\"15\" MontoDescuento=\"0\" TipoPrecioDescuento=\"2\"/></XML>";
            // Card 1000000000003 is neither of the two cards with a holder, and the sale is
            // refused. pedido stays empty, and the refusal text is the RESP_MSG of the ACCION 1
            // error row.
            Assert.False(alralix.Venta(Cnx, 1, "1000000000003", xml, "T200", "12", "CAJ01"));
            Assert.NotEqual("", alralix.mensaje);
            Assert.Equal("", alralix.pedido);
            Assert.Equal(alralix.mensaje, Valor("SELECT RESP_MSG FROM tblBitacoraCDSO WHERE ACCION = 1 AND RESP_ERR = 1"));
        }

        /// <summary>
        /// A sale whose connection drops is sent once more; one that gets no answer in time may
        /// have been recorded, so it is not sent again. Either way the sale is refused with a reason.
        /// </summary>
        [Fact]
        public void VentaSinRespuesta()
        {
            var oyente = new TcpListener(IPAddress.Loopback, 8086);
            oyente.Start();
            int ventas = 0;
            bool cerrar = true;
            var sinRespuesta = new List<TcpClient>();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient cliente = oyente.AcceptTcpClient();
                        var encabezados = new StringBuilder();
                        // Only the headers are read, byte by byte, up to the blank line. The
                        // TestConnect match is made on them, and the request body is never
                        // consumed.
                        while (!encabezados.ToString().EndsWith("\r\n\r\n"))
                        {
                            encabezados.Append((char)cliente.GetStream().ReadByte());
                        }
                        if (encabezados.ToString().Contains("TestConnect"))
                        {
                            string sobre = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><TestConnectResponse xmlns=\"http://tempuri.org/\"><TestConnectResult>true</TestConnectResult></TestConnectResponse></soap:Body></soap:Envelope>";
                            // Content-Length uses the string length, which equals the byte count
                            // only because the envelope is plain ASCII.
                            byte[] b = Encoding.UTF8.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/xml; charset=utf-8\r\nConnection: close\r\nContent-Length: " + sobre.Length + "\r\n\r\n" + sobre);
                            cliente.GetStream().Write(b, 0, b.Length);
                            cliente.Close();
                            continue;
                        }
                        ventas++;
                        // The counter is written on this thread and read by the test thread
                        // without locking. The asserts depend on each request having been accepted
                        // before Venta returns.
                        if (cerrar) cliente.Close(); else sinRespuesta.Add(cliente);
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            try
            {
                Servicio("http://127.0.0.1:8086/wscirculodelasalud.asmx", () =>
                {
                    // With dropped connections the listener counts 2, so Venta sends the sale once
                    // more after the first drop and then fails.
                    Assert.False(alralix.Venta(Cnx, 1, Maria, VentaXml, "T300", "110", "CAJ01"));
                    Assert.Equal(2, ventas);
                    Assert.StartsWith("Error general.", alralix.mensaje);
                    // Now the connection is held without a reply, and the count rises by only 1. A
                    // sale that got no answer is not sent again.
                    cerrar = false;
                    Assert.False(alralix.Venta(Cnx, 1, Maria, VentaXml, "T301", "110", "CAJ01"));
                    Assert.Equal(3, ventas);
                    Assert.StartsWith("Error general.", alralix.mensaje);
                });
            }
            finally
            {
                // Stopping the listener makes AcceptTcpClient throw, and the empty catch ends the
                // thread. The thread is also a background thread, so it cannot keep the test host
                // running.
                oyente.Stop();
            }
        }

        [Fact]
        public void TarjetaDesconocida()
        {
            // An unknown card fails both lookups with a message, and the two out values come back
            // empty.
            Assert.False(alralix.ValidaTarjeta(Cnx, "9999999999", out string nombre, out string id, 1));
            Assert.Equal("", nombre + id);
            Assert.NotEqual("", alralix.mensaje);
            Assert.False(alralix.BuscaCliente(Cnx, "9999999999", "CAJ01", 1));
            Assert.NotEqual("", alralix.mensaje);
        }

        [Fact]
        public void ActivarTarjetaCancelada()
        {
            // Saving with empty fields brings up "Faltan datos."; no step is left for that box, so
            // the timer closes it. btnSalir then cancels, and mensaje reports the cancellation.
            var dialogos = Atiende(() => Assert.False(alralix.ActivarTarjeta(Cnx, "CAJ01", 1)), f =>
            {
                Clic(f, "btnGuardar");
                Clic(f, "btnSalir");
            });
            Assert.Equal(new[] { "frmActivacionTarjeta", "frmMensaje: Faltan datos." }, dialogos);
            Assert.Equal("Activación Cancelada.", alralix.mensaje);
        }

        [Fact]
        public void ValeSinExistenciaPorCodigoExtra()
        {
            // The voucher asks for 20 of 7509999999999, but the label names 7501000000042 with too
            // little stock. So the folio lookup reports that other article, and btnCanjear stays
            // disabled.
            alralix.GeneraVales(Cnx, Maria, Vale("7509999999999", 20));
            string id = alralix.idVale, etiqueta = null;
            bool habilitado = true;
            Atiende(() => Assert.False(alralix.CanjeaVales(Cnx, Maria, "1")), f =>
            {
                Escribe(f, "txtFolio", id);
                Enter(f, "txtFolio");
                // The label and button are read right after Enter, before btnSalir closes the
                // form.
                etiqueta = Control<Label>(f, "lblMensaje").Text;
                habilitado = Control<Button>(f, "btnCanjear").Enabled;
                Clic(f, "btnSalir");
            });
            Assert.Contains("7501000000042", etiqueta);
            Assert.Contains("No hay existencia suficiente", etiqueta);
            Assert.False(habilitado);
            // Leaving without exchanging leaves xmlCanje empty.
            Assert.Equal("", alralix.xmlCanje);
        }

        [Fact]
        public void ValeSinArticuloOSinEquivalencia()
        {
            // For a code with no catalogue article, clicking btnCanjear still ends with the job
            // returning false once btnSalir is pressed.
            alralix.GeneraVales(Cnx, Maria, Vale("7500000000000", 1));
            string id = alralix.idVale;
            Atiende(() => Assert.False(alralix.CanjeaVales(Cnx, Maria, "1")), f =>
            {
                Escribe(f, "txtFolio", id);
                Enter(f, "txtFolio");
                Clic(f, "btnCanjear");
                Clic(f, "btnSalir");
            });

            // OMEPRAZOL has no row for boxes, so its stock is counted in its own unit.
            alralix.GeneraVales(Cnx, Maria, Vale("7501000000035", 2, "CJA"));
            id = alralix.idVale;
            string etiqueta = null;
            // The CJA voucher goes through with stock 10 shown, and xmlCanje keeps the voucher's
            // own unit.
            Atiende(() => Assert.True(alralix.CanjeaVales(Cnx, Maria, "1")), f =>
            {
                Escribe(f, "txtFolio", id);
                Enter(f, "txtFolio");
                etiqueta = Control<Label>(f, "lblMensaje").Text;
                Clic(f, "btnCanjear");
            });
            Assert.Contains("Existencia:    10", etiqueta);
            Assert.Contains("und=\"CJA\"", alralix.xmlCanje);
        }

        [Fact]
        public void ValeYaCanjeado()
        {
            alralix.GeneraVales(Cnx, Maria, Vale("7501000000011", 1));
            string id = alralix.idVale;
            // The first run uses up the voucher. In the second run the same folio makes a message
            // box appear after frmVales; no step is left for it, so the timer closes it and the
            // job returns false.
            Action<Form> canje = f => { Escribe(f, "txtFolio", id); Enter(f, "txtFolio"); Clic(f, "btnCanjear"); };
            Atiende(() => alralix.CanjeaVales(Cnx, Maria, "1"), canje);
            var dialogos = Atiende(() => Assert.False(alralix.CanjeaVales(Cnx, Maria, "1")), f => { Escribe(f, "txtFolio", id); Enter(f, "txtFolio"); Clic(f, "btnSalir"); });
            Assert.Equal("frmVales", dialogos[0]);
            Assert.StartsWith("frmMensaje: ", dialogos[1]);
        }

        [Fact]
        public void ActivacionRechazaCamposVacios()
        {
            // resp starts true, so the false assert proves the job returned. The first step fills
            // only txtUsuario so that Save fails, the second step closes the "Faltan datos." box,
            // and btnSalir then runs.
            bool resp = true;
            var dialogos = Atiende(() => resp = alralix.ActivaServicio(Cnx),
                f => { Escribe(f, "txtUsuario", "cajero"); Clic(f, "btnGuardar"); Clic(f, "btnSalir"); },
                f => f.Close());
            Assert.False(resp);
            Assert.Equal(new[] { "frmActivacion", "frmMensaje: Faltan datos." }, dialogos);
        }
    }
}
