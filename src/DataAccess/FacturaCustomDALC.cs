using System.Collections.Generic;
using Npgsql;

namespace DataAccess
{
    public class FacturaCustomDALC : DALC<Factura>
    {
        /// <summary>
        /// Writes only the invoice's CUFE to the rows that match the filter.
        /// </summary>
        public static long updateCUFES(Factura TFactura, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return actualizar(TFactura, new List<string> { nameof(Factura.CUFE) }, filtro, conexion, null, out error);
        }
    }
}
