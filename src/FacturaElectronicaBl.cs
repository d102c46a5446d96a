/*
 * Passes FacturaElectronica reads and writes straight to FacturaElectronicaDALC. It adds only an
 * Id filter for single-row update and delete, and extra rules for the combo list. Each operation
 * has two overloads: one passes the caller's NpgsqlTransaction and one does not, so every step
 * that belongs to an open transaction must use the transactional overload. Errors come back
 * through the DALC's out string, except in the report methods. Nothing is kept between calls, and
 * the caller owns the connection and the transaction.
 */
using ModeloEntidades;
using DataAccess;
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Npgsql;

/// <summary>
/// Todos los metodos de la capa Bl
/// </summary>
namespace WebFront
{
    public class FacturaElectronicaBl
    {
        #region Funcines
        // obtiene la lista de la entidad FacturaElectronica

        public static List<FacturaElectronica> ObtenerFacturaElectronica (Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // The list reads pass 0 and 0 for the two numeric arguments of getListS and return the
            // result and error exactly as the DALC gives them.
            return FacturaElectronicaDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }
        public static List<FacturaElectronica> ObtenerFacturaElectronica (Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Same read as above, with the caller's transaction passed to the DALC instead of
            // null.
            return FacturaElectronicaDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);
        }

        // obtiene la tabla listado de FacturaElectronica
        public static DataTable ObtenerFacturaElectronicaDS (Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Returns rows as a DataTable instead of typed objects, with the same filter and the
            // same 0, 0 arguments.
            return FacturaElectronicaDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }
        public static DataTable ObtenerFacturaElectronicaDS (Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaElectronicaDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
        }

        // Obtiene un Elemento de FacturaElectronica 

        public static FacturaElectronica ObtenerFacturaElectronicaE (Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // The caller's filter alone decides which element comes back; no Id criterion is added
            // here.
            return FacturaElectronicaDALC.getElementS(filtro, conexion, null, out error);
        }
        public static FacturaElectronica ObtenerFacturaElectronicaE (Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaElectronicaDALC.getElementS(filtro, conexion, transaccion, out error);
        }

        // Agrega un nuevo FacturaElectronica

        public static Int64 AgregarFacturaElectronica (FacturaElectronica TFacturaElectronica, NpgsqlConnection conexion, out string error)
        {
            // Unlike the reads, the non-transactional create calls a createS overload that has no
            // transaction argument, instead of passing null.
            return FacturaElectronicaDALC.createS(TFacturaElectronica, conexion, out error);
        }
        public static Int64 AgregarFacturaElectronica (FacturaElectronica TFacturaElectronica, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaElectronicaDALC.createS(TFacturaElectronica, conexion, transaccion, out error);
        }

        // Actualiza un registro de la entidad FacturaElectronica

        public static Int64 ActualizarFacturaElectronica (FacturaElectronica TFacturaElectronica, NpgsqlConnection conexion, out string error)
        {
            // A new Filtro with the single criterion Id_FacturaElectronica equal to the entity's
            // Id selects the row, so that Id must be set before the call; no other field takes
            // part in the match.
            Filtro filtro = new Filtro();
            filtro.criterios.Add (FacturaElectronica.nuevoCriterio (FacturaElectronica.Elemento.Id_FacturaElectronica, Criterio.EOperadorBinario.igual, TFacturaElectronica.Id_FacturaElectronica));
            return FacturaElectronicaDALC.updateS(TFacturaElectronica, filtro, conexion, out error);
        }
        public static Int64 ActualizarFacturaElectronica (FacturaElectronica TFacturaElectronica, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add (FacturaElectronica.nuevoCriterio (FacturaElectronica.Elemento.Id_FacturaElectronica, Criterio.EOperadorBinario.igual, TFacturaElectronica.Id_FacturaElectronica));
            return FacturaElectronicaDALC.updateS(TFacturaElectronica, filtro, conexion, transaccion, out error);
        }

        // Elimina un registro de la entidad FacturaElectronica

        public static Int64 EliminarFacturaElectronica(FacturaElectronica TFacturaElectronica, NpgsqlConnection conexion, out string error)
        {
            // The collection initializer adds the same Id criterion the update builds to the list
            // that a new Filtro already holds, so only the entity's Id is read.
            return FacturaElectronicaDALC.deleteS(new Filtro() { criterios = { FacturaElectronica.nuevoCriterio(FacturaElectronica.Elemento.Id_FacturaElectronica, Criterio.EOperadorBinario.igual, TFacturaElectronica.Id_FacturaElectronica) } }, conexion, out error);
        }
        public static Int64 EliminarFacturaElectronica(FacturaElectronica TFacturaElectronica, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaElectronicaDALC.deleteS(new Filtro() { criterios = { FacturaElectronica.nuevoCriterio(FacturaElectronica.Elemento.Id_FacturaElectronica, Criterio.EOperadorBinario.igual, TFacturaElectronica.Id_FacturaElectronica) } }, conexion, transaccion, out error);
        }

        // Elimina varios registro de la entidad FacturaElectronica

        public static Int64 EliminarTodoFacturaElectronica(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Deletes whatever the caller's filter matches; no criterion is added here.
            return FacturaElectronicaDALC.deleteS(filtro, conexion, out error);
        }
        public static Int64 EliminarTodoFacturaElectronica(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaElectronicaDALC.deleteS(filtro, conexion, transaccion, out error);
        }

        // obtiene la tabla listado de FacturaElectronica
        public static DataTable ObtenerFacturaElectronicaCombo (Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // A null filter is replaced so the criterion below has a list to go into. A filter
            // passed in is changed in place and still holds the HabilitadoCombo criterion after
            // the call.
            if (filtro == null)
                filtro = new Filtro();

            filtro.criterios.Add(FacturaElectronica.nuevoCriterio(FacturaElectronica.Elemento.HabilitadoCombo, Criterio.EOperadorBinario.igual, 1));
            
            DataTable dt = FacturaElectronicaDALC.getListDS(filtro, 0, 0, conexion, null, out error);
            // Sorts only when the entity's field list includes Orden, because a DataView sort on a
            // missing column throws. ToTable copies the rows into a new table in sorted order, and
            // that table replaces dt; for example, Orden values 3, 1, 2 come back as 1, 2, 3.
            if (new FacturaElectronica().getCampos().Contains("Orden"))
            {
                DataView dv = dt.DefaultView;
                dv.Sort = "Orden";
                dt = dv.ToTable();
            }
            return dt;
        }

        // Obtiene la lista de la entidad FacturaElectronica para reporteria

        public static List<FacturaElectronica> ObtenerFacturaElectronicaReporte (Filtro filtro, NpgsqlConnection conexion)
        {
            string error = String.Empty;
            // Report reads take no error parameter. The DALC's error text lands in this local and
            // is dropped, so a failure shows only in what getListS returns.
            return FacturaElectronicaDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }

        // obtiene la tabla listado de FacturaElectronica para reporteria
        public static DataTable ObtenerFacturaElectronicaDSReporte (Filtro filtro, NpgsqlConnection conexion)
        {
            string error = String.Empty;
            return FacturaElectronicaDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }

        #endregion

    }
}
