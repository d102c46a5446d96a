/*
 * Generic list and aggregate queries over any table the caller names, all run through
 * Consulta.Intentar, so a failure returns null, -1 or "" with the exception's message in error.
 * The company and combo variants add equality criteria after the filter's own. Combo lists keep
 * only the rows with Estado = 1 and are re-sorted by Orden. The look-up helpers ask the server to
 * format a literal or a column name.
 */
using System;
using System.Data;
using Npgsql;

namespace DataAccess
{
    /// <summary>
    /// Lists and look-ups over the table the caller names. Table and column names are quoted
    /// identifiers; campos, sql and TipoDato are the caller's SQL text and are used as given.
    /// </summary>
    public class ListaDALC
    {
        public static DataTable getListDS(string Tabla, Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, out string error)
        {
            return getListDS(Tabla, "*", filtro, pagina, registros, conexion, out error);
        }

        public static DataTable getListDS(string Tabla, string campos, Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, out string error)
        {
            return Consulta.Intentar(() => Consulta.Lista(Tabla, campos, filtro, pagina, registros, conexion, null), null, out error);
        }

        public static DataTable getListEmpresaDS(string Tabla, string CodigoEmpresa, Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, out string error)
        {
            return getListEmpresaDS(Tabla, CodigoEmpresa, "*", filtro, pagina, registros, conexion, out error);
        }

        public static DataTable getListEmpresaDS(string Tabla, string CodigoEmpresa, string campos, Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, out string error)
        {
            // The CodigoEmpresa criterion joins the filter's criteria in the same AND, so a filter
            // that also names CodigoEmpresa with another value matches nothing.
            return Consulta.Intentar(() => Consulta.Lista(Tabla, campos, filtro, pagina, registros, conexion, null, criterio("CodigoEmpresa", CodigoEmpresa)), null, out error);
        }

        /// <summary>
        /// Every column of the rows that match the filter.
        /// </summary>
        public static DataTable getListDSC(string Tabla, Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, out string error)
        {
            return getListDS(Tabla, "*", filtro, pagina, registros, conexion, out error);
        }

        public static DataTable getListCDS(string Tabla, Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, out string error)
        {
            // The table must have an Estado column. Paging by key happens before combo sorts, so
            // Orden orders the rows only within the page fetched.
            return Consulta.Intentar(() => combo(Consulta.Lista(Tabla, "*", filtro, pagina, registros, conexion, null, criterio("Estado", 1))), null, out error);
        }

        public static DataTable getListCDSEmpresa(string Tabla, string CodigoEmpresa, Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, out string error)
        {
            return Consulta.Intentar(() => combo(Consulta.Lista(Tabla, "*", filtro, pagina, registros, conexion, null, criterio("CodigoEmpresa", CodigoEmpresa), criterio("Estado", 1))), null, out error);
        }

        /// <summary>
        /// Rows of the table that meet the caller's sql condition.
        /// </summary>
        public static DataTable getListSTablaCriterio(string Tabla, NpgsqlConnection conexion, string sql, out string error)
        {
            return Consulta.Intentar(() =>
            {
                NpgsqlCommand cmd = Consulta.Comando(conexion, null);
                // sql is placed after WHERE as given. An empty sql leaves WHERE with no condition,
                // the query fails, and null comes back.
                cmd.CommandText = "SELECT * FROM " + Consulta.Id(Tabla) + " WHERE " + sql;
                return Consulta.Llenar(cmd);
            }, null, out error);
        }

        /// <summary>
        /// The caller's query, paged when registros is above 0.
        /// </summary>
        public static DataTable getListDSCustom(string sql, int pagina, int registros, NpgsqlConnection conexion, out string error)
        {
            return Consulta.Intentar(() =>
            {
                NpgsqlCommand cmd = Consulta.Comando(conexion, null);
                // Paging wraps the query as a subquery with LIMIT and OFFSET but no ORDER BY,
                // since orden is null; page 2 of 10 rows is OFFSET 10. With registros 0 the
                // caller's sql runs as given.
                cmd.CommandText = registros > 0 ? "SELECT * FROM (" + sql + ") AS consulta" + Consulta.Pagina(cmd, null, pagina, registros) : sql;
                return Consulta.Llenar(cmd);
            }, null, out error);
        }

        public static long GetMaxCampo(string Tabla, string Campo, NpgsqlConnection conexion, out string error)
        {
            // Returns 0 when the table is empty or the column is all NULL, and -1 when the query
            // fails, so only error separates a failure from a stored -1.
            return Consulta.Intentar(() => Consulta.Maximo(Tabla, Campo, conexion, null), -1L, out error);
        }

        public static string GetMaxCampoString(string Tabla, string Campo, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // The ::text cast lets any column type come back. When MAX is NULL, Agregado returns
            // null and Convert.ToString gives "".
            return Consulta.Intentar(() => Convert.ToString(Consulta.Agregado("MAX({0})::text", Tabla, Campo, filtro, conexion, null)), "", out error);
        }

        public static long GetMinCampo(string Tabla, string Campo, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // An empty match gives 0, as in Maximo; a failure gives -1.
            return Consulta.Intentar(() => Convert.ToInt64(Consulta.Agregado("MIN({0})", Tabla, Campo, filtro, conexion, null) ?? 0L), -1L, out error);
        }

        /// <summary>
        /// The server casts Dato to the type and returns it as a SQL literal of that type.
        /// </summary>
        public static string GetCasteoSQL(string Dato, string TipoDato, NpgsqlConnection conexion, out string error)
        {
            return Consulta.Intentar(() =>
            {
                NpgsqlCommand cmd = Consulta.Comando(conexion, null);
                // Dato travels as a parameter, and TipoDato is placed into the SQL as given. For
                // Dato "12" and TipoDato "integer", the server returns '12' and the result is
                // '12'::integer; a null Dato gives NULL::integer.
                cmd.CommandText = "SELECT quote_nullable(CAST(" + Consulta.Parametro(cmd, Dato) + "::text AS " + TipoDato + "))";
                return cmd.ExecuteScalar() + "::" + TipoDato;
            }, "", out error);
        }

        /// <summary>
        /// The column as it must be written in SQL (the server's quote_ident).
        /// </summary>
        public static string GetPalabraReservadaFormato(string Tabla, string Campo, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return Consulta.Intentar(() =>
            {
                NpgsqlCommand cmd = Consulta.Comando(conexion, null);
                cmd.CommandText = "SELECT quote_ident(column_name) FROM information_schema.columns WHERE table_schema = current_schema() AND table_name = "
                    + Consulta.Parametro(cmd, Tabla) + " AND column_name = " + Consulta.Parametro(cmd, Campo);
                object formato = cmd.ExecuteScalar();
                // ExecuteScalar returns null when no row matches, so an unknown table or column
                // becomes an ArgumentException whose message ends up in error, with "" returned.
                if (formato == null)
                    throw new ArgumentException("La tabla " + Tabla + " no tiene la columna " + Campo);
                return (string)formato;
            }, "", out error);
        }

        private static Criterio criterio(string campo, object valor)
        {
            return new Criterio { campo = campo, operador = Criterio.EOperadorBinario.igual, valor = valor };
        }

        /// <summary>
        /// Sorts the combo list by Orden when the table has that column.
        /// </summary>
        private static DataTable combo(DataTable lista)
        {
            // Tables without Orden come back in the key order they were fetched in. Otherwise
            // ToTable copies the rows into a new table in Orden order.
            if (!lista.Columns.Contains("Orden"))
                return lista;
            DataView dv = lista.DefaultView;
            dv.Sort = "Orden";
            return dv.ToTable();
        }
    }
}
