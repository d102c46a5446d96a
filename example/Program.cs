using System;
using System.Data;
using DataAccess;
using ModeloEntidades;
using Npgsql;
using WebFront;

// Example of the library: the check digit of a NIT, then an invoice of that third party with two
// detail lines and one tax, its CUFE, a parameter with its default, and the invoice as the
// FACTURAS DataSet.   Usage: dotnet run --project example -- NIT

if (args.Length != 1 || !long.TryParse(args[0], out long nit))
{
    Console.Error.WriteLine("usage: dotnet run --project example -- NIT   (e.g. 800197268)");
    return 1;
}
string cadena = Environment.GetEnvironmentVariable("WEBFRONT_CONEXION")
    ?? "Host=localhost;Port=55432;Username=postgres;Database=webfront";
string error;

Console.WriteLine("NIT " + nit + ", DV " + GeneralBl.CalcularDV(nit));

using NpgsqlConnection conexion = new NpgsqlConnection(cadena);
Factura factura = new Factura { Tipo = "FV", CodigoTercero = nit, Estado = 1 };
factura.Numero = (int)GeneralBl.SiguienteIdTabla("Factura", "Numero", conexion);
long id = FacturaBl.AgregarFactura(factura, conexion, out error);
if (id < 0)
{
    Console.Error.WriteLine(error);
    return 1;
}
DetalleFacturaDALC.createS(new DetalleFactura { Id_Factura = id }, conexion, out error);
DetalleFacturaDALC.createS(new DetalleFactura { Id_Factura = id }, conexion, out error);
FacturaImpuestoBl.AgregarFacturaImpuesto(new FacturaImpuesto { Id_Factura = id, HabilitadoCombo = 1 }, conexion, out error);

factura.CUFE = "CUFE-" + factura.Tipo + factura.Numero;
FacturaCustomBl.ActualizarFacturaCUFE(factura, conexion, out error);

Console.WriteLine("Parameter PREFIJO: " + ParametroBl.ValorParametro("PREFIJO", "1", null, "FV", conexion, out error));

DataSet ds = FacturaCustomBl.ConvertirDataSet(id, 0, cadena, out error, false);
Console.WriteLine(ds.GetXml());
return 0;
