using System.Windows.Forms;

namespace Powmodoro
{
    /// <summary>
    /// One row of the options window: a reminder's on/off, interval and display time.
    /// </summary>
    public partial class uParametros : UserControl
    {
        private NotificacionBase parametros;

        public uParametros()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setter keeps the object and fills the fields from it, also when it is the same object
        /// again, which drops edits never read back. The getter writes the fields into that object.
        /// </summary>
        public NotificacionBase Parametros
        {
            get
            {
                if (parametros != null)
                {
                    parametros.Habilitado = chkHabilitado.Checked;
                    parametros.Intervalo = Funciones.CalculoMilisegudos(nudIntervaloMin.Value, nudIntervaloSeg.Value);
                    parametros.Duracion = Funciones.CalculoMilisegudos(nudDuracionMin.Value, nudDuracionSeg.Value);
                }
                return parametros;
            }
            set
            {
                parametros = value;
                if (parametros == null)
                    return;

                chkHabilitado.Text = parametros.Nombre;
                chkHabilitado.Checked = parametros.Habilitado;
                nudIntervaloMin.Value = parametros.Intervalo / 60000;
                nudIntervaloSeg.Value = parametros.Intervalo / 1000 % 60;
                nudDuracionMin.Value = parametros.Duracion / 60000;
                nudDuracionSeg.Value = parametros.Duracion / 1000 % 60;
            }
        }
    }
}
