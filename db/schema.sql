-- Tablas de la capa de negocio WebFront: una por entidad, llave "Id_<entidad>".
CREATE TABLE "Empresa" ("Id_Empresa" bigint PRIMARY KEY, "Estado" integer);
CREATE TABLE "EventoRadian" ("Id_EventoRadian" bigint PRIMARY KEY, "Estado" integer);
CREATE TABLE "Factura" ("Id_Factura" bigint PRIMARY KEY, "Tipo" text, "Numero" integer, "CodigoTercero" bigint, "CUFE" text, "Estado" integer);
CREATE TABLE "DetalleFactura" ("Id_DetalleFactura" bigint PRIMARY KEY, "Id_Factura" bigint);
CREATE TABLE "FacturaDevolucion" ("Id_FacturaDevolucion" bigint PRIMARY KEY, "Id_Factura" bigint, "Estado" integer);
CREATE TABLE "FacturaElectronica" ("Id_FacturaElectronica" bigint PRIMARY KEY, "HabilitadoCombo" integer);
CREATE TABLE "FacturaEvento" ("Id_FacturaEvento" bigint PRIMARY KEY, "HabilitadoCombo" integer);
CREATE TABLE "FacturaImpuesto" ("Id_FacturaImpuesto" bigint PRIMARY KEY, "Id_Factura" bigint, "HabilitadoCombo" integer);
CREATE TABLE "Pais" ("Id_Pais" bigint PRIMARY KEY, "HabilitadoCombo" integer);
CREATE TABLE "Parametro" ("Id_Parametro" bigint PRIMARY KEY, "Aplicacion" text, "CodigoEmpresa" text, "CodigoParametro" text, "Valor" text, "Descripcion" text, "Estado" integer);
CREATE TABLE "ReclamoRadian" ("Id_ReclamoRadian" bigint PRIMARY KEY, "Estado" integer);
CREATE TABLE "ResolucionFacturacion" ("Id_ResolucionFacturacion" bigint PRIMARY KEY, "Estado" integer);
CREATE TABLE "Tercero" ("Id_Tercero" bigint PRIMARY KEY, "Estado" integer);
