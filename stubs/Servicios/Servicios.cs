// Stand-in for the loyalty programme's (WSCirculodelaSalud.asmx) and the voucher service's
// (Service1.svc) servers, for local runs and tests. The answers are computed from the request,
// the data file (datos.json) and the state kept in memory: sessions, holders, sales, vouchers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PS_Alralix.WSAlralix;

namespace Servicios
{
    // The data classes are filled by Json.NET from datos.json.
#pragma warning disable 0649
    class Cuenta
    {
        public string Usuario, Password, CodigoCadena, CodigoSucursal, Farmacia;
    }

    class TarjetaDato
    {
        public string Numero, IdUsuario;
        public InfoPaciente Titular;
    }

    class PromocionDato
    {
        public string Sku, Nombre, Presentacion, FechaFin, Tipo, Politicas, Regla;
        public long CompraX, GratisY, MaxPiezas;
        public double Porcentaje;
        public decimal Monto, Precio;
    }

    class Datos
    {
        public List<Cuenta> Cuentas = new List<Cuenta>();
        public List<TarjetaDato> Tarjetas = new List<TarjetaDato>();
        public List<PromocionDato> Promociones = new List<PromocionDato>();
    }

#pragma warning restore 0649

    class Venta
    {
        public string Tarjeta, Farmacia;
        public DateTime Fecha;
        public PedidoArticulos Articulo;
    }

    class Vale
    {
        public string Id, Folio, Cliente, Promocion;
        public bool Canjeado;
    }

    class Servidor
    {
        const string SesionInvalida = "Sesión no válida.";

        private readonly Datos datos;
        private readonly Dictionary<string, Cuenta> sesiones = new Dictionary<string, Cuenta>();
        private readonly List<Venta> ventas = new List<Venta>();
        private readonly Dictionary<string, Vale> vales = new Dictionary<string, Vale>();
        private int folioAutorizacion = 0;
        private int idVale = 100000;

        public Servidor(string json)
        {
            datos = JsonConvert.DeserializeObject<Datos>(json);
        }

        #region Círculo de la Salud

        public object Circulo(string metodo, Parametros p)
        {
            switch (metodo)
            {
                case "TestConnect": return true;
                case "Login": return Login(p.Texto("usuario"), p.Texto("password"), p.Texto("codigoCadena"), p.Texto("codigoSucursal"));
                case "GetInfoCard": return GetInfoCard(p.Texto("sesion"), p.Texto("tarjeta"));
                case "GetInfoPatient": return GetInfoPatient(p.Texto("sesion"), p.Texto("tarjeta"));
                case "UpdatePatient": return UpdatePatient(p.Texto("sesion"), p.Objeto<RequestUpdatePatient>("paciente"));
                case "GetBonusProductList": return GetBonusProductList(p.Texto("sesion"), p.Texto("tarjeta"), p.Objeto<BonusProductList[]>("productos"));
                case "GetInfoPromocionProduct": return GetInfoPromocionProduct(p.Texto("sesion"), p.Texto("sku"));
                case "GetPromocionesEspeciales": return GetPromocionesEspeciales(p.Objeto<GetPromocionesRequest>("request"));
                case "GetStatementPatientProducts": return GetStatementPatientProducts(p.Texto("sesion"), p.Texto("tarjeta"));
                case "Create_Sales_Folio_Receta": return CreateSales(p.Texto("sesion"), p.Objeto<Pedido>("pedido"), p.Objeto<PedidoArticulos[]>("articulos"), p.Texto("folio"));
            }
            throw new InvalidOperationException("Método desconocido: " + metodo);
        }

        /// <summary>
        /// The chain and branch codes are compared as numbers, because the till left-pads them
        /// with zeros to 10 characters.
        /// </summary>
        private static bool MismoCodigo(string a, string b)
        {
            decimal x, y;
            return a != null && b != null
                && decimal.TryParse(a.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out x)
                && decimal.TryParse(b.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out y)
                && x == y;
        }

        private Cuenta BuscarCuenta(string usuario, string password, string codigoCadena)
        {
            return datos.Cuentas.FirstOrDefault(c => c.Usuario == usuario && c.Password == password && MismoCodigo(c.CodigoCadena, codigoCadena));
        }

        private Cuenta Sesion(string sesion)
        {
            Cuenta c;
            return sesion != null && sesiones.TryGetValue(sesion.Trim(), out c) ? c : null;
        }

        private TarjetaDato BuscarTarjeta(string numero)
        {
            return numero == null ? null : datos.Tarjetas.FirstOrDefault(t => t.Numero == numero.Trim());
        }

        private PromocionDato BuscarPromocion(string sku)
        {
            return sku == null ? null : datos.Promociones.FirstOrDefault(x => x.Sku == sku.Trim());
        }

        /// <summary>Returns the error text for a card that is unknown or has no holder, or null.</summary>
        private string ErrorTarjeta(TarjetaDato t)
        {
            if (t == null) return "Tarjeta no registrada.";
            if (t.Titular == null) return "Tarjeta sin titular registrado.";
            return null;
        }

        private ResponseLogin Login(string usuario, string password, string codigoCadena, string codigoSucursal)
        {
            ResponseLogin r = new ResponseLogin();
            Cuenta c = BuscarCuenta(usuario, password, codigoCadena);
            if (c == null || !MismoCodigo(c.CodigoSucursal, codigoSucursal))
            {
                r.HuboError = true;
                r.MensajeError = "Usuario, contraseña, cadena o sucursal incorrectos.";
                return r;
            }
            r.Sesion = Guid.NewGuid().ToString();
            sesiones[r.Sesion] = c;
            return r;
        }

        private Tarjeta GetInfoCard(string sesion, string tarjeta)
        {
            Tarjeta r = new Tarjeta();
            TarjetaDato t = BuscarTarjeta(tarjeta);
            r.MensajeError = Sesion(sesion) == null ? SesionInvalida : ErrorTarjeta(t);
            r.HuboError = r.MensajeError != null;
            if (!r.HuboError)
            {
                r.id_usuario = t.IdUsuario;
                r.cliente = Paciente(t);
            }
            return r;
        }

        private InfoPaciente GetInfoPatient(string sesion, string tarjeta)
        {
            TarjetaDato t = BuscarTarjeta(tarjeta);
            string error = Sesion(sesion) == null ? SesionInvalida : ErrorTarjeta(t);
            if (error != null)
            {
                return new InfoPaciente { HuboError = true, MensajeError = error };
            }
            return Paciente(t);
        }

        private static InfoPaciente Paciente(TarjetaDato t)
        {
            InfoPaciente h = t.Titular;
            return new InfoPaciente
            {
                Membresia = t.Numero, Nombre = h.Nombre, ApellidoPaterno = h.ApellidoPaterno, ApellidoMaterno = h.ApellidoMaterno,
                Telefono = h.Telefono, CodigoPostal = h.CodigoPostal, Sexo = h.Sexo, FechaNacimiento = h.FechaNacimiento, Email = h.Email
            };
        }

        private ResponseUpdatePatient UpdatePatient(string sesion, RequestUpdatePatient paciente)
        {
            ResponseUpdatePatient r = new ResponseUpdatePatient();
            TarjetaDato t = paciente == null ? null : BuscarTarjeta(paciente.Membresia);
            r.MensajeError = Sesion(sesion) == null ? SesionInvalida : t == null ? "Tarjeta no registrada." : null;
            r.HuboError = r.MensajeError != null;
            if (!r.HuboError)
            {
                t.Titular = new InfoPaciente
                {
                    Nombre = paciente.Nombre, ApellidoPaterno = paciente.ApellidoPaterno, ApellidoMaterno = paciente.ApellidoMaterno,
                    Telefono = paciente.Telefono, CodigoPostal = paciente.CodigoPostal, Sexo = paciente.Sexo,
                    FechaNacimiento = paciente.FechaNacimiento, Email = paciente.Email
                };
                r.Actualizado = true;
            }
            return r;
        }

        /// <summary>
        /// One answer per item. Buy X get Y: every full X pieces earn Y gifts, and PiezasPendientes
        /// is what is missing to complete the next group of X (0 when the pieces are an exact
        /// multiple).
        /// </summary>
        private ResponseBonusList[] GetBonusProductList(string sesion, string tarjeta, BonusProductList[] productos)
        {
            List<ResponseBonusList> lista = new List<ResponseBonusList>();
            string error = Sesion(sesion) == null ? SesionInvalida : ErrorTarjeta(BuscarTarjeta(tarjeta));
            if (productos == null || productos.Length == 0)
            {
                productos = new BonusProductList[] { new BonusProductList() };
                error = error ?? "Producto sin promoción: no se recibieron productos.";
            }
            foreach (BonusProductList item in productos)
            {
                ResponseBonusList r = new ResponseBonusList();
                r.Sku = item.Sku;
                PromocionDato pr = BuscarPromocion(item.Sku);
                if (error != null) r.MensajeError = error;
                else if (pr == null) r.MensajeError = "Producto sin promoción: " + item.Sku;
                else if (pr.MaxPiezas > 0 && item.Piezas > pr.MaxPiezas) r.MensajeError = "La cantidad de piezas excede el limite de la promoción (" + pr.MaxPiezas + ").";
                else if (item.Piezas <= 0) r.MensajeError = "Cantidad de piezas no válida.";
                else if (pr.Regla == "compra" && pr.CompraX > 0)
                {
                    r.TipoPrecioDescuento = 1;
                    r.PiezasPorComprar = pr.CompraX;
                    r.PiezasGratis = (item.Piezas / pr.CompraX) * pr.GratisY;
                    r.PiezasPendientes = item.Piezas % pr.CompraX > 0 ? pr.CompraX - item.Piezas % pr.CompraX : 0;
                }
                else if (pr.Regla == "porcentaje") { r.TipoPrecioDescuento = 2; r.PorcentajeDescuento = pr.Porcentaje; }
                else if (pr.Regla == "monto") { r.TipoPrecioDescuento = 3; r.MontoDescuento = pr.Monto; }
                else if (pr.Regla == "precio") { r.TipoPrecioDescuento = 4; r.PrecioFijo = pr.Precio; }
                else r.MensajeError = "Producto sin promoción: regla desconocida.";
                r.HuboError = r.MensajeError != null;
                lista.Add(r);
            }
            return lista.ToArray();
        }

        private GetPromocionCurrentResponse GetInfoPromocionProduct(string sesion, string sku)
        {
            GetPromocionCurrentResponse r = new GetPromocionCurrentResponse();
            if (Sesion(sesion) == null)
            {
                r.HuboError = true;
                r.ErrorMessage = SesionInvalida;
                return r;
            }
            PromocionDato pr = BuscarPromocion(sku);
            if (pr != null)
            {
                r.Promocion = new PromocionActual { Sku = pr.Sku, Presentacion = pr.Presentacion, NombrePromocion = pr.Nombre, Tipo_promocion = pr.Tipo, Vigencia = pr.FechaFin };
            }
            return r;
        }

        private GetPromocionesResponse GetPromocionesEspeciales(GetPromocionesRequest request)
        {
            GetPromocionesResponse r = new GetPromocionesResponse();
            if (request == null || BuscarCuenta(request.Usuario, request.Password, request.CodigoCadena) == null)
            {
                r.HuboError = true;
                r.ErrorMessage = "Usuario, contraseña o cadena incorrectos.";
                return r;
            }
            r.Promociones = datos.Promociones.Select(pr => new Promocion
            {
                Sku = pr.Sku, Presentacion = pr.Presentacion, NombrePromocion = pr.Nombre,
                FechaFin = pr.FechaFin, TipoPromocion = pr.Tipo, Politicas = pr.Politicas
            }).ToArray();
            return r;
        }

        private ResponseSales CreateSales(string sesion, Pedido pedido, PedidoArticulos[] articulos, string folio)
        {
            ResponseSales r = new ResponseSales();
            Cuenta c = Sesion(sesion);
            TarjetaDato t = pedido == null ? null : BuscarTarjeta(pedido.NoTarjeta);
            r.MensajeError = c == null ? SesionInvalida : ErrorTarjeta(t);
            if (r.MensajeError == null && (articulos == null || articulos.Length == 0)) r.MensajeError = "La venta no trae artículos.";
            r.HuboError = r.MensajeError != null;
            if (r.HuboError) return r;

            folioAutorizacion++;
            r.Pedido = "AUT" + folioAutorizacion.ToString("000000");
            foreach (PedidoArticulos a in articulos)
            {
                ventas.Add(new Venta { Tarjeta = t.Numero, Farmacia = c.Farmacia, Fecha = DateTime.Now, Articulo = a });
            }
            return r;
        }

        /// <summary>
        /// ObsequiosPendientes are the gifts earned by the paid pieces of a buy-X-get-Y promotion
        /// that were not handed out in that sale.
        /// </summary>
        private ResponseStatementPatientProducts GetStatementPatientProducts(string sesion, string tarjeta)
        {
            ResponseStatementPatientProducts r = new ResponseStatementPatientProducts();
            TarjetaDato t = BuscarTarjeta(tarjeta);
            r.Mensaje = Sesion(sesion) == null ? SesionInvalida : t == null ? "Tarjeta no registrada." : "";
            r.IsError = r.Mensaje.Length > 0;
            if (r.IsError) return r;

            CultureInfo ci = CultureInfo.InvariantCulture;
            List<DetalleCompras> detalles = new List<DetalleCompras>();
            foreach (Venta v in ventas.Where(x => x.Tarjeta == t.Numero))
            {
                PromocionDato pr = BuscarPromocion(v.Articulo.Sku);
                long pendientes = 0;
                if (pr != null && pr.Regla == "compra" && pr.CompraX > 0)
                {
                    pendientes = Math.Max(0, (v.Articulo.PiezasPagadas / pr.CompraX) * pr.GratisY - v.Articulo.PiezasGratis);
                }
                detalles.Add(new DetalleCompras
                {
                    Fecha = v.Fecha.ToString("MM-dd-yyyy", ci), Farmacia = v.Farmacia, Codigo = v.Articulo.Sku,
                    Presentacion = pr != null ? pr.Presentacion : "",
                    PiezasCompradas = v.Articulo.PiezasPagadas.ToString(ci), ObsequiosEntregados = v.Articulo.PiezasGratis.ToString(ci),
                    ObsequiosPendientes = pendientes.ToString(ci),
                    DescuentosMonto = v.Articulo.MontoDescuento.ToString(ci), DescuentosPorcentaje = v.Articulo.PorcentajeDescuento.ToString(ci),
                    Programa = pr != null ? pr.Nombre : "Círculo de la Salud"
                });
            }
            r.Detalles = detalles.ToArray();
            r.HayDetalles = r.Detalles.Length > 0;
            return r;
        }

        #endregion

        #region Vales

        public object Vales(string metodo, Parametros p)
        {
            if (metodo != "AgregarVale" && metodo != "ValidarVale" && metodo != "CanjearVale")
            {
                throw new InvalidOperationException("Método desconocido: " + metodo);
            }
            JObject json;
            try
            {
                json = JObject.Parse(p.Texto("json") ?? "");
            }
            catch (Exception)
            {
                return Respuesta(9, "El JSON recibido no es válido.");
            }
            if (metodo == "AgregarVale") return AgregarVale(json);
            return ValidarVale(json, metodo == "CanjearVale");
        }

        private static string Respuesta(int codigo, string mensaje)
        {
            return new JObject { { "Codigo", codigo }, { "Mensaje", mensaje } }.ToString(Formatting.None);
        }

        private static string Valor(JObject json, string nombre)
        {
            JToken v = json[nombre];
            return v == null || v.Type == JTokenType.Null ? "" : v.ToString();
        }

        private string AgregarVale(JObject json)
        {
            if (Valor(json, "Cliente").Trim().Length == 0) return Respuesta(1, "Falta el cliente del vale.");
            idVale++;
            Vale v = new Vale
            {
                Id = idVale.ToString(CultureInfo.InvariantCulture), Folio = Valor(json, "Folio"),
                Cliente = Valor(json, "Cliente").Trim(), Promocion = Valor(json, "Promocion")
            };
            vales[v.Id] = v;
            return new JObject { { "Codigo", 0 }, { "Id", v.Id } }.ToString(Formatting.None);
        }

        /// <summary>
        /// Validation and redemption check the same things; redemption also marks the voucher.
        /// </summary>
        private string ValidarVale(JObject json, bool canjear)
        {
            Vale v;
            if (!vales.TryGetValue(Valor(json, "Id").Trim(), out v)) return Respuesta(1, "El vale no existe.");
            if (v.Cliente != Valor(json, "Cliente").Trim()) return Respuesta(2, "El vale no pertenece a la tarjeta.");
            if (v.Canjeado) return Respuesta(3, "El vale ya fue canjeado.");
            if (canjear)
            {
                v.Canjeado = true;
                return Respuesta(0, "Vale canjeado.");
            }
            return new JObject { { "Codigo", 0 }, { "Folio", v.Folio }, { "Promocion", v.Promocion }, { "Mensaje", "Vale válido." } }.ToString(Formatting.None);
        }

        #endregion
    }
}
