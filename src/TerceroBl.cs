/*
 * Forwards static create, read, update and delete calls for Tercero rows to TerceroDALC. Most
 * operations have a connection-only overload and one that adds an NpgsqlTransaction. Update and
 * single delete select the row by the entity's Id_Tercero. The combo read keeps Estado = 1 rows
 * and sorts by Orden when the entity lists that field, and the report reads return data without
 * error text.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Npgsql;

namespace WebFront
{
	public class TerceroBl
	{
		
		/// <summary>
		/// Passes 0, 0 and a null transaction to getListS; the error text comes back through the
		/// out parameter.
		/// </summary>
		public static List<Tercero> ObtenerTercero(Filtro filtro,NpgsqlConnection conexion,out string error)
		{
			return TerceroDALC.getListS(filtro,0,0,conexion,null,out error);
		}
		
		public static List<Tercero> ObtenerTercero(Filtro filtro,NpgsqlConnection conexion,NpgsqlTransaction transaccion,out string error)
		{
			return TerceroDALC.getListS(filtro,0,0,conexion,transaccion,out error);
		}
		
		/// <summary>
		/// DataTable form of the same query, via getListDS.
		/// </summary>
		public static DataTable ObtenerTerceroDS(Filtro filtro,NpgsqlConnection conexion,out string error)
		{
			return TerceroDALC.getListDS(filtro,0,0,conexion,null,out error);
		}
		
		public static DataTable ObtenerTerceroDS(Filtro filtro,NpgsqlConnection conexion,NpgsqlTransaction transaccion,out string error)
		{
			return TerceroDALC.getListDS(filtro,0,0,conexion,transaccion,out error);
		}

		/// <summary>
		/// One Tercero from getElementS for the given filter.
		/// </summary>
		public static Tercero ObtenerTerceroE(Filtro filtro,NpgsqlConnection conexion,out string error)
		{
			return TerceroDALC.getElementS(filtro,conexion,null,out error);
		}
		
		public static Tercero ObtenerTerceroE(Filtro filtro,NpgsqlConnection conexion,NpgsqlTransaction transaccion,out string error)
		{
			return TerceroDALC.getElementS(filtro,conexion,transaccion,out error);
		}
		
		/// <summary>
		/// Without a transaction this calls createS's two-argument form rather than passing null.
		/// </summary>
		public static long AgregarTercero(Tercero TTercero,NpgsqlConnection conexion , out string error)
		{
			return TerceroDALC.createS(TTercero,conexion,out error);
		}
		
		public static long AgregarTercero(Tercero TTercero,NpgsqlConnection conexion,NpgsqlTransaction transaccion , out string error)
		{
			return TerceroDALC.createS(TTercero,conexion,transaccion,out error);
		}
		
		/// <summary>
		/// The entity's Id_Tercero becomes the only criterion, so updateS is scoped to that id.
		/// </summary>
		public static long ActualizarTercero(Tercero TTercero, NpgsqlConnection conexion , out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Tercero.nuevoCriterio(Tercero.Elemento.Id_Tercero,Criterio.EOperadorBinario.igual,TTercero.Id_Tercero));
			return TerceroDALC.updateS(TTercero,filtro,conexion,out error);
		}
		
		public static long ActualizarTercero(Tercero TTercero, NpgsqlConnection conexion,NpgsqlTransaction transaccion , out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Tercero.nuevoCriterio(Tercero.Elemento.Id_Tercero,Criterio.EOperadorBinario.igual,TTercero.Id_Tercero));
			return TerceroDALC.updateS(TTercero,filtro,conexion,transaccion,out error);
		}
		
		/// <summary>
		/// Same id filter as the update, built with a collection initializer on Filtro's existing
		/// criterios list.
		/// </summary>
		public static long EliminarTercero(Tercero TTercero, NpgsqlConnection conexion , out string error)
		{
			return TerceroDALC.deleteS(new Filtro {criterios = {Tercero.nuevoCriterio(Tercero.Elemento.Id_Tercero,Criterio.EOperadorBinario.igual,TTercero.Id_Tercero)}},conexion,out error);
		}
		
		public static long EliminarTercero(Tercero TTercero, NpgsqlConnection conexion ,NpgsqlTransaction transaccion, out string error)
		{
			return TerceroDALC.deleteS(new Filtro {criterios = {Tercero.nuevoCriterio(Tercero.Elemento.Id_Tercero,Criterio.EOperadorBinario.igual,TTercero.Id_Tercero)}},conexion,transaccion,out error);
		}
		
		/// <summary>
		/// Deletes whatever the caller's filter selects; no criterion is added here.
		/// </summary>
		public static long EliminarTodoTercero(Filtro filtro, NpgsqlConnection conexion , out string error)
		{
			return TerceroDALC.deleteS(filtro,conexion,out error);
		}
		
		public static long EliminarTodoTercero(Filtro filtro, NpgsqlConnection conexion ,NpgsqlTransaction transaccion, out string error)
		{
			return TerceroDALC.deleteS(filtro,conexion,transaccion,out error);
		}

		/// <summary>
		/// Null filters are replaced; otherwise Estado = 1 is appended to the caller's Filtro and
		/// remains there after the call.
		/// </summary>
		public static DataTable ObtenerTerceroCombo(Filtro filtro,NpgsqlConnection conexion,out string error)
		{		
			if (filtro == null) 
			{
				filtro = new Filtro();
			}
			
			// adiciona filtro para filtrar estados activos, pero solo para combos 
			filtro.criterios.Add(Tercero.nuevoCriterio(Tercero.Elemento.Estado,Criterio.EOperadorBinario.igual,1));
			DataTable dt = TerceroDALC.getListDS(filtro,0,0,conexion,null,out error);
			// Only entities whose getCampos lists Orden are re-sorted; ToTable copies the view
			// into a new table in ascending Orden order.
			if (new Tercero().getCampos().Contains("Orden")) 
			{
				DataView dv = dt.DefaultView;
				dv.Sort = "Orden";
			    dt = dv.ToTable();
			}
			return dt;
		}
		
		public static List<Tercero> ObtenerTerceroReporte(Filtro filtro,NpgsqlConnection conexion)
		{		
			string strerror = string.Empty;
			return TerceroDALC.getListS(filtro,0,0,conexion,null,out strerror);
		}
		
		/// <summary>
		/// Same getListDS query as ObtenerTerceroDS, with the error message discarded.
		/// </summary>
		public static DataTable ObtenerTerceroDSReporte(Filtro filtro,NpgsqlConnection conexion)
		{		
			string strerror = string.Empty;
			return TerceroDALC.getListDS(filtro,0,0,conexion,null,out strerror);
		}
				
	}//fin clase TerceroBl
}//fin namespace
