using System;
using Npgsql;

namespace WebFront
{
    /// <summary>
    /// The next free value of a column: its MAX + 1, 1 on an empty table. The default column is
    /// "Id_" + tabla. The DALCs' createS take a new record's id from here.
    /// </summary>
    public class ConsecutivoBl
    {
        public Int64 SiguienteConsecutivo(string tabla, NpgsqlConnection conexion)
        {
            return SiguienteConsecutivo(tabla, "Id_" + tabla, conexion, null);
        }

        public Int64 SiguienteConsecutivo(string tabla, NpgsqlConnection conexion, NpgsqlTransaction transaccion)
        {
            return SiguienteConsecutivo(tabla, "Id_" + tabla, conexion, transaccion);
        }

        public Int64 SiguienteConsecutivo(string tabla, string campo, NpgsqlConnection conexion)
        {
            return SiguienteConsecutivo(tabla, campo, conexion, null);
        }

        public Int64 SiguienteConsecutivo(string tabla, string campo, NpgsqlConnection conexion, NpgsqlTransaction transaccion)
        {
            return Consulta.Maximo(tabla, campo, conexion, transaccion) + 1;
        }
    }
}
