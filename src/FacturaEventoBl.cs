/*
 * Forwards FacturaEvento list, single-element, create, update and delete calls to
 * FacturaEventoDALC. Each call comes in a plain form and a form that passes the caller's
 * NpgsqlTransaction. Single-row update and delete build their own filter from Id_FacturaEvento,
 * while the other calls use the caller's filter unchanged. The combo read adds a HabilitadoCombo
 * criterion and may reorder rows by Orden. The class holds no state.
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
    public class FacturaEventoBl
    {
        #region Funcines
        // obtiene la lista de la entidad FacturaEvento

        public static List<FacturaEvento> ObtenerFacturaEvento (Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // The plain list read passes null for the transaction and 0, 0 for the two numeric
            // arguments.
            return FacturaEventoDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }
        public static List<FacturaEvento> ObtenerFacturaEvento (Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaEventoDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);
        }

        // obtiene la tabla listado de FacturaEvento
        public static DataTable ObtenerFacturaEventoDS (Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Same filter as ObtenerFacturaEvento, but the rows come back as an untyped DataTable.
            return FacturaEventoDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }
        public static DataTable ObtenerFacturaEventoDS (Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaEventoDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
        }

        // Obtiene un Elemento de FacturaEvento 

        public static FacturaEvento ObtenerFacturaEventoE (Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Which element comes back depends only on the criteria the caller put in the filter.
            return FacturaEventoDALC.getElementS(filtro, conexion, null, out error);
        }
        public static FacturaEvento ObtenerFacturaEventoE (Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaEventoDALC.getElementS(filtro, conexion, transaccion, out error);
        }

        // Agrega un nuevo FacturaEvento

        public static Int64 AgregarFacturaEvento (FacturaEvento TFacturaEvento, NpgsqlConnection conexion, out string error)
        {
            return FacturaEventoDALC.createS(TFacturaEvento, conexion, out error);
        }
        public static Int64 AgregarFacturaEvento (FacturaEvento TFacturaEvento, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // The transactional create passes the caller's transaction so the insert can join the
            // other steps of that transaction.
            return FacturaEventoDALC.createS(TFacturaEvento, conexion, transaccion, out error);
        }

        // Actualiza un registro de la entidad FacturaEvento

        public static Int64 ActualizarFacturaEvento (FacturaEvento TFacturaEvento, NpgsqlConnection conexion, out string error)
        {
            // The update filter is built from the entity's own Id_FacturaEvento, so the row whose
            // Id equals that value is the one updated. A caller-supplied filter cannot be used
            // here.
            Filtro filtro = new Filtro();
            filtro.criterios.Add (FacturaEvento.nuevoCriterio (FacturaEvento.Elemento.Id_FacturaEvento, Criterio.EOperadorBinario.igual, TFacturaEvento.Id_FacturaEvento));
            return FacturaEventoDALC.updateS(TFacturaEvento, filtro, conexion, out error);
        }
        public static Int64 ActualizarFacturaEvento (FacturaEvento TFacturaEvento, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add (FacturaEvento.nuevoCriterio (FacturaEvento.Elemento.Id_FacturaEvento, Criterio.EOperadorBinario.igual, TFacturaEvento.Id_FacturaEvento));
            return FacturaEventoDALC.updateS(TFacturaEvento, filtro, conexion, transaccion, out error);
        }

        // Elimina un registro de la entidad FacturaEvento

        public static Int64 EliminarFacturaEvento(FacturaEvento TFacturaEvento, NpgsqlConnection conexion, out string error)
        {
            // Builds the same single Id criterion as the update, through a collection initializer
            // on the Filtro's existing criterios list.
            return FacturaEventoDALC.deleteS(new Filtro() { criterios = { FacturaEvento.nuevoCriterio(FacturaEvento.Elemento.Id_FacturaEvento, Criterio.EOperadorBinario.igual, TFacturaEvento.Id_FacturaEvento) } }, conexion, out error);
        }
        public static Int64 EliminarFacturaEvento(FacturaEvento TFacturaEvento, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaEventoDALC.deleteS(new Filtro() { criterios = { FacturaEvento.nuevoCriterio(FacturaEvento.Elemento.Id_FacturaEvento, Criterio.EOperadorBinario.igual, TFacturaEvento.Id_FacturaEvento) } }, conexion, transaccion, out error);
        }

        // Elimina varios registro de la entidad FacturaEvento

        public static Int64 EliminarTodoFacturaEvento(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return FacturaEventoDALC.deleteS(filtro, conexion, out error);
        }
        public static Int64 EliminarTodoFacturaEvento(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Bulk delete with the caller's filter and transaction; the filter is passed on
            // without changes.
            return FacturaEventoDALC.deleteS(filtro, conexion, transaccion, out error);
        }

        // obtiene la tabla listado de FacturaEvento
        public static DataTable ObtenerFacturaEventoCombo (Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Without this, a null filter would fail on the criterios.Add call below.
            if (filtro == null)
                filtro = new Filtro();

            // Limits the combo list to rows with HabilitadoCombo equal to 1. The criterion is
            // added to the caller's own filter, so reusing that filter repeats it.
            filtro.criterios.Add(FacturaEvento.nuevoCriterio(FacturaEvento.Elemento.HabilitadoCombo, Criterio.EOperadorBinario.igual, 1));
            
            DataTable dt = FacturaEventoDALC.getListDS(filtro, 0, 0, conexion, null, out error);
            // The Orden check uses a fresh FacturaEvento only to read its field list. When Orden
            // is present, the DefaultView sort and ToTable give a new sorted table; otherwise the
            // DALC's order is kept.
            if (new FacturaEvento().getCampos().Contains("Orden"))
            {
                DataView dv = dt.DefaultView;
                dv.Sort = "Orden";
                dt = dv.ToTable();
            }
            return dt;
        }

        // Obtiene la lista de la entidad FacturaEvento para reporteria

        public static List<FacturaEvento> ObtenerFacturaEventoReporte (Filtro filtro, NpgsqlConnection conexion)
        {
            string error = String.Empty;
            // The error string is filled by the DALC but never returned, so report callers cannot
            // see why a read came back empty or null.
            return FacturaEventoDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }

        // obtiene la tabla listado de FacturaEvento para reporteria
        public static DataTable ObtenerFacturaEventoDSReporte (Filtro filtro, NpgsqlConnection conexion)
        {
            string error = String.Empty;
            // Report variant of ObtenerFacturaEventoDS, always without a transaction.
            return FacturaEventoDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }

        #endregion

    }
}
