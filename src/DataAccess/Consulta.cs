using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace DataAccess
{
    /// <summary>
    /// Piezas comunes de los DALC: abre la conexion que no este abierta, arma el WHERE y la pagina
    /// con los valores como parametros, y devuelve el error como texto ("" si todo salio bien).
    /// </summary>
    internal static class Consulta
    {
        /// <summary>
        /// Nombre de tabla o columna escrito como identificador SQL entre comillas.
        /// </summary>
        public static string Id(string nombre)
        {
            return "\"" + nombre.Replace("\"", "\"\"") + "\"";
        }

        public static NpgsqlCommand Comando(NpgsqlConnection conexion, NpgsqlTransaction transaccion)
        {
            if (conexion.State != ConnectionState.Open)
                conexion.Open();
            return new NpgsqlCommand { Connection = conexion, Transaction = transaccion };
        }

        /// <summary>
        /// Agrega el valor como parametro del comando y devuelve su nombre para el SQL.
        /// </summary>
        public static string Parametro(NpgsqlCommand cmd, object valor)
        {
            string nombre = "@p" + cmd.Parameters.Count;
            cmd.Parameters.AddWithValue(nombre, valor ?? DBNull.Value);
            return nombre;
        }

        /// <summary>
        /// Los criterios del filtro y los adicionales, unidos con AND; sin criterios no hay WHERE.
        /// </summary>
        public static string Donde(NpgsqlCommand cmd, Filtro filtro, params Criterio[] adicionales)
        {
            List<Criterio> criterios = new List<Criterio>(adicionales);
            if (filtro != null)
                criterios.InsertRange(0, filtro.criterios);
            List<string> partes = new List<string>();
            foreach (Criterio criterio in criterios)
                partes.Add(Id(criterio.campo) + " = " + Parametro(cmd, criterio.valor));
            return partes.Count == 0 ? "" : " WHERE " + string.Join(" AND ", partes);
        }

        /// <summary>
        /// Pagina desde 1 en orden de la llave; con registros 0 no pagina.
        /// </summary>
        public static string Pagina(NpgsqlCommand cmd, string orden, int pagina, int registros)
        {
            if (registros <= 0)
                return "";
            return (orden == null ? "" : " ORDER BY " + orden) + " LIMIT " + Parametro(cmd, registros)
                + " OFFSET " + Parametro(cmd, (pagina - 1) * registros);
        }

        public static DataTable Llenar(NpgsqlCommand cmd)
        {
            DataTable dt = new DataTable();
            new NpgsqlDataAdapter(cmd).Fill(dt);
            return dt;
        }

        /// <summary>
        /// Las columnas pedidas de las filas de la tabla que cumplen el filtro, paginadas.
        /// </summary>
        public static DataTable Lista(string tabla, string campos, Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, NpgsqlTransaction transaccion, params Criterio[] adicionales)
        {
            NpgsqlCommand cmd = Comando(conexion, transaccion);
            cmd.CommandText = "SELECT " + campos + " FROM " + Id(tabla) + Donde(cmd, filtro, adicionales)
                + Pagina(cmd, Id("Id_" + tabla), pagina, registros);
            return Llenar(cmd);
        }

        /// <summary>
        /// Valor de una funcion de agregado sobre la columna ("MAX({0})"), null si no hay filas.
        /// </summary>
        public static object Agregado(string funcion, string tabla, string campo, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion)
        {
            NpgsqlCommand cmd = Comando(conexion, transaccion);
            cmd.CommandText = "SELECT " + string.Format(funcion, Id(campo)) + " FROM " + Id(tabla) + Donde(cmd, filtro);
            object valor = cmd.ExecuteScalar();
            return valor == DBNull.Value ? null : valor;
        }

        /// <summary>
        /// MAX de la columna, 0 en una tabla vacia. Sirve al consecutivo y a GetMaxCampo.
        /// </summary>
        public static long Maximo(string tabla, string campo, NpgsqlConnection conexion, NpgsqlTransaction transaccion)
        {
            return Convert.ToInt64(Agregado("MAX({0})", tabla, campo, null, conexion, transaccion) ?? 0L);
        }

        /// <summary>
        /// Ejecuta la accion: con exito deja error en "", con una excepcion su mensaje y devuelve fallo.
        /// </summary>
        public static R Intentar<R>(Func<R> accion, R fallo, out string error)
        {
            try
            {
                R resultado = accion();
                error = string.Empty;
                return resultado;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return fallo;
            }
        }
    }
}
