namespace BPMNDesignerPackages
{
    /// <summary>
    /// Configuración de un evento intermedio de correo: mismos datos que el de mensaje.
    /// </summary>
    public class frmEventMAIL : frmEventMSG
    {
        protected override string Title { get { return "Configuración del evento de correo"; } }
    }
}
