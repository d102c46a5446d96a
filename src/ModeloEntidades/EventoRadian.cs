/*
 * Entity for the EventoRadian table: its key and the Estado column.
 */
namespace ModeloEntidades
{
    public class EventoRadian : Entidad
    {
        public enum Elemento { Id_EventoRadian, Estado }

        public long Id_EventoRadian { get; set; }
        public int Estado { get; set; }
    }
}
