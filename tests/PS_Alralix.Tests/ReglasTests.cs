using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PS_Alralix.Tests
{
    public class ReglasTests : Cajero
    {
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

        [Fact]
        public void BorrarSesion()
        {
            Sql("UPDATE tblCajas SET CDSO_SESION = 'abc' WHERE COD_CAJ = 1");
            Assert.True(alralix.BorrarSesion(Cnx, 1));
            Assert.Equal("", Valor("SELECT CDSO_SESION FROM tblCajas WHERE COD_CAJ = 1"));
        }
    }
}
