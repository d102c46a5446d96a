/*
 * Forwards FacturaDevolucion reads and writes to FacturaDevolucionDALC on the caller's
 * NpgsqlConnection, with the DALC's error text surfaced through an out string. Every operation has
 * an overload with an NpgsqlTransaction and one without; the latter passes null for reads and
 * calls a transaction-free DALC overload for writes. Update and single delete derive their filter
 * from the entity's Id_FacturaDevolucion, and the others use the caller's Filtro.
 * FacturaCustomBl.ConvertirDataSet uses ObtenerFacturaDevolucionDS, filtering by Id_Factura, to
 * fill the FacturaDevolucion table of an invoice's DataSet.
 */
namespace WebFront
{
    using System.Collections.Generic;
    using System.Data;
    using Npgsql;
    
    public class FacturaDevolucionBl{ 
        
        public static List<FacturaDevolucion> ObtenerFacturaDevolucion(Filtro filtro, NpgsqlConnection conexion, out string error){
            return FacturaDevolucionDALC.getListS(filtro, 0, 0, conexion, null, out error); 
        }
    
        public static List<FacturaDevolucion> ObtenerFacturaDevolucion(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            return FacturaDevolucionDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);            
        }
        
        /// <summary>
        /// Whatever table the DALC returns comes back here, including an empty one;
        /// ConvertirDataSet adds it to the invoice set whenever it is not null.
        /// </summary>
        public static DataTable ObtenerFacturaDevolucionDS(Filtro filtro, NpgsqlConnection conexion, out string error){
            return FacturaDevolucionDALC.getListDS(filtro, 0, 0, conexion, null, out error); 
        }
    
        public static DataTable ObtenerFacturaDevolucionDS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            return FacturaDevolucionDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// Single-row read whose handling of no match or several matches is left to getElementS.
        /// </summary>
        public static FacturaDevolucion ObtenerFacturaDevolucionE(Filtro filtro, NpgsqlConnection conexion, out string error){
            return FacturaDevolucionDALC.getElementS(filtro, conexion, null, out error);
        }
    
        public static FacturaDevolucion ObtenerFacturaDevolucionE(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            return FacturaDevolucionDALC.getElementS(filtro, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// The entity is forwarded to createS without validation, and its long result is returned
        /// unchanged.
        /// </summary>
        public static long AgregarFacturaDevolucion(FacturaDevolucion TFacturaDevolucion, NpgsqlConnection conexion, out string error){            
            return FacturaDevolucionDALC.createS(TFacturaDevolucion, conexion, out error);
        }
    
        public static long AgregarFacturaDevolucion(FacturaDevolucion TFacturaDevolucion, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            return FacturaDevolucionDALC.createS(TFacturaDevolucion, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// Update targets rows by TFacturaDevolucion.Id_FacturaDevolucion alone, through a
        /// one-criterion equality filter, while the entity itself supplies the values to write; an
        /// entity with id 5 addresses the rows whose Id_FacturaDevolucion is 5.
        /// </summary>
        public static long ActualizarFacturaDevolucion(FacturaDevolucion TFacturaDevolucion, NpgsqlConnection conexion, out string error){            
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Id_FacturaDevolucion, Criterio.EOperadorBinario.igual, TFacturaDevolucion.Id_FacturaDevolucion));
            return FacturaDevolucionDALC.updateS(TFacturaDevolucion,filtro, conexion, out error);
        }
    
        public static long ActualizarFacturaDevolucion(FacturaDevolucion TFacturaDevolucion, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){            
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Id_FacturaDevolucion, Criterio.EOperadorBinario.igual, TFacturaDevolucion.Id_FacturaDevolucion));
            return FacturaDevolucionDALC.updateS(TFacturaDevolucion, filtro, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// Only the entity's Id_FacturaDevolucion is consulted, so the delete is by id alone; other
        /// fields are ignored.
        /// </summary>
        public static long EliminarFacturaDevolucion(FacturaDevolucion TFacturaDevolucion, NpgsqlConnection conexion, out string error){
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Id_FacturaDevolucion, Criterio.EOperadorBinario.igual, TFacturaDevolucion.Id_FacturaDevolucion));
            return FacturaDevolucionDALC.deleteS(filtro, conexion, out error);
        }
    
        public static long EliminarFacturaDevolucion(FacturaDevolucion TFacturaDevolucion, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Id_FacturaDevolucion, Criterio.EOperadorBinario.igual, TFacturaDevolucion.Id_FacturaDevolucion));
            return FacturaDevolucionDALC.deleteS(filtro, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// No id criterion is added here; the caller's Filtro alone decides which rows deleteS
        /// targets.
        /// </summary>
        public static long EliminarTodoFacturaDevolucion(Filtro filtro, NpgsqlConnection conexion, out string error){
            return FacturaDevolucionDALC.deleteS(filtro, conexion, out error);
        }
        
        public static long EliminarTodoFacturaDevolucion(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            return FacturaDevolucionDALC.deleteS(filtro, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// Restricts the result to Estado equal to 1. A null filter becomes a new Filtro; a
        /// supplied one is modified in place, so it still carries the Estado criterion after the
        /// call.
        /// </summary>
        public static DataTable ObtenerFacturaDevolucionCombo(Filtro filtro, NpgsqlConnection conexion, out string error){      
            if (filtro == null){
                filtro = new Filtro();
            }      
            filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Estado, Criterio.EOperadorBinario.igual, 1));
            DataTable lista = FacturaDevolucionDALC.getListDS(filtro, 0, 0, conexion, null , out error);
            // The Orden check reads getCampos from a blank FacturaDevolucion, so it reflects the
            // type's field list and not the returned columns. When Orden is present, ToTable
            // copies the rows into a new table in ascending Orden order; the table must be
            // non-null here.
            if(new FacturaDevolucion().getCampos().Contains("Orden")){
                DataView dv = lista.DefaultView;
                dv.Sort = "Orden";
                lista = dv.ToTable();
            }
            return lista;
        }
        
        /// <summary>
        /// The DALC's error is written to the local Error and then discarded, so a failure is
        /// visible only through the returned list.
        /// </summary>
        public static List<FacturaDevolucion> ObtenerFacturaDevolucionReporte(Filtro filtro, NpgsqlConnection conexion){
            string Error = string.Empty;
            return FacturaDevolucionDALC.getListS(filtro, 0, 0, conexion, null, out Error);
        }
        
        public static DataTable ObtenerFacturaDevolucionDSReporte(Filtro filtro, NpgsqlConnection conexion){            
            string Error = string.Empty;
            return FacturaDevolucionDALC.getListDS(filtro, 0, 0, conexion, null, out Error);
        }
    }
}
