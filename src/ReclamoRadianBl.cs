/*
 * Gives static create, read, update and delete entry points for ReclamoRadian rows, each
 * forwarding to ReclamoRadianDALC. Most come in two overloads: one on a bare NpgsqlConnection and
 * one that also carries an NpgsqlTransaction, so the call can run inside the caller's transaction.
 * Update and single delete derive their filter from the entity's Id_ReclamoRadian, while the other
 * reads and the bulk delete take the caller's Filtro. The combo read narrows the rows to Estado =
 * 1 and sorts them by Orden when that field exists.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Npgsql;

namespace WebFront
{
	public class ReclamoRadianBl
	{
		
		/// <summary>
		/// Reads with getListS, passing 0 for both numeric arguments and null for the transaction;
		/// the error text is returned through the out parameter.
		/// </summary>
		public static List<ReclamoRadian> ObtenerReclamoRadian(Filtro filtro,NpgsqlConnection conexion,out string error)
		{
			return ReclamoRadianDALC.getListS(filtro,0,0,conexion,null,out error);
		}
		
		public static List<ReclamoRadian> ObtenerReclamoRadian(Filtro filtro,NpgsqlConnection conexion,NpgsqlTransaction transaccion,out string error)
		{
			return ReclamoRadianDALC.getListS(filtro,0,0,conexion,transaccion,out error);
		}
		
		public static DataTable ObtenerReclamoRadianDS(Filtro filtro,NpgsqlConnection conexion,out string error)
		{
			return ReclamoRadianDALC.getListDS(filtro,0,0,conexion,null,out error);
		}
		
		public static DataTable ObtenerReclamoRadianDS(Filtro filtro,NpgsqlConnection conexion,NpgsqlTransaction transaccion,out string error)
		{
			return ReclamoRadianDALC.getListDS(filtro,0,0,conexion,transaccion,out error);
		}

		/// <summary>
		/// Single-record read through getElementS using the caller's filter as given.
		/// </summary>
		public static ReclamoRadian ObtenerReclamoRadianE(Filtro filtro,NpgsqlConnection conexion,out string error)
		{
			return ReclamoRadianDALC.getElementS(filtro,conexion,null,out error);
		}
		
		public static ReclamoRadian ObtenerReclamoRadianE(Filtro filtro,NpgsqlConnection conexion,NpgsqlTransaction transaccion,out string error)
		{
			return ReclamoRadianDALC.getElementS(filtro,conexion,transaccion,out error);
		}
		
		/// <summary>
		/// Without a transaction this uses createS's shorter overload instead of passing null.
		/// </summary>
		public static long AgregarReclamoRadian(ReclamoRadian TReclamoRadian,NpgsqlConnection conexion , out string error)
		{
			return ReclamoRadianDALC.createS(TReclamoRadian,conexion,out error);
		}
		
		public static long AgregarReclamoRadian(ReclamoRadian TReclamoRadian,NpgsqlConnection conexion,NpgsqlTransaction transaccion , out string error)
		{
			return ReclamoRadianDALC.createS(TReclamoRadian,conexion,transaccion,out error);
		}
		
		/// <summary>
		/// The update filter is Id_ReclamoRadian equal to the entity's own id, so the id chosen by
		/// the caller decides which record is updated.
		/// </summary>
		public static long ActualizarReclamoRadian(ReclamoRadian TReclamoRadian, NpgsqlConnection conexion , out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(ReclamoRadian.nuevoCriterio(ReclamoRadian.Elemento.Id_ReclamoRadian,Criterio.EOperadorBinario.igual,TReclamoRadian.Id_ReclamoRadian));
			return ReclamoRadianDALC.updateS(TReclamoRadian,filtro,conexion,out error);
		}
		
		public static long ActualizarReclamoRadian(ReclamoRadian TReclamoRadian, NpgsqlConnection conexion,NpgsqlTransaction transaccion , out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(ReclamoRadian.nuevoCriterio(ReclamoRadian.Elemento.Id_ReclamoRadian,Criterio.EOperadorBinario.igual,TReclamoRadian.Id_ReclamoRadian));
			return ReclamoRadianDALC.updateS(TReclamoRadian,filtro,conexion,transaccion,out error);
		}
		
		/// <summary>
		/// Same id-equality filter as the update, built with a collection initializer that adds to
		/// the list Filtro already holds.
		/// </summary>
		public static long EliminarReclamoRadian(ReclamoRadian TReclamoRadian, NpgsqlConnection conexion , out string error)
		{
			return ReclamoRadianDALC.deleteS(new Filtro {criterios = {ReclamoRadian.nuevoCriterio(ReclamoRadian.Elemento.Id_ReclamoRadian,Criterio.EOperadorBinario.igual,TReclamoRadian.Id_ReclamoRadian)}},conexion,out error);
		}
		
		public static long EliminarReclamoRadian(ReclamoRadian TReclamoRadian, NpgsqlConnection conexion ,NpgsqlTransaction transaccion, out string error)
		{
			return ReclamoRadianDALC.deleteS(new Filtro {criterios = {ReclamoRadian.nuevoCriterio(ReclamoRadian.Elemento.Id_ReclamoRadian,Criterio.EOperadorBinario.igual,TReclamoRadian.Id_ReclamoRadian)}},conexion,transaccion,out error);
		}
		
		/// <summary>
		/// The caller's filter alone defines what is deleted.
		/// </summary>
		public static long EliminarTodoReclamoRadian(Filtro filtro, NpgsqlConnection conexion , out string error)
		{
			return ReclamoRadianDALC.deleteS(filtro,conexion,out error);
		}
		
		public static long EliminarTodoReclamoRadian(Filtro filtro, NpgsqlConnection conexion ,NpgsqlTransaction transaccion, out string error)
		{
			return ReclamoRadianDALC.deleteS(filtro,conexion,transaccion,out error);
		}

		/// <summary>
		/// Adds Estado = 1 to the caller's Filtro object itself, so the extra criterion stays on
		/// that object after the call. A null filter becomes a new one holding only this criterion.
		/// </summary>
		public static DataTable ObtenerReclamoRadianCombo(Filtro filtro,NpgsqlConnection conexion,out string error)
		{		
			if (filtro == null) 
			{
				filtro = new Filtro();
			}
			
			// adiciona filtro para filtrar estados activos, pero solo para combos 
			filtro.criterios.Add(ReclamoRadian.nuevoCriterio(ReclamoRadian.Elemento.Estado,Criterio.EOperadorBinario.igual,1));
			DataTable dt = ReclamoRadianDALC.getListDS(filtro,0,0,conexion,null,out error);
			// The sort runs only when getCampos lists Orden; ToTable then yields a new table in
			// ascending Orden order.
			if (new ReclamoRadian().getCampos().Contains("Orden")) 
			{
				DataView dv = dt.DefaultView;
				dv.Sort = "Orden";
			    dt = dv.ToTable();
			}
			return dt;
		}
		
		/// <summary>
		/// Report variants drop the DALC error message and return only the data.
		/// </summary>
		public static List<ReclamoRadian> ObtenerReclamoRadianReporte(Filtro filtro,NpgsqlConnection conexion)
		{		
			string strerror = string.Empty;
			return ReclamoRadianDALC.getListS(filtro,0,0,conexion,null,out strerror);
		}
		
		public static DataTable ObtenerReclamoRadianDSReporte(Filtro filtro,NpgsqlConnection conexion)
		{		
			string strerror = string.Empty;
			return ReclamoRadianDALC.getListDS(filtro,0,0,conexion,null,out strerror);
		}
				
	}//fin clase ReclamoRadianBl
}//fin namespace
