using System.Collections.Generic;
using Npgsql;

namespace DataAccess
{
    public class FacturaCustomDALC : DALC<Factura>
    {
        /// <summary>
        /// Escribe solo el CUFE de la factura en las filas que cumplen el filtro.
        /// </summary>
        public static long updateCUFES(Factura TFactura, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return actualizar(TFactura, new List<string> { nameof(Factura.CUFE) }, filtro, conexion, null, out error);
        }
    }
}
