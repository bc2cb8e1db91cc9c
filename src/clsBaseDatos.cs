using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace PS_Alralix
{
    /// <summary>
    /// The till's database access. cxnBD is static, so every caller sets it before it creates an
    /// instance; mensaje keeps the last error text.
    /// </summary>
    public class clsBaseDatos
    {
        public static string cxnBD = "";
        public string mensaje = "";

        /// <summary>
        /// First column of the first row as text; "" when there is no row or the value is NULL.
        /// </summary>
        public string stringValor(string sql)
        {
            using (MySqlConnection cnx = new MySqlConnection(cxnBD))
            using (MySqlCommand cmd = new MySqlCommand(sql, cnx))
            {
                cnx.Open();
                object valor = cmd.ExecuteScalar();
                return valor == null || valor == DBNull.Value ? "" : valor.ToString();
            }
        }

        /// <summary>
        /// Runs a statement, its values given as parameters (@p0, @p1, ...) where the caller
        /// passes them. Returns false with mensaje set when the statement fails.
        /// </summary>
        public bool ejecuta(string sql, params object[] valores)
        {
            try
            {
                using (MySqlConnection cnx = new MySqlConnection(cxnBD))
                using (MySqlCommand cmd = new MySqlCommand(sql, cnx))
                {
                    for (int i = 0; i < valores.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                    }
                    cnx.Open();
                    cmd.ExecuteNonQuery();
                }
                mensaje = "";
                return true;
            }
            catch (Exception ex)
            {
                mensaje = ex.Message;
                return false;
            }
        }

        public DataTable datatableBD(string sql)
        {
            DataTable dt = new DataTable();
            using (MySqlDataAdapter da = new MySqlDataAdapter(sql, cxnBD))
            {
                da.Fill(dt);
            }
            return dt;
        }
    }
}
