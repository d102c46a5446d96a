using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace DataAccess
{
    /// <summary>
    /// What every DALC shares: it opens a connection that is not open, builds the WHERE and the page
    /// with the values as parameters, and hands the error back as text ("" on success).
    /// </summary>
    internal static class Consulta
    {
        /// <summary>
        /// A table or column name written as a quoted SQL identifier.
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
        /// Adds the value as a parameter of the command and returns its name for the SQL.
        /// </summary>
        public static string Parametro(NpgsqlCommand cmd, object valor)
        {
            string nombre = "@p" + cmd.Parameters.Count;
            cmd.Parameters.AddWithValue(nombre, valor ?? DBNull.Value);
            return nombre;
        }

        /// <summary>
        /// The filter's criteria and the extra ones, joined with AND; no criteria, no WHERE.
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
        /// Page from 1, sorted by orden where one is given (the key for table lists); registros 0: no paging.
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
        /// The given columns of the table's rows that match the filter, paged.
        /// </summary>
        public static DataTable Lista(string tabla, string campos, Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, NpgsqlTransaction transaccion, params Criterio[] adicionales)
        {
            NpgsqlCommand cmd = Comando(conexion, transaccion);
            cmd.CommandText = "SELECT " + campos + " FROM " + Id(tabla) + Donde(cmd, filtro, adicionales)
                + Pagina(cmd, Id("Id_" + tabla), pagina, registros);
            return Llenar(cmd);
        }

        /// <summary>
        /// The value of an aggregate over the column ("MAX({0})"), null when there are no rows.
        /// </summary>
        public static object Agregado(string funcion, string tabla, string campo, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion)
        {
            NpgsqlCommand cmd = Comando(conexion, transaccion);
            cmd.CommandText = "SELECT " + string.Format(funcion, Id(campo)) + " FROM " + Id(tabla) + Donde(cmd, filtro);
            object valor = cmd.ExecuteScalar();
            return valor == DBNull.Value ? null : valor;
        }

        /// <summary>
        /// MAX of the column, 0 on an empty table. Serves ConsecutivoBl and GetMaxCampo.
        /// </summary>
        public static long Maximo(string tabla, string campo, NpgsqlConnection conexion, NpgsqlTransaction transaccion)
        {
            return Convert.ToInt64(Agregado("MAX({0})", tabla, campo, null, conexion, transaccion) ?? 0L);
        }

        /// <summary>
        /// Runs the action: on success error is ""; on an exception it holds its message and fallo is returned.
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
