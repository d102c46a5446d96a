using System;
using Npgsql;

namespace WebFront
{
    /// <summary>
    /// Siguiente valor libre de una columna: su MAX + 1, 1 en una tabla vacia. La columna por
    /// defecto es "Id_" + tabla. Los createS de los DALC toman de aqui el id de un registro nuevo.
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
