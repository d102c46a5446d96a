/*
 * Generic data access that maps an Entidad subclass onto a PostgreSQL table of the same name by
 * reflection. Each method builds its SQL through Consulta, which opens the connection when needed,
 * quotes the names and passes every value as a parameter. The work runs inside Consulta.Intentar,
 * so a failure comes back as null or -1 with the message in error. createS takes a missing key
 * from ConsecutivoBl before inserting, getListS turns rows into entities through entidad, and both
 * update paths end in actualizar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Npgsql;

namespace DataAccess
{
    /// <summary>
    /// An entity's static calls over its table: the table has the entity's name and the key is
    /// "Id_" + that name. Each column of the entity is a property of the same name.
    /// </summary>
    public class DALC<T> where T : Entidad, new()
    {
        /// <summary>
        /// Set once per closed generic type: DALC&lt;Factura&gt; and every class derived from it
        /// use table "Factura" and key "Id_Factura".
        /// </summary>
        protected static readonly string tabla = typeof(T).Name;
        protected static readonly string llave = "Id_" + tabla;

        public static List<T> getListS(Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return Consulta.Intentar(() =>
            {
                List<T> lista = new List<T>();
                // With registros 0, Consulta.Pagina adds neither LIMIT nor ORDER BY, so the full
                // list comes in the server's order; paged calls are sorted by the key.
                foreach (DataRow fila in Consulta.Lista(tabla, "*", filtro, pagina, registros, conexion, transaccion).Rows)
                    lista.Add(entidad(fila));
                return lista;
            }, null, out error);
        }

        public static DataTable getListDS(Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return Consulta.Intentar(() => Consulta.Lista(tabla, "*", filtro, pagina, registros, conexion, transaccion), null, out error);
        }

        /// <summary>
        /// The first row by key that matches the filter; null when none does.
        /// </summary>
        public static T getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Page 1 of size 1, sorted by key, gives the lowest matching key: with keys 9, 5 and 7
            // it returns 5. On failure getListS returns null, so null here means either no match
            // or an error, and error tells them apart.
            List<T> lista = getListS(filtro, 1, 1, conexion, transaccion, out error);
            return lista != null && lista.Count > 0 ? lista[0] : null;
        }

        public static long createS(T x, NpgsqlConnection conexion, out string error)
        {
            return createS(x, conexion, null, out error);
        }

        /// <summary>
        /// With id 0 it takes the next id from ConsecutivoBl and sets it on x. Returns the id inserted.
        /// </summary>
        public static long createS(T x, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return Consulta.Intentar(() =>
            {
                PropertyInfo id = typeof(T).GetProperty(llave);
                // The unboxing cast needs the key property to be long, as it is in every entity
                // shown. A non-zero id is inserted as given. With rows 9, 5 and 7 and an id of 0,
                // x gets 9 + 1 = 10.
                if ((long)id.GetValue(x) == 0)
                    id.SetValue(x, new WebFront.ConsecutivoBl().SiguienteConsecutivo(tabla, conexion, transaccion));
                NpgsqlCommand cmd = Consulta.Comando(conexion, transaccion);
                List<string> columnas = new List<string>(), valores = new List<string>();
                // Every column listed in Elemento is written, so each name must match both a
                // property and a table column; null values go as DBNull.
                foreach (string campo in x.getCampos())
                {
                    columnas.Add(Consulta.Id(campo));
                    valores.Add(Consulta.Parametro(cmd, typeof(T).GetProperty(campo).GetValue(x)));
                }
                cmd.CommandText = "INSERT INTO " + Consulta.Id(tabla) + " (" + string.Join(", ", columnas)
                    + ") VALUES (" + string.Join(", ", valores) + ")";
                cmd.ExecuteNonQuery();
                return (long)id.GetValue(x);
            }, -1L, out error);
        }

        public static long updateS(T x, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return updateS(x, filtro, conexion, null, out error);
        }

        /// <summary>
        /// Writes every column but the key to the rows that match the filter.
        /// </summary>
        public static long updateS(T x, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            List<string> campos = x.getCampos();
            // Removing the key keeps SET from rewriting it. The filter alone chooses the rows, and
            // a null or empty filter updates every row.
            campos.Remove(llave);
            return actualizar(x, campos, filtro, conexion, transaccion, out error);
        }

        public static long deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return deleteS(filtro, conexion, null, out error);
        }

        public static long deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return Consulta.Intentar(() =>
            {
                NpgsqlCommand cmd = Consulta.Comando(conexion, transaccion);
                // A null or empty filter yields no WHERE, so every row of the table is deleted;
                // the result is the row count, or -1 on failure.
                cmd.CommandText = "DELETE FROM " + Consulta.Id(tabla) + Consulta.Donde(cmd, filtro);
                return (long)cmd.ExecuteNonQuery();
            }, -1L, out error);
        }

        /// <summary>
        /// Writes the given columns of x to the rows that match the filter; returns how many.
        /// </summary>
        protected static long actualizar(T x, List<string> campos, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return Consulta.Intentar(() =>
            {
                NpgsqlCommand cmd = Consulta.Comando(conexion, transaccion);
                List<string> asignaciones = new List<string>();
                foreach (string campo in campos)
                    asignaciones.Add(Consulta.Id(campo) + " = " + Consulta.Parametro(cmd, typeof(T).GetProperty(campo).GetValue(x)));
                cmd.CommandText = "UPDATE " + Consulta.Id(tabla) + " SET " + string.Join(", ", asignaciones)
                    + Consulta.Donde(cmd, filtro);
                return (long)cmd.ExecuteNonQuery();
            }, -1L, out error);
        }

        private static T entidad(DataRow fila)
        {
            T x = new T();
            foreach (string campo in x.getCampos())
            {
                PropertyInfo propiedad = typeof(T).GetProperty(campo);
                // Columns missing from the result or holding NULL leave the property at its
                // default. Convert.ChangeType fits the server's type to the property's, for
                // example an int column into a long property.
                if (fila.Table.Columns.Contains(campo) && fila[campo] != DBNull.Value)
                    propiedad.SetValue(x, Convert.ChangeType(fila[campo], propiedad.PropertyType));
            }
            return x;
        }
    }
}
