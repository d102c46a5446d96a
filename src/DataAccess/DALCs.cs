/*
 * Binds each entity to DALC<T>, so each class's inherited static calls work on the table of the
 * entity's name, keyed by "Id_" plus that name; FacturaDALC works on "Factura" through
 * "Id_Factura".
 */
namespace DataAccess
{
    public class EmpresaDALC : DALC<Empresa> { }
    public class EventoRadianDALC : DALC<EventoRadian> { }
    public class FacturaDALC : DALC<Factura> { }
    public class DetalleFacturaDALC : DALC<DetalleFactura> { }
    public class FacturaDevolucionDALC : DALC<FacturaDevolucion> { }
    public class FacturaElectronicaDALC : DALC<FacturaElectronica> { }
    public class FacturaEventoDALC : DALC<FacturaEvento> { }
    public class FacturaImpuestoDALC : DALC<FacturaImpuesto> { }
    public class PaisDALC : DALC<Pais> { }
    public class ParametroDALC : DALC<Parametro> { }
    public class ReclamoRadianDALC : DALC<ReclamoRadian> { }
    public class ResolucionFacturacionDALC : DALC<ResolucionFacturacion> { }
    public class TerceroDALC : DALC<Tercero> { }
}
