/*
 * Read-only queries over database tables are exposed here as static calls that each hand their
 * arguments straight to ListaDALC and return its result unchanged. Tables come back as DataTable,
 * and single values come back as long or string. Every call takes an open NpgsqlConnection owned
 * by the caller, and the data layer reports failure text through the out error parameter. The
 * overloads differ in whether they add a company code, a field list, paging or caller-supplied
 * SQL.
 */
using System.Data;
using Npgsql;

namespace WebFront;

public class ListaBl
{
    /// <summary>
    /// This is an unpaged read of Tabla: both paging arguments go down as zero, while the paged
    /// overloads below default to page 1 with 50 rows.
    /// </summary>
    public static DataTable ObtenerLista(string Tabla, Filtro filtro, NpgsqlConnection conexion, out string error)
    {
        return ListaDALC.getListDS(Tabla, filtro, 0, 0, conexion, out error);
    }
    /// <summary>
    /// Page number and page size pass straight through, so a call that leaves them out asks the
    /// data layer for page 1 with 50 rows.
    /// </summary>
    public static DataTable ObtenerListaPagina(string Tabla, Filtro filtro, NpgsqlConnection conexion, out string error, int pagina = 1, int registrosPagina = 50)
    {
        return ListaDALC.getListDS(Tabla, filtro, pagina, registrosPagina, conexion, out error);
    }
    /// <summary>
    /// This is the same unpaged read, but the company code goes to a separate data-layer method,
    /// getListEmpresaDS, together with the table and filter.
    /// </summary>
    public static DataTable ObtenerListaEmpresa(string Tabla, string CodigoEmpresa, Filtro filtro, NpgsqlConnection conexion, out string error)
    {
        return ListaDALC.getListEmpresaDS(Tabla, CodigoEmpresa, filtro, 0, 0, conexion, out error);
    }
    public static DataTable ObtenerLista(string Tabla, bool ValidaEmpresa, Filtro filtro, NpgsqlConnection conexion, out string error)
    {
        return ListaDALC.getListDS(Tabla, filtro, 0, 0, conexion, out error);
    }

    /// <summary>
    /// This calls getListDSC rather than getListDS. This overload fixes paging at zero, and the
    /// next one takes pagina and Registros from the caller.
    /// </summary>
    public static DataTable ObtenerListaCompleta(string Tabla, Filtro filtro, NpgsqlConnection conexion, out string error)
    {
        return ListaDALC.getListDSC(Tabla, filtro, 0, 0, conexion, out error);
    }
    public static DataTable ObtenerListaCompleta(string Tabla, Filtro filtro, int pagina, int Registros, NpgsqlConnection conexion, out string error)
    {
        return ListaDALC.getListDSC(Tabla, filtro, pagina, Registros, conexion, out error);
    }
    public static DataTable ObtenerListaC(string Tabla, Filtro filtro, NpgsqlConnection conexion, out string error)
    {
        return ListaDALC.getListCDS(Tabla, filtro, 0, 0, conexion, out error);
    }
    public static DataTable ObtenerListaCEmpresa(string Tabla, string CodigoEmpresa, Filtro filtro, NpgsqlConnection conexion, out string error)
    {
        return ListaDALC.getListCDSEmpresa(Tabla, CodigoEmpresa, filtro, 0, 0, conexion, out error);
    }

    /// <summary>
    /// The overloads that take campos forward that field list to the data layer alongside the table
    /// and filter, with the same paging rules as above.
    /// </summary>
    public static DataTable ObtenerLista(string Tabla, string campos, Filtro filtro, NpgsqlConnection conexion, out string error)
    {
        return ListaDALC.getListDS(Tabla, campos, filtro, 0, 0, conexion, out error);
    }
    public static DataTable ObtenerListaPagina(string Tabla, string campos, Filtro filtro, NpgsqlConnection conexion, out string error, int pagina = 1, int registrosPagina = 50)
    {
        return ListaDALC.getListDS(Tabla, campos, filtro, pagina, registrosPagina, conexion, out error);
    }

    public static DataTable ObtenerListaEmpresa(string Tabla, string CodigoEmpresa, string campos, Filtro filtro, NpgsqlConnection conexion, out string error)
    {
        return ListaDALC.getListEmpresaDS(Tabla, CodigoEmpresa, campos, filtro, 0, 0, conexion, out error);
    }    
    /// <summary>
    /// Only Tabla, the connection and the sql text reach the data layer here.
    /// </summary>
    public static DataTable ObtenerListaCriterio(string Tabla, Filtro filtro, NpgsqlConnection conexion, string sql, out string error)
    {
        return ListaDALC.getListSTablaCriterio(Tabla, conexion, sql, out error);
    }
    /// <summary>
    /// Caller-built SQL text is run through the data layer with both paging arguments set to zero.
    /// </summary>
    public static DataTable ObtenerListaCustom(string sql, NpgsqlConnection conexion, out string error) {
        return ListaDALC.getListDSCustom(sql, 0, 0, conexion, out error);
    }
    /// <summary>
    /// MaxCampo and MinCampo return long and MaxCampoString returns text. Of these three, only
    /// MaxCampoString and MinCampo take a filter.
    /// </summary>
    public static long MaxCampo(string Tabla,string Campo,NpgsqlConnection conexion, out string error)
    {
        return ListaDALC.GetMaxCampo(Tabla, Campo, conexion, out error);
    }
    public static string MaxCampoString(string Tabla,string Campo,Filtro filtro, NpgsqlConnection conexion, out string error)
    {
        return ListaDALC.GetMaxCampoString(Tabla, Campo,filtro, conexion, out error);
    }
    public static long MinCampo(string Tabla,string Campo, Filtro filtro,  NpgsqlConnection conexion, out string error) {
        return ListaDALC.GetMinCampo(Tabla, Campo, filtro, conexion, out error);
    }
    /// <summary>
    /// Returns whatever string the data layer builds from Dato and TipoDato over the given
    /// connection.
    /// </summary>
    public static string CasteoSQL(string Dato,string TipoDato, NpgsqlConnection conexion, out string error)
    {
        return ListaDALC.GetCasteoSQL(Dato, TipoDato, conexion, out error);
    }
    public static string PalabraReservadaFormato(string Tabla, string Campo, Filtro filtro, NpgsqlConnection conexion, out string error)
    {
        return ListaDALC.GetPalabraReservadaFormato(Tabla, Campo, filtro, conexion, out error);
    }

}
