using System.Drawing;

namespace Powmodoro
{
    /// <summary>
    /// One reminder's settings, saved by Notificacion as NombreInterno + ".xml".
    /// </summary>
    public class NotificacionBase
    {
        public NotificacionBase()
        {
            Habilitado = true;
        }

        public NotificacionBase(string sNombreInterno) : this()
        {
            NombreInterno = sNombreInterno;
        }

        public string NombreInterno { get; set; }
        public string Nombre { get; set; }
        public string Titulo { get; set; }
        public string Descripcion { get; set; }
        public Rectangle TituloRectangulo { get; set; }
        public Rectangle DescripcionRectangulo { get; set; }
        public Rectangle RestanteRectangulo { get; set; }
        public Point CerrarPosicion { get; set; }
        public bool CerrarAlPulsar { get; set; }
        public bool Habilitado { get; set; }

        /// <summary>
        /// Milliseconds between two notices.
        /// </summary>
        public int Intervalo { get; set; }

        /// <summary>
        /// Milliseconds a notice stays on screen.
        /// </summary>
        public int Duracion { get; set; }

        // Read only, so not saved: a reminder with no remaining-time rectangle or close position
        // (the posture one) shows neither.
        public bool MostrarRestante
        {
            get { return !RestanteRectangulo.IsEmpty; }
        }

        public bool MostrarCerrar
        {
            get { return !CerrarPosicion.IsEmpty; }
        }
    }
}
