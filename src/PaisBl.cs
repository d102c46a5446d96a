/*
 * Country (Pais) records are read, created, updated and deleted here by handing each request to
 * PaisDALC. Almost every operation comes in two overloads, one without a transaction and one that
 * takes an NpgsqlTransaction, so several writes can share one transaction. Update and delete by
 * entity build their own filter on Id_Pais. The combo variant adds a HabilitadoCombo condition and
 * may reorder the rows. The report variants drop the error text.
 */
using Npgsql;
using System.Data;
using System.Collections.Generic;

namespace WebFront
{
public class PaisBl
    {
        /// <summary>
        /// Read overloads come in pairs: the form without a transaction passes null for it, and
        /// both fix paging at zero.
        /// </summary>
        public static List<Pais> ObtenerPais(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return PaisDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }
        public static List<Pais> ObtenerPais(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return PaisDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);
        }
        public static DataTable ObtenerPaisDS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return PaisDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }
        public static DataTable ObtenerPaisDS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return PaisDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
        }
        /// <summary>
        /// Returns a single Pais that matches the filter, rather than a list.
        /// </summary>
        public static Pais ObtenerPaisE(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return PaisDALC.getElementS(filtro, conexion, null, out error);
        }
        public static Pais ObtenerPaisE(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return PaisDALC.getElementS(filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// The write overloads call separate data-layer methods with and without the transaction
        /// argument, instead of passing null. The long they return is whatever the data layer
        /// reports.
        /// </summary>
        public static long AgregarPais(Pais TPais, NpgsqlConnection conexion, out string error)
        {
            return PaisDALC.createS(TPais, conexion, out error);
        }
        public static long AgregarPais(Pais TPais, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return PaisDALC.createS(TPais, conexion, transaccion, out error);
        }
        public static long ActualizarPais(Pais TPais, NpgsqlConnection conexion, out string error)
        {
            // The filter built here holds one criterion, Id_Pais equal to TPais.Id_Pais. For
            // example, a Pais with Id_Pais 7 updates only the row whose Id_Pais is 7.
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.Id_Pais, Criterio.EOperadorBinario.igual, TPais.Id_Pais));
            return PaisDALC.updateS(TPais, filtro, conexion, out error);
        }
        public static long ActualizarPais(Pais TPais, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.Id_Pais, Criterio.EOperadorBinario.igual, TPais.Id_Pais));
            return PaisDALC.updateS(TPais, filtro, conexion, transaccion, out error);
        }
        public static long EliminarPais(Pais TPais, NpgsqlConnection conexion, out string error)
        {
            // This deletes by the same single Id_Pais criterion, so only the key of TPais is used
            // here.
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.Id_Pais, Criterio.EOperadorBinario.igual, TPais.Id_Pais));
            return PaisDALC.deleteS(filtro, conexion, out error);
        }
        public static long EliminarPais(Pais TPais, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.Id_Pais, Criterio.EOperadorBinario.igual, TPais.Id_Pais));
            return PaisDALC.deleteS(filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// Unlike EliminarPais, this passes the caller's filter through unchanged, so every row it
        /// matches is deleted.
        /// </summary>
        public static long EliminarTodoPais(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return PaisDALC.deleteS(filtro, conexion, out error);
        }
        public static long EliminarTodoPais(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return PaisDALC.deleteS(filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// Builds the drop-down list from rows whose HabilitadoCombo equals 1. It sorts them by Orden
        /// when Pais has that field.
        /// </summary>
        public static DataTable ObtenerPaisCombo(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // A null filter is replaced so the HabilitadoCombo criterion always has a list to go
            // into.
            if(filtro == null)
            {
                filtro = new Filtro();
            }
            // The criterion goes into the list inside the caller's Filtro object, so a filter
            // passed in and reused later still carries the HabilitadoCombo condition.
            filtro.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.HabilitadoCombo, Criterio.EOperadorBinario.igual, 1));
            DataTable dt = PaisDALC.getListDS(filtro, 0, 0, conexion, null, out error);
            // A new Pais is created only to read its field list. When Orden is present, the view
            // sorts by it in ascending order, and ToTable copies the rows into a new table in that
            // order.
            if (new Pais().getCampos().Contains("Orden"))
            {
                DataView dataView = dt.DefaultView;
                dataView.Sort = "Orden";
                dt = dataView.ToTable();
            }
            return dt;
        }
        public static List<Pais> ObtenerPaisReporte(Filtro filtro, NpgsqlConnection conexion)
        {
            // The error text is received into a local and dropped, so these report variants give
            // callers only the result.
            string error = string.Empty;
            return PaisDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }
        public static DataTable ObtenerPaisDSReporte(Filtro filtro, NpgsqlConnection conexion)
        {
            string error = string.Empty;
            return PaisDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }
	}
}
