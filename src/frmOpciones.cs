/*
 * Main form of the program. It owns three Notificacion reminders, gives them default texts,
 * layouts and timings, overlays any saved settings and starts their timers. Three uParametros
 * controls edit the reminders' parameter objects; Aceptar assigns them back, writes each one to
 * disk and re-applies the enabled state, while opening the options first reloads from disk.
 * Closing by the user only hides the form, so the tray icon stays as the way in: a left click
 * shows a balloon of remaining times refreshed each second, and its menu can show a reminder now,
 * open the options or exit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Powmodoro
{
    public partial class frmOpciones : Form
    {
        /// <summary>
        /// One per reminder; each owns its own popup and timers, and all of them share the busy
        /// flag.
        /// </summary>
        Notificacion notificacionRespiro;
        Notificacion notificacionOjos;
        Notificacion notificacionSilla;

        /// <summary>
        /// Only the exit menu sets this; every other close by the user just hides the form to the
        /// tray, while a shutdown or logoff still ends the program.
        /// </summary>
        private bool bForzarCierre = false;

        public frmOpciones()
        {
            InitializeComponent();


            // Defaults for a first run or an unreadable file; LoadValores below replaces the whole
            // object when a saved one loads.
            NotificacionBase notificacionBaseRespiro = new NotificacionBase("Respiro");
            notificacionBaseRespiro.Nombre = "¡Tómate un respiro!";
            notificacionBaseRespiro.CerrarPosicion = new Point(473, 55);
            notificacionBaseRespiro.Titulo = notificacionBaseRespiro.Nombre;
            notificacionBaseRespiro.TituloRectangulo = new Rectangle(250, 75, 225, 35);
            notificacionBaseRespiro.Descripcion = "Descansa un poco. Distráete. Piensa en aquel amor platónico del instituto o en cómo salvar al mundo de...";
            notificacionBaseRespiro.DescripcionRectangulo = new Rectangle(250, 90, 225, 100);
            notificacionBaseRespiro.RestanteRectangulo = new Rectangle(250, 180, 225, 20);
            notificacionRespiro = new Notificacion(notificacionBaseRespiro, Properties.Resources.Tomato);
            // 25 minutes gives 1500000 ms; this only sets the interval, and the timer stays off
            // until Habilitar. Duracion below is 3 minutes, 180000 ms.
            notificacionRespiro.Intervalo(Funciones.CalculoMilisegudos(25, 0));
            notificacionRespiro.Parametros.Duracion = Funciones.CalculoMilisegudos(3, 0);

            NotificacionBase notificacionBaseOjos = new NotificacionBase("Ojos");
            notificacionBaseOjos.Nombre = "Descansa los ojos";
            notificacionBaseOjos.CerrarPosicion = new Point(473, 55);
            notificacionBaseOjos.Titulo = notificacionBaseOjos.Nombre;
            notificacionBaseOjos.TituloRectangulo = new Rectangle(250, 75, 225, 35);
            notificacionBaseOjos.Descripcion = "Aparta la mirada de la pantalla, mira hacia la calle, cierra los ojos unos instantes, deja de leer este mensaje...";
            notificacionBaseOjos.DescripcionRectangulo = new Rectangle(250, 90, 225, 100);
            notificacionBaseOjos.RestanteRectangulo = new Rectangle(250, 180, 225, 20);
            notificacionOjos = new Notificacion(notificacionBaseOjos, Properties.Resources.Ojos);
            // 45 minutes gives 2700000 ms; Duracion below is 20 seconds, 20000 ms.
            notificacionOjos.Intervalo(Funciones.CalculoMilisegudos(45, 0));
            notificacionOjos.Parametros.Duracion = Funciones.CalculoMilisegudos(0, 20);

            // Sets no title, text or rectangles, leaving those at NotificacionBase's own values,
            // and hides the popup on a click.
            NotificacionBase notificacionBaseSilla = new NotificacionBase("Posición");
            notificacionBaseSilla.Nombre = "Corrección de postura";
            notificacionBaseSilla.CerrarAlPulsar = true;
            notificacionSilla = new Notificacion(notificacionBaseSilla, Properties.Resources.Silla);
            // 15 minutes gives 900000 ms; Duracion below is 3 seconds, 3000 ms.
            notificacionSilla.Intervalo(Funciones.CalculoMilisegudos(15, 0));
            notificacionSilla.Parametros.Duracion = Funciones.CalculoMilisegudos(0, 3);

            // Loading must come before Habilitar: Cargar swaps the parameter object without
            // touching the timers, so these calls start each timer from the loaded Habilitado and
            // Intervalo.
            LoadValores();
            notificacionRespiro.Habilitar();
            notificacionOjos.Habilitar();
            notificacionSilla.Habilitar();
            
            
        }

        private void SetValores()
        {
            // The setter applies Habilitado and Intervalo unless the control hands back the very
            // object it was given; the Habilitar calls below then still bring each timer in line
            // with Habilitado.
            notificacionRespiro.Parametros = uParametros1.Parametros;
            notificacionRespiro.Guardar();

            notificacionOjos.Parametros = uParametros2.Parametros;
            notificacionOjos.Guardar();

            notificacionSilla.Parametros = uParametros3.Parametros;
            notificacionSilla.Guardar();

            notificacionRespiro.Habilitar();
            notificacionOjos.Habilitar();
            notificacionSilla.Habilitar();
        }

        /// <summary>
        /// Also runs each time the options open, so when a file loads the controls show what is on
        /// disk and edits that were never accepted are dropped.
        /// </summary>
        private void LoadValores()
        {
            notificacionRespiro.Cargar();
            uParametros1.Parametros = notificacionRespiro.Parametros;

            notificacionOjos.Cargar();
            uParametros2.Parametros = notificacionOjos.Parametros;

            notificacionSilla.Cargar();
            uParametros3.Parametros = notificacionSilla.Parametros;
        }

        private void mnuSalir_Click(object sender, EventArgs e)
        {
            bForzarCierre = true;
            this.Close();
        }

        private void mnuOpciones_Click(object sender, EventArgs e)
        {
            LoadValores();
            this.Show();
        }

        private void frmOpciones_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hiding instead of closing keeps the form, its tray icon and the reminders it owns
            // alive.
            e.Cancel = !bForzarCierre && e.CloseReason == CloseReason.UserClosing;
            if (e.Cancel)
                this.Hide();
        }

        private void btAceptar_Click(object sender, EventArgs e)
        {
            SetValores();
            this.Close();
        }

        private void btReiniciar_Click(object sender, EventArgs e)
        {
            // Restarts the full countdown of every enabled reminder; disabled ones stay off.
            notificacionRespiro.Reiniciar();
            notificacionOjos.Reiniciar();
            notificacionSilla.Reiniciar();
        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            MostrarInfo(false);
        }

        /// <summary>
        /// Time a click last showed the balloon; refreshes stop re-showing it 9 seconds after this.
        /// </summary>
        private DateTime dtMostrandoInfo = DateTime.Now;

        private void MostrarInfo(bool bSoloActualizar)
        {
            // Builds one line per enabled reminder, the name followed by two spaces and a
            // remainder such as "(19:30)", joined by newlines; with none enabled nothing is shown.
            string sTexto = string.Empty;

            if( notificacionRespiro.Parametros.Habilitado)
            {
                sTexto += notificacionRespiro.Parametros.Nombre + "  (";
                sTexto += notificacionRespiro.TextoRestante + ")";
            }

            if (notificacionOjos.Parametros.Habilitado)
            {
                if (sTexto != string.Empty) { sTexto += System.Environment.NewLine; }

                sTexto += notificacionOjos.Parametros.Nombre + "  (";
                sTexto += notificacionOjos.TextoRestante + ")";
            }

            if (notificacionSilla.Parametros.Habilitado)
            {
                if (sTexto != string.Empty) { sTexto += System.Environment.NewLine; }

                sTexto += notificacionSilla.Parametros.Nombre + "  (";
                sTexto += notificacionSilla.TextoRestante + ")";
            }

            if (sTexto != string.Empty)
            {
                notifyIcon1.BalloonTipText = sTexto;
                // A click shows the balloon for 3000 ms and starts the 9-second window.
                if (!bSoloActualizar)
                {
                    notifyIcon1.ShowBalloonTip(3000);
                    dtMostrandoInfo = DateTime.Now;
                }
                else
                {
                    TimeSpan tsTiempoRestante;
                    // Example: after a click at time 0, a refresh 4.2 seconds later finds 4800 ms
                    // left and re-shows with that timeout; once 9 seconds have passed it no longer
                    // re-shows.
                    tsTiempoRestante = dtMostrandoInfo + TimeSpan.FromMilliseconds(9000) - DateTime.Now;

                    if (tsTiempoRestante.TotalMilliseconds > 0)
                        notifyIcon1.ShowBalloonTip((int)Math.Floor(tsTiempoRestante.TotalMilliseconds));
                }
            }
        }

        private void timerInfo_Tick(object sender, EventArgs e)
        {
            MostrarInfo(true);
        }

        /// <summary>
        /// timerInfo runs only between the balloon's shown and closed events, refreshing its text
        /// each 1000 ms.
        /// </summary>
        private void notifyIcon1_BalloonTipShown(object sender, EventArgs e)
        {
            timerInfo.Start();
        }

        private void notifyIcon1_BalloonTipClosed(object sender, EventArgs e)
        {
            timerInfo.Stop();
        }

        private void linkWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.powmodoro.example");
        }

        private void btForzarRespiro_Click(object sender, EventArgs e)
        {
            // Restarting before showing: the notice then counts a full interval from its display, and
            // while another notice shows it retries each second instead of waiting a whole interval.
            notificacionRespiro.Reiniciar();
            notificacionRespiro.MostrarAhora();
        }

        private void btForzarOjos_Click(object sender, EventArgs e)
        {
            notificacionOjos.Reiniciar();
            notificacionOjos.MostrarAhora();
        }

        private void btForzarPostura_Click(object sender, EventArgs e)
        {
            notificacionSilla.Reiniciar();
            notificacionSilla.MostrarAhora();
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Evaluated on each opening, so only enabled reminders are offered and the whole
            // submenu hides when none is enabled.
            btForzarRespiro.Visible = notificacionRespiro.Parametros.Habilitado;
            btForzarOjos.Visible = notificacionOjos.Parametros.Habilitado;
            btForzarPostura.Visible = notificacionSilla.Parametros.Habilitado;
            btForzar.Visible = notificacionRespiro.Parametros.Habilitado || notificacionOjos.Parametros.Habilitado || notificacionSilla.Parametros.Habilitado;
        }
	}
}
