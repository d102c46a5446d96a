/*
 * Forwards all Empresa reads and writes to EmpresaDALC, using a caller-supplied NpgsqlConnection,
 * and reports problems through an out string. Each operation comes in a pair of overloads: one
 * takes an NpgsqlTransaction, and the other either passes null for reads or calls the DALC
 * overload that has no transaction argument for writes. Update and single delete build their own
 * filter from the entity's Id_Empresa, while the other methods take the caller's Filtro. Nothing
 * here opens, closes or commits, so connection state and transaction lifetime stay with the
 * caller.
 */
namespace WebFront
{
    using System.Collections.Generic;
    using System.Data;
    using Npgsql;
    
    public class EmpresaBl{ 
        
        /// <summary>
        /// Every list read in this class passes 0 and 0 for the two numeric arguments of the DALC
        /// call, and null as the transaction in this overload.
        /// </summary>
        public static List<Empresa> ObtenerEmpresa(Filtro filtro, NpgsqlConnection conexion, out string error){
            return EmpresaDALC.getListS(filtro, 0, 0, conexion, null, out error); 
        }
    
        public static List<Empresa> ObtenerEmpresa(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            return EmpresaDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);            
        }
        
        public static DataTable ObtenerEmpresaDS(Filtro filtro, NpgsqlConnection conexion, out string error){
            return EmpresaDALC.getListDS(filtro, 0, 0, conexion, null, out error); 
        }
    
        public static DataTable ObtenerEmpresaDS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            return EmpresaDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
        }
        
        public static Empresa ObtenerEmpresaE(Filtro filtro, NpgsqlConnection conexion, out string error){
            return EmpresaDALC.getElementS(filtro, conexion, null, out error);
        }
    
        public static Empresa ObtenerEmpresaE(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            return EmpresaDALC.getElementS(filtro, conexion, transaccion, out error);
        }
        
        public static long AgregarEmpresa(Empresa TEmpresa, NpgsqlConnection conexion, out string error){            
            return EmpresaDALC.createS(TEmpresa, conexion, out error);
        }
    
        public static long AgregarEmpresa(Empresa TEmpresa, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            return EmpresaDALC.createS(TEmpresa, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// Only Id_Empresa picks the target row: a filter with the single criterion Id_Empresa
        /// equal to TEmpresa.Id_Empresa goes to updateS along with the entity carrying the new
        /// values, so an entity with Id_Empresa 7 targets the rows whose Id_Empresa is 7.
        /// </summary>
        public static long ActualizarEmpresa(Empresa TEmpresa, NpgsqlConnection conexion, out string error){            
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Empresa.nuevoCriterio(Empresa.Elemento.Id_Empresa, Criterio.EOperadorBinario.igual, TEmpresa.Id_Empresa));
            return EmpresaDALC.updateS(TEmpresa,filtro, conexion, out error);
        }
    
        public static long ActualizarEmpresa(Empresa TEmpresa, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){            
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Empresa.nuevoCriterio(Empresa.Elemento.Id_Empresa, Criterio.EOperadorBinario.igual, TEmpresa.Id_Empresa));
            return EmpresaDALC.updateS(TEmpresa, filtro, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// Only Id_Empresa is read from the passed entity; its other fields play no part in which
        /// rows deleteS removes.
        /// </summary>
        public static long EliminarEmpresa(Empresa TEmpresa, NpgsqlConnection conexion, out string error){
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Empresa.nuevoCriterio(Empresa.Elemento.Id_Empresa, Criterio.EOperadorBinario.igual, TEmpresa.Id_Empresa));
            return EmpresaDALC.deleteS(filtro, conexion, out error);
        }
    
        public static long EliminarEmpresa(Empresa TEmpresa, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Empresa.nuevoCriterio(Empresa.Elemento.Id_Empresa, Criterio.EOperadorBinario.igual, TEmpresa.Id_Empresa));
            return EmpresaDALC.deleteS(filtro, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// The caller's filter goes through unchanged, so the rows removed are exactly those it
        /// matches.
        /// </summary>
        public static long EliminarTodoEmpresa(Filtro filtro, NpgsqlConnection conexion, out string error){
            return EmpresaDALC.deleteS(filtro, conexion, out error);
        }
        
        public static long EliminarTodoEmpresa(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
            return EmpresaDALC.deleteS(filtro, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// Adds Estado equal to 1 to the filter before reading. A null filter is replaced by a new
        /// one; otherwise the criterion is added to the caller's own Filtro object, which keeps it
        /// after the call.
        /// </summary>
        public static DataTable ObtenerEmpresaCombo(Filtro filtro, NpgsqlConnection conexion, out string error){      
            if (filtro == null){
                filtro = new Filtro();
            }      
            filtro.criterios.Add(Empresa.nuevoCriterio(Empresa.Elemento.Estado, Criterio.EOperadorBinario.igual, 1));
            DataTable lista = EmpresaDALC.getListDS(filtro, 0, 0, conexion, null , out error);
            // The check reads getCampos from a new, blank Empresa, so it depends on the type's
            // field list rather than on the columns returned. DataView.ToTable builds a new table
            // in the view's sort order, so Orden values 3, 1, 2 come back as 1, 2, 3.
            if(new Empresa().getCampos().Contains("Orden")){
                DataView dv = lista.DefaultView;
                dv.Sort = "Orden";
                lista = dv.ToTable();
            }
            return lista;
        }
        
        /// <summary>
        /// Report variants have no out parameter: the DALC's error text lands in the local Error
        /// and is dropped, so callers get only the list or table.
        /// </summary>
        public static List<Empresa> ObtenerEmpresaReporte(Filtro filtro, NpgsqlConnection conexion){
            string Error = string.Empty;
            return EmpresaDALC.getListS(filtro, 0, 0, conexion, null, out Error);
        }
        
        public static DataTable ObtenerEmpresaDSReporte(Filtro filtro, NpgsqlConnection conexion){            
            string Error = string.Empty;
            return EmpresaDALC.getListDS(filtro, 0, 0, conexion, null, out Error);
        }
    }
}
