/*
 * Forwards Factura reads and writes to FacturaDALC over an NpgsqlConnection that the caller
 * provides, with any error returned through an out string. Each method has a twin that also takes
 * an NpgsqlTransaction; without one, reads pass null and writes use the DALC overload that takes
 * no transaction. Update and single delete match on the entity's Id_Factura, and the other
 * operations use the caller's Filtro. FacturaCustomBl.ConvertirDataSet reads invoice headers
 * through ObtenerFacturaDS.
 */
namespace WebFront
{
    using System.Collections.Generic;
    using System.Data;
    using Npgsql;
    
    public class FacturaBl{ 
        
        public static List<Factura> ObtenerFactura(Filtro filtro, NpgsqlConnection conexion, out string error){
            return FacturaDALC.getListS(filtro, 0, 0, conexion, null, out error); 
        }
    
        public static List<Factura> ObtenerFactura(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            return FacturaDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);            
        }
        
        /// <summary>
        /// Returns the DALC's DataTable as is; FacturaCustomBl reads its Tipo, Numero, Id_Factura
        /// and CodigoTercero columns.
        /// </summary>
        public static DataTable ObtenerFacturaDS(Filtro filtro, NpgsqlConnection conexion, out string error){
            return FacturaDALC.getListDS(filtro, 0, 0, conexion, null, out error); 
        }
    
        public static DataTable ObtenerFacturaDS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            return FacturaDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// Single-entity read; the result for no match or several matches is whatever getElementS
        /// returns.
        /// </summary>
        public static Factura ObtenerFacturaE(Filtro filtro, NpgsqlConnection conexion, out string error){
            return FacturaDALC.getElementS(filtro, conexion, null, out error);
        }
    
        public static Factura ObtenerFacturaE(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            return FacturaDALC.getElementS(filtro, conexion, transaccion, out error);
        }
        
        public static long AgregarFactura(Factura TFactura, NpgsqlConnection conexion, out string error){            
            return FacturaDALC.createS(TFactura, conexion, out error);
        }
    
        public static long AgregarFactura(Factura TFactura, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            return FacturaDALC.createS(TFactura, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// Builds a filter whose only criterion is Id_Factura equal to TFactura.Id_Factura, so
        /// updateS targets that invoice by id; an entity with Id_Factura 12 addresses the rows with
        /// id 12.
        /// </summary>
        public static long ActualizarFactura(Factura TFactura, NpgsqlConnection conexion, out string error){            
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.igual, TFactura.Id_Factura));
            return FacturaDALC.updateS(TFactura,filtro, conexion, out error);
        }
    
        public static long ActualizarFactura(Factura TFactura, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){            
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.igual, TFactura.Id_Factura));
            return FacturaDALC.updateS(TFactura, filtro, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// Only TFactura.Id_Factura is used; other fields of the entity do not affect which rows
        /// deleteS removes.
        /// </summary>
        public static long EliminarFactura(Factura TFactura, NpgsqlConnection conexion, out string error){
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.igual, TFactura.Id_Factura));
            return FacturaDALC.deleteS(filtro, conexion, out error);
        }
    
        public static long EliminarFactura(Factura TFactura, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.igual, TFactura.Id_Factura));
            return FacturaDALC.deleteS(filtro, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// The caller's filter is handed to deleteS unchanged, so its criteria alone decide what is
        /// removed.
        /// </summary>
        public static long EliminarTodoFactura(Filtro filtro, NpgsqlConnection conexion, out string error){
            return FacturaDALC.deleteS(filtro, conexion, out error);
        }
        
        public static long EliminarTodoFactura(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            return FacturaDALC.deleteS(filtro, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// Adds Estado equal to 1 to the filter. A null filter is swapped for a new Filtro;
        /// otherwise the caller's object gains the criterion and keeps it after the call.
        /// </summary>
        public static DataTable ObtenerFacturaCombo(Filtro filtro, NpgsqlConnection conexion, out string error){      
            if (filtro == null){
                filtro = new Filtro();
            }      
            filtro.criterios.Add(Factura.nuevoCriterio(Factura.Elemento.Estado, Criterio.EOperadorBinario.igual, 1));
            DataTable lista = FacturaDALC.getListDS(filtro, 0, 0, conexion, null , out error);
            // Checks getCampos on a fresh Factura, so sorting follows the type's declared fields.
            // ToTable returns a new table in Orden order, turning Orden values 2, 1 into 1, 2.
            if(new Factura().getCampos().Contains("Orden")){
                DataView dv = lista.DefaultView;
                dv.Sort = "Orden";
                lista = dv.ToTable();
            }
            return lista;
        }
        
        /// <summary>
        /// Error text from the DALC goes into the local Error and is discarded; only the returned
        /// list reaches the caller.
        /// </summary>
        public static List<Factura> ObtenerFacturaReporte(Filtro filtro, NpgsqlConnection conexion){
            string Error = string.Empty;
            return FacturaDALC.getListS(filtro, 0, 0, conexion, null, out Error);
        }
        
        public static DataTable ObtenerFacturaDSReporte(Filtro filtro, NpgsqlConnection conexion){            
            string Error = string.Empty;
            return FacturaDALC.getListDS(filtro, 0, 0, conexion, null, out Error);
        }
    }
}
