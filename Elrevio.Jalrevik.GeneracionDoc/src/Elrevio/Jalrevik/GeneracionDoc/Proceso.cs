/*
 * Data holder for a process: ids, name, parent process id, file paths and subprocess number.
 */
namespace Elrevio.Jalrevik.GeneracionDoc
{
    public class Proceso
    {
        public string Id { get; set; }
        public string Nombre { get; set; }
        public string IdProcesoPadre { get; set; }
        public string FullPathPbpx { get; set; }
        public string FullPathImage { get; set; }
        public int IdSubProceso { get; set; }
    }
}
