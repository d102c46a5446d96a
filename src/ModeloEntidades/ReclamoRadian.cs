/*
 * Entity for the ReclamoRadian table: its key and the Estado column.
 */
namespace ModeloEntidades
{
    public class ReclamoRadian : Entidad
    {
        public enum Elemento { Id_ReclamoRadian, Estado }

        public long Id_ReclamoRadian { get; set; }
        public int Estado { get; set; }
    }
}
