/*
 * Connects callers to FacturaImpuestoDALC for FacturaImpuesto rows, as typed lists, DataTables or
 * single elements, and for inserts, updates and deletes. Every operation except the combo and
 * report reads has an overload that accepts the caller's NpgsqlTransaction. Update and single
 * delete match the row by the entity's Id_FacturaImpuesto. The combo read filters on
 * HabilitadoCombo and sorts by Orden when the entity defines it. Report reads discard the error
 * text.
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
    public class FacturaImpuestoBl
    {
        #region Funcines
        // obtiene la lista de la entidad FacturaImpuesto

        public static List<FacturaImpuesto> ObtenerFacturaImpuesto (Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Passes null for the transaction and 0, 0 for the two numeric arguments of getListS.
            return FacturaImpuestoDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }
        public static List<FacturaImpuesto> ObtenerFacturaImpuesto (Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaImpuestoDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);
        }

        // obtiene la tabla listado de FacturaImpuesto
        public static DataTable ObtenerFacturaImpuestoDS (Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return FacturaImpuestoDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }
        public static DataTable ObtenerFacturaImpuestoDS (Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Transactional table read; the caller's transaction goes straight to getListDS.
            return FacturaImpuestoDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
        }

        // Obtiene un Elemento de FacturaImpuesto 

        public static FacturaImpuesto ObtenerFacturaImpuestoE (Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // No criterion is added, so the caller's filter must select the wanted element.
            return FacturaImpuestoDALC.getElementS(filtro, conexion, null, out error);
        }
        public static FacturaImpuesto ObtenerFacturaImpuestoE (Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaImpuestoDALC.getElementS(filtro, conexion, transaccion, out error);
        }

        // Agrega un nuevo FacturaImpuesto

        public static Int64 AgregarFacturaImpuesto (FacturaImpuesto TFacturaImpuesto, NpgsqlConnection conexion, out string error)
        {
            return FacturaImpuestoDALC.createS(TFacturaImpuesto, conexion, out error);
        }
        public static Int64 AgregarFacturaImpuesto (FacturaImpuesto TFacturaImpuesto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // The transactional insert passes the caller's transaction; the other overload calls
            // createS without one.
            return FacturaImpuestoDALC.createS(TFacturaImpuesto, conexion, transaccion, out error);
        }

        // Actualiza un registro de la entidad FacturaImpuesto

        public static Int64 ActualizarFacturaImpuesto (FacturaImpuesto TFacturaImpuesto, NpgsqlConnection conexion, out string error)
        {
            // A new filter holding only Id_FacturaImpuesto equal to the entity's Id decides which
            // row gets the entity's values; the rest of the entity is not part of the match.
            Filtro filtro = new Filtro();
            filtro.criterios.Add (FacturaImpuesto.nuevoCriterio (FacturaImpuesto.Elemento.Id_FacturaImpuesto, Criterio.EOperadorBinario.igual, TFacturaImpuesto.Id_FacturaImpuesto));
            return FacturaImpuestoDALC.updateS(TFacturaImpuesto, filtro, conexion, out error);
        }
        public static Int64 ActualizarFacturaImpuesto (FacturaImpuesto TFacturaImpuesto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add (FacturaImpuesto.nuevoCriterio (FacturaImpuesto.Elemento.Id_FacturaImpuesto, Criterio.EOperadorBinario.igual, TFacturaImpuesto.Id_FacturaImpuesto));
            return FacturaImpuestoDALC.updateS(TFacturaImpuesto, filtro, conexion, transaccion, out error);
        }

        // Elimina un registro de la entidad FacturaImpuesto

        public static Int64 EliminarFacturaImpuesto(FacturaImpuesto TFacturaImpuesto, NpgsqlConnection conexion, out string error)
        {
            // The inline Filtro carries the same single Id criterion as the update, added to the
            // criterios list that Filtro creates.
            return FacturaImpuestoDALC.deleteS(new Filtro() { criterios = { FacturaImpuesto.nuevoCriterio(FacturaImpuesto.Elemento.Id_FacturaImpuesto, Criterio.EOperadorBinario.igual, TFacturaImpuesto.Id_FacturaImpuesto) } }, conexion, out error);
        }
        public static Int64 EliminarFacturaImpuesto(FacturaImpuesto TFacturaImpuesto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaImpuestoDALC.deleteS(new Filtro() { criterios = { FacturaImpuesto.nuevoCriterio(FacturaImpuesto.Elemento.Id_FacturaImpuesto, Criterio.EOperadorBinario.igual, TFacturaImpuesto.Id_FacturaImpuesto) } }, conexion, transaccion, out error);
        }

        // Elimina varios registro de la entidad FacturaImpuesto

        public static Int64 EliminarTodoFacturaImpuesto(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Every row matching the caller's filter is a delete target; nothing here narrows the
            // filter.
            return FacturaImpuestoDALC.deleteS(filtro, conexion, out error);
        }
        public static Int64 EliminarTodoFacturaImpuesto(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaImpuestoDALC.deleteS(filtro, conexion, transaccion, out error);
        }

        // obtiene la tabla listado de FacturaImpuesto
        public static DataTable ObtenerFacturaImpuestoCombo (Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Creating a filter when none is given lets the HabilitadoCombo criterion be added. A
            // caller's filter is modified, not copied.
            if (filtro == null)
                filtro = new Filtro();

            // Only rows with HabilitadoCombo equal to 1 reach the combo table.
            filtro.criterios.Add(FacturaImpuesto.nuevoCriterio(FacturaImpuesto.Elemento.HabilitadoCombo, Criterio.EOperadorBinario.igual, 1));
            
            DataTable dt = FacturaImpuestoDALC.getListDS(filtro, 0, 0, conexion, null, out error);
            // Sorting on Orden happens only if FacturaImpuesto's field list names it, since
            // sorting a DataView by a column it lacks throws. The sorted view is copied with
            // ToTable into a new table that replaces dt, so rows with Orden 2, 3, 1 return as 1,
            // 2, 3.
            if (new FacturaImpuesto().getCampos().Contains("Orden"))
            {
                DataView dv = dt.DefaultView;
                dv.Sort = "Orden";
                dt = dv.ToTable();
            }
            return dt;
        }

        // Obtiene la lista de la entidad FacturaImpuesto para reporteria

        public static List<FacturaImpuesto> ObtenerFacturaImpuestoReporte (Filtro filtro, NpgsqlConnection conexion)
        {
            string error = String.Empty;
            // The local error receives the DALC's message and is then discarded; report callers
            // get only the list.
            return FacturaImpuestoDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }

        // obtiene la tabla listado de FacturaImpuesto para reporteria
        public static DataTable ObtenerFacturaImpuestoDSReporte (Filtro filtro, NpgsqlConnection conexion)
        {
            string error = String.Empty;
            // The DataTable report read follows the same pattern: no transaction, and no error
            // returned.
            return FacturaImpuestoDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }

        #endregion

    }
}
