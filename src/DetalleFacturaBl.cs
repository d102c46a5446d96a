namespace WebFront
{
    using System.Data;
    using Npgsql;

    /// <summary>
    /// Business-logic wrapper for invoice details over DetalleFacturaDALC.
    /// </summary>
    public class DetalleFacturaBl{

        public static DataTable ObtenerDetalleFacturaDS(Filtro filtro, NpgsqlConnection conexion, out string error){
            return DetalleFacturaDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }
    }
}
