/*
 * Reads lines from standard input. Each line names a public Alralix method, followed by
 * '|'-separated arguments. The method is invoked by reflection on one shared Alralix, and the
 * program prints the return value, the out parameters and a fixed list of Alralix fields. Because
 * the instance lives across lines, fields set by one call show up in later output.
 */
using System;
using System.Linq;
using System.Reflection;
using PS_Alralix;

namespace Caja
{
    /// <summary>
    /// Does the till's part: keeps one Alralix and, for each line read from standard input
    /// (the method's name, then its arguments separated by '|'), calls the method and prints
    /// what it gave back.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Each name must be a public field of Alralix, since GetField only finds public fields.
        /// </summary>
        static readonly string[] campos = { "mensaje", "Nombre", "numeroTarjeta", "pedido", "xmlPromoVenta", "xmlCanje", "idVale" };

        [STAThread]
        static void Main()
        {
            Alralix alralix = new Alralix();
            string linea;
            while ((linea = Console.ReadLine()) != null)
            {
                if (linea.Trim().Length == 0 || linea.StartsWith("#"))
                {
                    continue;
                }
                string[] partes = linea.Split('|');
                MethodInfo metodo = typeof(Alralix).GetMethod(partes[0].Trim());
                if (metodo == null)
                {
                    Console.WriteLine(partes[0] + ": no existe ese método.");
                    continue;
                }
                ParameterInfo[] parametros = metodo.GetParameters();
                object[] argumentos = new object[parametros.Length];
                int k = 1;
                foreach (ParameterInfo p in parametros)
                {
                    if (!p.IsOut)
                    {
                        // Text arguments fill the non-out parameters in declaration order, and
                        // missing ones become "". For example, "Metodo|a" for two string
                        // parameters passes ("a", ""). Out slots stay null for Invoke to fill.
                        argumentos[p.Position] = Convert.ChangeType(k < partes.Length ? partes[k] : "", p.ParameterType);
                        k++;
                    }
                }
                Console.WriteLine("> " + metodo.Name);
                try
                {
                    object resultado = metodo.Invoke(alralix, argumentos);
                    if (metodo.ReturnType != typeof(void))
                    {
                        Console.WriteLine("  resultado: " + resultado);
                    }
                }
                catch (TargetInvocationException ex)
                {
                    // Invoke wraps exceptions thrown inside the method, so the inner message is
                    // the method's own.
                    Console.WriteLine("  excepción: " + ex.InnerException.Message);
                }
                foreach (ParameterInfo p in parametros.Where(p => p.IsOut))
                {
                    // Invoke writes out values back into argumentos, which is why they are read
                    // from the array.
                    Console.WriteLine("  " + p.Name + ": " + argumentos[p.Position]);
                }
                foreach (string campo in campos)
                {
                    Console.WriteLine("  " + campo + ": " + typeof(Alralix).GetField(campo).GetValue(alralix));
                }
            }
        }
    }
}
