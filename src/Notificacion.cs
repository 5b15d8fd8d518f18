/*
 * Drives one timed reminder popup. A TaskbarNotifier shows the texts and rectangles held in a
 * NotificacionBase, and timerNotificacion decides when, using that object's Intervalo in
 * milliseconds. The constructor only stores the parameters, so nothing counts until Habilitar is
 * called; assigning a new Parametros object applies its enabled state and interval at once. Each
 * tick shows the popup unless the shared Globales flag says one is already on screen, in which
 * case it retries each second. A delay link hides the popup and arms timerEsperar, which later
 * shows it again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CustomUIControls;
using Powmodoro.Properties;
using System.IO;
using System.Xml.Serialization;

namespace Powmodoro
{
    public partial class Notificacion : Component
    {
        /// <summary>
        /// Same object the caller passed in or reads through Parametros; edits made there are seen
        /// here but reach the timer only via Habilitar or Intervalo.
        /// </summary>
        private NotificacionBase parametros;
        private TaskbarNotifier taskbarNotifier1;

        public NotificacionBase Parametros
        {
            get { return parametros; }
            set
            {
                // Assigning the object already held does nothing, so in-place edits to it are not
                // re-applied here.
                if (object.ReferenceEquals(parametros, value))
                    return;

                parametros = value;
                Habilitar(parametros.Habilitado);
                // Habilitar returns early when the timer already has that state, so the interval
                // is applied here too.
                Intervalo(parametros.Intervalo);
            }
        }

        private string appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Application.CompanyName + @"\" + Application.ProductName;
        private DateTime dtComienzo = DateTime.Now;

        public Notificacion(NotificacionBase pNotificacion, Bitmap Imagen)
        {
            InitializeComponent();
            parametros = pNotificacion;

            taskbarNotifier1 = new TaskbarNotifier();
            taskbarNotifier1.EnableSelectionRectangle = false;
            taskbarNotifier1.SetBackgroundBitmap(Imagen, Color.Lime);

            taskbarNotifier1.TitleText = parametros.Titulo;
            taskbarNotifier1.TitleRectangle = parametros.TituloRectangulo;
            taskbarNotifier1.ContentText = parametros.Descripcion;
            taskbarNotifier1.ContentRectangle = parametros.DescripcionRectangulo;

            if (pNotificacion.MostrarRestante)
                taskbarNotifier1.RemainingRectangle = pNotificacion.RestanteRectangulo;
            else
                taskbarNotifier1.RemainingRectangle = Rectangle.Empty;

            if (pNotificacion.MostrarCerrar)
                taskbarNotifier1.SetCloseBitmap(Resources.close, Color.FromArgb(255, 0, 255), pNotificacion.CerrarPosicion);
            else
                taskbarNotifier1.SetCloseBitmap("", Color.FromArgb(255, 0, 255), Point.Empty);

            taskbarNotifier1.TitleClick += new EventHandler(TitleClick);
            taskbarNotifier1.ContentClick += new EventHandler(ContentClick);
            taskbarNotifier1.CloseClick += new EventHandler(CloseClick);
            taskbarNotifier1.NotifierClick += new EventHandler(NotifierClick);

            taskbarNotifier1.DelayLinkClick += new System.EventHandler(this.taskbarNotifier1_DelayLinkClick);
        }

        private void taskbarNotifier1_DelayLinkClick(object sender, EventArgs e)
        {
            taskbarNotifier1.Hide();
            // Values other than 5, 10 or 15 keep the last interval, which at first is the
            // designer's 300000 ms, that is 5 minutes.
            switch (sender.ToString())
            {
                case "5":
                    timerEsperar.Interval = 5 * 60 * 1000;
                    break;
                case "10":
                    timerEsperar.Interval = 10 * 60 * 1000;
                    break;
                case "15":
                    timerEsperar.Interval = 15 * 60 * 1000;
                    break;
            }
            timerEsperar.Start();
        }

        public bool Guardar()
        {
            XmlSerializer seria = new XmlSerializer(typeof(NotificacionBase));

            if (!System.IO.Directory.Exists(appData))
                System.IO.Directory.CreateDirectory(appData);

            if (!System.IO.Directory.Exists(appData))
                return false;

            System.IO.StreamWriter datafile = new System.IO.StreamWriter(appData + @"\" + parametros.NombreInterno + ".xml");
            seria.Serialize(datafile, parametros);
            datafile.Close();

            return true;
        }

        /// <summary>
        /// Replaces the whole parameter object without going through the Parametros setter, so the
        /// timer keeps its old state. Call Habilitar afterwards. A missing or malformed file returns
        /// false and keeps the current values.
        /// </summary>
        public bool Cargar()
        {
            // The path uses the name of the object held now, so a loaded object with another
            // NombreInterno changes the file used next.
            if (!System.IO.File.Exists(appData + @"\" + parametros.NombreInterno + ".xml"))
                return false;

            XmlSerializer deseria = new XmlSerializer(typeof(NotificacionBase));
            using (System.IO.StreamReader datafile = new System.IO.StreamReader(appData + @"\" + parametros.NombreInterno + ".xml"))
            {
                try
                {
                    // XmlSerializer reports malformed XML as InvalidOperationException; only that
                    // exception is caught.
                    parametros = (NotificacionBase)deseria.Deserialize(datafile.BaseStream);
                }
                catch (InvalidOperationException)
                {
                    return false;
                }
            }

            return true;
        }

        public string TextoRestante
        {
            get
            {
                // Whole minutes, so 65 minutes left reads "65:00".
                TimeSpan Restante = dtComienzo + TimeSpan.FromMilliseconds(parametros.Intervalo) - DateTime.Now;
                // Example: started at 10:00:00 with Intervalo 1500000, at 10:05:30 the remainder
                // is 19.5 minutes, truncated to 19, with 30 seconds, giving "19:30".
                return ((int)Restante.TotalMinutes).ToString().PadLeft(2, '0') + ":" + Restante.Seconds.ToString().PadLeft(2, '0');
            }
        }

        public void Habilitar()
        {
            Habilitar(parametros.Habilitado);
        }

        /// <summary>
        /// No-op when the timer already matches, leaving dtComienzo alone; otherwise reapplies the
        /// stored interval, which also undoes a 1000 ms retry, before switching the timer.
        /// </summary>
        public void Habilitar(bool bHabilitar)
        {
            if (timerNotificacion.Enabled == bHabilitar)
                return;

            parametros.Habilitado = bHabilitar;
            Intervalo(parametros.Intervalo);
            timerNotificacion.Enabled = bHabilitar;
            dtComienzo = DateTime.Now;
        }

        public void Reiniciar()
        {
            // When Habilitado matches the timer, the two calls switch it off and on or on and off,
            // so an enabled reminder restarts its full countdown and a disabled one stays off.
            Habilitar(!parametros.Habilitado);
            Habilitar(!parametros.Habilitado);
        }

        public void Intervalo(int iIntervalo)
        {
            parametros.Intervalo = iIntervalo;

            // Zero or negative values are stored but not given to the timer, whose Interval must
            // be positive, so it keeps its old one.
            if (iIntervalo > 0)
                timerNotificacion.Interval = iIntervalo;
        }

        void CloseClick(Object obj, EventArgs ea)
        {
            
        }

        void TitleClick(Object obj, EventArgs ea)
        {
            
        }

        void ContentClick(Object obj, EventArgs ea)
        {
            
        }

        void NotifierClick(Object obj, EventArgs ea)
        {
            if (parametros.CerrarAlPulsar)
                taskbarNotifier1.Hide();
        }

        private void timerNotificacion_Tick(object sender, EventArgs e)
        {
            // A popup is already on screen: poll each second without showing, keeping dtComienzo.
            if (Globales.bMostrandoNotificación)
            {
                timerNotificacion.Interval = 1000;
                timerNotificacion.Start();
                return;
            }

            Globales.bMostrandoNotificación = true;
            taskbarNotifier1.Show(this.parametros.Titulo, this.parametros.Descripcion, 500, this.parametros.Duracion, 500);
            System.Media.SystemSounds.Asterisk.Play();
            // Restores the full interval in case the busy check had set 1000 ms.
            Intervalo(parametros.Intervalo);
            dtComienzo = DateTime.Now;
        }

        public void MostrarAhora()
        {
            timerNotificacion_Tick(null, null);
        }

        private void timerEsperar_Tick(object sender, EventArgs e)
        {
            // Stopped first so the delay fires once; Habilitar(true) acts only if the reminder was
            // off, and then the popup shows at once unless another is up.
            timerEsperar.Stop();
            Habilitar(true);
            MostrarAhora();
        }
    }
}
