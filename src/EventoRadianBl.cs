/*
 * Passes EventoRadian reads and writes through to EventoRadianDALC on a connection the caller
 * owns, with any error text returned through an out string. Every operation exists twice, with and
 * without an NpgsqlTransaction; the transaction-free read overloads hand null to the DALC, and the
 * transaction-free writes call DALC overloads that take no transaction. Filters for update and
 * single delete come from the entity's Id_EventoRadian, while the remaining methods use the Filtro
 * they are given. No method here opens the connection or ends a transaction.
 */
namespace WebFront
{
    using System.Collections.Generic;
    using System.Data;
    using Npgsql;
    
    public class EventoRadianBl{ 
        
        public static List<EventoRadian> ObtenerEventoRadian(Filtro filtro, NpgsqlConnection conexion, out string error){
            return EventoRadianDALC.getListS(filtro, 0, 0, conexion, null, out error); 
        }
    
        /// <summary>
        /// Passing the caller's transaction lets this read see rows written earlier in the same
        /// uncommitted transaction.
        /// </summary>
        public static List<EventoRadian> ObtenerEventoRadian(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            return EventoRadianDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);            
        }
        
        public static DataTable ObtenerEventoRadianDS(Filtro filtro, NpgsqlConnection conexion, out string error){
            return EventoRadianDALC.getListDS(filtro, 0, 0, conexion, null, out error); 
        }
    
        public static DataTable ObtenerEventoRadianDS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            return EventoRadianDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// How zero or several matching rows are handled is decided entirely by getElementS; this
        /// method adds no check.
        /// </summary>
        public static EventoRadian ObtenerEventoRadianE(Filtro filtro, NpgsqlConnection conexion, out string error){
            return EventoRadianDALC.getElementS(filtro, conexion, null, out error);
        }
    
        public static EventoRadian ObtenerEventoRadianE(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            return EventoRadianDALC.getElementS(filtro, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// Whatever long createS yields is returned as is; the entity is forwarded without
        /// validation.
        /// </summary>
        public static long AgregarEventoRadian(EventoRadian TEventoRadian, NpgsqlConnection conexion, out string error){            
            return EventoRadianDALC.createS(TEventoRadian, conexion, out error);
        }
    
        public static long AgregarEventoRadian(EventoRadian TEventoRadian, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            return EventoRadianDALC.createS(TEventoRadian, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// The row to change is chosen only by TEventoRadian.Id_EventoRadian, through a
        /// one-criterion equality filter; the remaining fields of the entity are the values passed
        /// to updateS.
        /// </summary>
        public static long ActualizarEventoRadian(EventoRadian TEventoRadian, NpgsqlConnection conexion, out string error){            
            Filtro filtro = new Filtro();
            filtro.criterios.Add(EventoRadian.nuevoCriterio(EventoRadian.Elemento.Id_EventoRadian, Criterio.EOperadorBinario.igual, TEventoRadian.Id_EventoRadian));
            return EventoRadianDALC.updateS(TEventoRadian,filtro, conexion, out error);
        }
    
        public static long ActualizarEventoRadian(EventoRadian TEventoRadian, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){            
            Filtro filtro = new Filtro();
            filtro.criterios.Add(EventoRadian.nuevoCriterio(EventoRadian.Elemento.Id_EventoRadian, Criterio.EOperadorBinario.igual, TEventoRadian.Id_EventoRadian));
            return EventoRadianDALC.updateS(TEventoRadian, filtro, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// Only Id_EventoRadian is read from the entity to build the delete filter, so an otherwise
        /// empty entity with the right id is enough.
        /// </summary>
        public static long EliminarEventoRadian(EventoRadian TEventoRadian, NpgsqlConnection conexion, out string error){
            Filtro filtro = new Filtro();
            filtro.criterios.Add(EventoRadian.nuevoCriterio(EventoRadian.Elemento.Id_EventoRadian, Criterio.EOperadorBinario.igual, TEventoRadian.Id_EventoRadian));
            return EventoRadianDALC.deleteS(filtro, conexion, out error);
        }
    
        public static long EliminarEventoRadian(EventoRadian TEventoRadian, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            Filtro filtro = new Filtro();
            filtro.criterios.Add(EventoRadian.nuevoCriterio(EventoRadian.Elemento.Id_EventoRadian, Criterio.EOperadorBinario.igual, TEventoRadian.Id_EventoRadian));
            return EventoRadianDALC.deleteS(filtro, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// Unlike EliminarEventoRadian, no id filter is built: the caller's Filtro decides which
        /// rows deleteS targets.
        /// </summary>
        public static long EliminarTodoEventoRadian(Filtro filtro, NpgsqlConnection conexion, out string error){
            return EventoRadianDALC.deleteS(filtro, conexion, out error);
        }
        
        public static long EliminarTodoEventoRadian(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            return EventoRadianDALC.deleteS(filtro, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// Restricts the read to Estado equal to 1. A null filter becomes a new Filtro; a non-null
        /// one is changed in place, so reusing the same object for another call repeats the
        /// criterion.
        /// </summary>
        public static DataTable ObtenerEventoRadianCombo(Filtro filtro, NpgsqlConnection conexion, out string error){      
            if (filtro == null){
                filtro = new Filtro();
            }      
            filtro.criterios.Add(EventoRadian.nuevoCriterio(EventoRadian.Elemento.Estado, Criterio.EOperadorBinario.igual, 1));
            DataTable lista = EventoRadianDALC.getListDS(filtro, 0, 0, conexion, null , out error);
            // Sorting depends on whether a blank EventoRadian lists Orden among its fields, not on
            // the returned columns. When it does, ToTable produces a new table ordered by Orden;
            // the table must not be null at this point.
            if(new EventoRadian().getCampos().Contains("Orden")){
                DataView dv = lista.DefaultView;
                dv.Sort = "Orden";
                lista = dv.ToTable();
            }
            return lista;
        }
        
        /// <summary>
        /// The out error from the DALC is written to the local Error and discarded, so a failed
        /// read shows only through the returned value.
        /// </summary>
        public static List<EventoRadian> ObtenerEventoRadianReporte(Filtro filtro, NpgsqlConnection conexion){
            string Error = string.Empty;
            return EventoRadianDALC.getListS(filtro, 0, 0, conexion, null, out Error);
        }
        
        public static DataTable ObtenerEventoRadianDSReporte(Filtro filtro, NpgsqlConnection conexion){            
            string Error = string.Empty;
            return EventoRadianDALC.getListDS(filtro, 0, 0, conexion, null, out Error);
        }
    }
}
