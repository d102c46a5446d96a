// The tests share one database and empty the tables they use, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebFront.Tests;

static class Db
{
    public static readonly string Cadena = Environment.GetEnvironmentVariable("WEBFRONT_CONEXION")
        ?? "Host=localhost;Port=55432;Username=postgres;Database=webfront";

    /// <summary>A fresh connection, not opened: the data layer opens it.</summary>
    public static NpgsqlConnection Conexion() => new NpgsqlConnection(Cadena);

    public static Filtro Por(Enum campo, object valor) =>
        new Filtro { criterios = { Entidad.nuevoCriterio(campo, Criterio.EOperadorBinario.igual, valor) } };
}
