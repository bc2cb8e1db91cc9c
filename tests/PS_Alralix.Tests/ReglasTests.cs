using System;
using System.Linq;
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
            Assert.True(alralix.GeneraSesion(Cnx, "", "CAJ01", 1));
            string primera = Valor("SELECT CDSO_SESION FROM tblCajas WHERE COD_CAJ = 1");
            Assert.True(alralix.GeneraSesion(Cnx, "", "CAJ01", 1));
            Assert.Equal(primera, Valor("SELECT CDSO_SESION FROM tblCajas WHERE COD_CAJ = 1"));
            Assert.Equal("", Valor("SELECT CDSO_SESION FROM tblCajas WHERE COD_CAJ = 2"));
            Assert.Equal("1", Valor("SELECT COUNT(*) FROM tblBitacoraCDSO WHERE ACCION = 6"));
            Assert.True(alralix.BorrarSesion(Cnx, 1));
            Assert.True(alralix.GeneraSesion(Cnx, "", "CAJ01", 1));
            Assert.NotEqual(new clsRegistros().Desencriptar(primera), new clsRegistros().Desencriptar(Valor("SELECT CDSO_SESION FROM tblCajas WHERE COD_CAJ = 1")));
            Assert.Equal("2", Valor("SELECT COUNT(*) FROM tblBitacoraCDSO WHERE ACCION = 6"));
        }

        [Fact]
        public void LoginRechazadoSeRegistra()
        {
            Sql("UPDATE tblCDSOConfig SET CDSO_CADENA = '999'");
            Assert.False(alralix.GeneraSesion(Cnx, "", "CAJ01", 1));
            Assert.NotEqual("", alralix.mensaje);
            Assert.Equal("", Valor("SELECT CDSO_SESION FROM tblCajas WHERE COD_CAJ = 1"));
            Assert.Equal(alralix.mensaje, Valor("SELECT RESP_MSG FROM tblBitacoraCDSO WHERE ACCION = 6 AND RESP_ERR = 1"));
        }

        [Fact]
        public void BeneficiosConErroresYRegaloSinArticulo()
        {
            alralix.GeneraSesion(Cnx, Maria, "CAJ01", 1);
            Sql("DELETE FROM tblcatarticulos WHERE COD1_ART = '7501000000011'");
            string xml = "<XML><Articulo SKU=\"7501000000099\" Cantidad=\"1\"/><Articulo SKU=\"7501000000035\" Cantidad=\"5\"/><Articulo SKU=\"7501000000011\" Cantidad=\"2\"/></XML>";
            Assert.True(alralix.BeneficiosProductoUsuario(Cnx, Maria, xml, 1), alralix.mensaje);
            var articulos = System.Xml.Linq.XElement.Parse(alralix.xmlPromoVenta).Elements("Articulo").ToList();
            Assert.Equal(new[] { "7501000000099 1  1", "7501000000035 1  2" },
                articulos.Select(a => (string)a.Attribute("SKU") + " " + (string)a.Attribute("HuboError") + " " + (string)a.Attribute("CodigoMensaje")));

            Assert.False(alralix.BeneficiosProductoUsuario(Cnx, Maria, "<XML><Articulo SKU=\"7501000000099\" Cantidad=\"1\"/></XML>", 1));
            Assert.Contains("Producto sin promoción", alralix.mensaje);
        }

        [Fact]
        public void VentaRechazadaRegistraSuMensaje()
        {
            alralix.GeneraSesion(Cnx, Maria, "CAJ01", 1);
            string xml = "<XML><Articulo SKU=\"7501000000028\" CantidadPagada=\"1\" CantidadGratis=\"0\" PrecioPMP=\"10\" Precio=\"12\" PrecioFijo=\"0\" PorcentajeDescuento=\"15\" MontoDescuento=\"0\" TipoPrecioDescuento=\"2\"/></XML>";
            Assert.False(alralix.Venta(Cnx, 1, "1000000000003", xml, "T200", "12", "CAJ01"));
            Assert.NotEqual("", alralix.mensaje);
            Assert.Equal("", alralix.pedido);
            Assert.Equal(alralix.mensaje, Valor("SELECT RESP_MSG FROM tblBitacoraCDSO WHERE ACCION = 1 AND RESP_ERR = 1"));
        }

        [Fact]
        public void TarjetaDesconocida()
        {
            Assert.False(alralix.ValidaTarjeta(Cnx, "9999999999", out string nombre, out string id, 1));
            Assert.Equal("", nombre + id);
            Assert.NotEqual("", alralix.mensaje);
            Assert.False(alralix.BuscaCliente(Cnx, "9999999999", "CAJ01", 1));
            Assert.NotEqual("", alralix.mensaje);
        }

        [Fact]
        public void ActivarTarjetaCancelada()
        {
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
            alralix.GeneraVales(Cnx, Maria, Vale("7509999999999", 20));
            string id = alralix.idVale, etiqueta = null;
            bool habilitado = true;
            Atiende(() => Assert.False(alralix.CanjeaVales(Cnx, Maria, "1")), f =>
            {
                Escribe(f, "txtFolio", id);
                Enter(f, "txtFolio");
                etiqueta = Control<Label>(f, "lblMensaje").Text;
                habilitado = Control<Button>(f, "btnCanjear").Enabled;
                Clic(f, "btnSalir");
            });
            Assert.Contains("7501000000042", etiqueta);
            Assert.Contains("No hay existencia suficiente", etiqueta);
            Assert.False(habilitado);
            Assert.Equal("", alralix.xmlCanje);
        }

        [Fact]
        public void ValeYaCanjeado()
        {
            alralix.GeneraVales(Cnx, Maria, Vale("7501000000011", 1));
            string id = alralix.idVale;
            Action<Form> canje = f => { Escribe(f, "txtFolio", id); Enter(f, "txtFolio"); Clic(f, "btnCanjear"); };
            Atiende(() => alralix.CanjeaVales(Cnx, Maria, "1"), canje);
            var dialogos = Atiende(() => Assert.False(alralix.CanjeaVales(Cnx, Maria, "1")), f => { Escribe(f, "txtFolio", id); Enter(f, "txtFolio"); Clic(f, "btnSalir"); });
            Assert.Equal("frmVales", dialogos[0]);
            Assert.StartsWith("frmMensaje: ", dialogos[1]);
        }

        [Fact]
        public void ActivacionRechazaCamposVacios()
        {
            bool resp = true;
            var dialogos = Atiende(() => resp = alralix.ActivaServicio(Cnx),
                f => { Escribe(f, "txtUsuario", "cajero"); Clic(f, "btnGuardar"); Clic(f, "btnSalir"); },
                f => f.Close());
            Assert.False(resp);
            Assert.Equal(new[] { "frmActivacion", "frmMensaje: Faltan datos." }, dialogos);
        }
    }
}
