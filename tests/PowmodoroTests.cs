/*
 * Before each test the settings folder is replaced and a new options window is shown; after it,
 * the notice windows, the reminders and the window are disposed and the folder is deleted. Private
 * fields and handlers are reached by reflection. Buttons and menu items are clicked through
 * PerformClick. Esperar pumps messages so that the WinForms timers behind the notices and the
 * countdowns can fire while a test waits. Saved settings are checked by reading the reminders' XML
 * files back with XmlSerializer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using CustomUIControls;
using NUnit.Framework;

namespace Powmodoro.Tests
{
    /// <summary>
    /// Each job through frmOpciones as Program creates it, with the settings in a new temporary
    /// folder (XDG_DATA_HOME) for every test.
    /// </summary>
    [TestFixture]
    public class PowmodoroTests
    {
        /// <summary>
        /// A folder of its own for each test, deleted with its contents in Limpiar.
        /// </summary>
        private string carpeta;
        private frmOpciones opciones;

        [SetUp]
        public void Preparar()
        {
            // A random name keeps this folder apart from those of other runs.
            carpeta = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(carpeta);
            // Set before the options window is built, so its reminders load and save below this
            // folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", carpeta);
            // The flag is static, so a notice left showing by an earlier test could otherwise hold
            // this one back.
            Globales.bMostrandoNotificación = false;
            opciones = new frmOpciones();
            // Shown as Application.Run in Program would show it.
            opciones.Show();
        }

        [TearDown]
        public void Limpiar()
        {
            // Disposed before the folder is deleted.
            Desechar(opciones);
            Directory.Delete(carpeta, true);
        }

        private static void Desechar(frmOpciones f)
        {
            // Each reminder's notice window is disposed, then the reminder itself, and last the
            // options window, so no window or timer from one test runs on into the next.
            foreach (string s in new string[] { "notificacionRespiro", "notificacionOjos", "notificacionSilla" })
            {
                ((Form)Campo(Campo(f, s), "taskbarNotifier1")).Dispose();
                ((Component)Campo(f, s)).Dispose();
            }
            f.Dispose();
        }

        private static object Campo(object o, string sNombre)
        {
            // Reads private instance fields only. A wrong name makes GetField return null and this
            // line throw a NullReferenceException.
            return o.GetType().GetField(sNombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void Llamar(object o, string sMetodo, params object[] args)
        {
            // Works the same way for private methods; an exception thrown inside the method comes
            // out wrapped in a TargetInvocationException.
            o.GetType().GetMethod(sMetodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        private static void Esperar(int iMilisegundos)
        {
            // Pumps the message loop while waiting, since WinForms timers fire through messages
            // and a bare Sleep would hold them back.
            DateTime dtFin = DateTime.Now.AddMilliseconds(iMilisegundos);
            while (DateTime.Now < dtFin)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private Notificacion Recordatorio(string sCampo)
        {
            return (Notificacion)Campo(opciones, sCampo);
        }

        private TaskbarNotifier Aviso(string sCampo)
        {
            return (TaskbarNotifier)Campo(Recordatorio(sCampo), "taskbarNotifier1");
        }

        private bool Corriendo(string sCampo)
        {
            // A reminder counts as running while its countdown timer is enabled.
            return ((System.Windows.Forms.Timer)Campo(Recordatorio(sCampo), "timerNotificacion")).Enabled;
        }

        private object Fila(int i, string sControl)
        {
            // Rows uParametros1, 2 and 3 hold the break, eyes and posture reminders, in that
            // order.
            return Campo(Campo(opciones, "uParametros" + i), sControl);
        }

        private void Pulsar(string sBoton)
        {
            object boton = Campo(opciones, sBoton);
            // Form buttons and tray-menu items both have PerformClick but share no type that
            // declares it.
            if (boton is Button)
                ((Button)boton).PerformClick();
            else
                ((ToolStripItem)boton).PerformClick();
        }

        private NotificacionBase Guardado(string sNombreInterno)
        {
            // Every subfolder is searched, so the test does not depend on where below
            // XDG_DATA_HOME the files are written; the first match is read.
            string[] archivos = Directory.GetFiles(carpeta, sNombreInterno + ".xml", SearchOption.AllDirectories);
            using (StreamReader lector = new StreamReader(archivos[0]))
                return (NotificacionBase)new XmlSerializer(typeof(NotificacionBase)).Deserialize(lector);
        }

        [Test]
        public void Arranque_SinAjustesGuardados_LosTresCorrenConLosValoresPorDefecto()
        {
            // Defaults with nothing saved: a 25-minute break interval, which is 25 × 60000 =
            // 1500000 ms, a 20-second eyes duration, and a 15-minute posture interval.
            Assert.AreEqual("Opciones powmodoro", opciones.Text);
            Assert.IsTrue(((NotifyIcon)Campo(opciones, "notifyIcon1")).Visible);
            Assert.IsTrue(Corriendo("notificacionRespiro") && Corriendo("notificacionOjos") && Corriendo("notificacionSilla"));
            Assert.IsFalse(Recordatorio("notificacionRespiro").Cargar());

            Assert.AreEqual("¡Tómate un respiro!", ((CheckBox)Fila(1, "chkHabilitado")).Text);
            Assert.AreEqual(25m, ((NumericUpDown)Fila(1, "nudIntervaloMin")).Value);
            Assert.AreEqual(20m, ((NumericUpDown)Fila(2, "nudDuracionSeg")).Value);
            Assert.AreEqual(15m, ((NumericUpDown)Fila(3, "nudIntervaloMin")).Value);
            Assert.AreEqual(1500000, Recordatorio("notificacionRespiro").Parametros.Intervalo);
        }

        [Test]
        public void Opciones_AceptarGuardaCadaRecordatorioYApagaElDesactivado()
        {
            // Closing the window only hides it; the same object is shown again.
            opciones.Close();
            Assert.IsFalse(opciones.Visible || opciones.IsDisposed);
            opciones.Show();
            // A shutdown or logoff is not held back.
            FormClosingEventArgs apagado = new FormClosingEventArgs(CloseReason.WindowsShutDown, false);
            // The handler is called directly with a shutdown reason, which must leave Cancel
            // false.
            Llamar(opciones, "frmOpciones_FormClosing", null, apagado);
            Assert.IsFalse(apagado.Cancel);

            // The interval can't be entered as zero.
            Assert.AreEqual(1m, ((NumericUpDown)Fila(1, "nudIntervaloMin")).Minimum);
            ((NumericUpDown)Fila(1, "nudIntervaloMin")).Value = 30;
            ((NumericUpDown)Fila(1, "nudDuracionSeg")).Value = 15;
            ((CheckBox)Fila(3, "chkHabilitado")).Checked = false;
            // Accept saves 30 × 60000 = 1800000 ms as the interval. The minutes field of the
            // duration still holds its 3, so the duration is 3 × 60000 + 15 × 1000 = 195000 ms.
            Pulsar("btAceptar");

            Assert.IsFalse(opciones.Visible);
            Assert.AreEqual(1800000, Guardado("Respiro").Intervalo);
            Assert.AreEqual(195000, Guardado("Respiro").Duracion);
            // Files are named by the internal names Respiro, Ojos and Posición, not by the field
            // names.
            Assert.IsFalse(Guardado("Posición").Habilitado);
            Assert.IsTrue(Guardado("Ojos").Habilitado);
            Assert.IsFalse(Corriendo("notificacionSilla"));
            Assert.IsTrue(Corriendo("notificacionRespiro"));
        }

        [Test]
        public void AjustesGuardados_VuelvenAlArrancarYAlAbrirOpciones()
        {
            ((NumericUpDown)Fila(2, "nudIntervaloMin")).Value = 50;
            ((CheckBox)Fila(3, "chkHabilitado")).Checked = false;
            Pulsar("btAceptar");

            // A new start reads what was saved.
            Desechar(opciones);
            // A second window built from the same folder, without Show, is a new start: row 2's 50
            // minutes come back as 3000000 ms.
            opciones = new frmOpciones();
            Assert.AreEqual(50m, ((NumericUpDown)Fila(2, "nudIntervaloMin")).Value);
            Assert.AreEqual(3000000, Recordatorio("notificacionOjos").Parametros.Intervalo);
            Assert.IsFalse(((CheckBox)Fila(3, "chkHabilitado")).Checked);
            Assert.IsFalse(Corriendo("notificacionSilla"));

            // "Opciones" drops an edit that was never accepted.
            ((NumericUpDown)Fila(2, "nudIntervaloMin")).Value = 60;
            Pulsar("mnuOpciones");
            Assert.IsTrue(opciones.Visible);
            Assert.AreEqual(50m, ((NumericUpDown)Fila(2, "nudIntervaloMin")).Value);
        }

        [Test]
        public void Avisos_UnoALaVez_ElForzadoEsperaAQueSeVayaElOtro()
        {
            // The first notice forced on screen sets the shared flag.
            Pulsar("btForzarRespiro");
            Assert.IsTrue(Aviso("notificacionRespiro").Visible);
            Assert.IsTrue(Globales.bMostrandoNotificación);

            // The eyes notice is forced while the break notice is up; after 1.2 s it is still not
            // shown.
            Pulsar("btForzarOjos");
            Esperar(1200);
            Assert.IsFalse(Aviso("notificacionOjos").Visible);

            // The close button at the break notice's close position.
            Llamar(Aviso("notificacionRespiro"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 475, 57, 0));
            // The close click takes the break notice down and clears the flag, and the waiting
            // eyes notice shows within the next 1.2 s.
            Assert.IsFalse(Aviso("notificacionRespiro").Visible);
            Esperar(1200);
            Assert.IsTrue(Aviso("notificacionOjos").Visible);
        }

        [Test]
        public void Avisos_SeVanSolosTrasSuDuracionYLaPosturaConUnClic()
        {
            Notificacion silla = Recordatorio("notificacionSilla");
            // A 100 ms stay lets the notice rise, stay and sink within the 1.5 s wait.
            silla.Parametros.Duracion = 100;
            silla.MostrarAhora();
            Assert.IsTrue(Aviso("notificacionSilla").Visible);
            Esperar(1500);
            Assert.IsFalse(Aviso("notificacionSilla").Visible);
            Assert.IsFalse(Globales.bMostrandoNotificación);

            silla.MostrarAhora();
            // The posture notice has no close button, yet a click anywhere on it must take it down
            // and clear the flag.
            Llamar(Aviso("notificacionSilla"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.IsFalse(Aviso("notificacionSilla").Visible);
            Assert.IsFalse(Globales.bMostrandoNotificación);
        }

        [Test]
        public void Posponer_ElEnlace10QuitaElAvisoYLoVuelveAMostrarEn10Minutos()
        {
            Recordatorio("notificacionRespiro").MostrarAhora();
            LinkLabel enlace10 = null;
            // The snooze links are told apart by their text.
            foreach (Control c in Aviso("notificacionRespiro").Controls)
                if (c.Text == "10")
                    enlace10 = (LinkLabel)c;
            // OnLinkClicked runs the same path as a real click, ending in DelayLinkClick with "10"
            // as its sender.
            Llamar(enlace10, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(enlace10.Links[0]));

            Assert.IsFalse(Aviso("notificacionRespiro").Visible);
            Assert.IsFalse(Globales.bMostrandoNotificación);
            System.Windows.Forms.Timer esperar = (System.Windows.Forms.Timer)Campo(Recordatorio("notificacionRespiro"), "timerEsperar");
            Assert.IsTrue(esperar.Enabled);
            // Ten minutes of snooze give 10 × 60000 = 600000 ms.
            Assert.AreEqual(10 * 60 * 1000, esperar.Interval);
        }

        [Test]
        public void Globo_ClicIzquierdoMuestraLosActivosConSuTiempoYSeRefresca()
        {
            NotifyIcon icono = (NotifyIcon)Campo(opciones, "notifyIcon1");
            // A right click leaves the balloon text empty.
            Llamar(opciones, "notifyIcon1_MouseClick", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            Assert.AreEqual(string.Empty, icono.BalloonTipText ?? string.Empty);

            ((NumericUpDown)Fila(1, "nudIntervaloMin")).Value = 65;
            ((CheckBox)Fila(3, "chkHabilitado")).Checked = false;
            Pulsar("btAceptar");
            Llamar(opciones, "notifyIcon1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

            string[] lineas = icono.BalloonTipText.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            // Posture is off, so only two lines come back. Each line holds the name, two spaces,
            // and the time left in parentheses; the time is 65:00 or 64:59 depending on whether a
            // second has passed, and 45 minutes is the eyes default.
            Assert.AreEqual(2, lineas.Length);
            StringAssert.IsMatch(@"^¡Tómate un respiro!  \((65:00|64:59)\)$", lineas[0]);
            StringAssert.IsMatch(@"^Descansa los ojos  \((45:00|44:59)\)$", lineas[1]);

            Esperar(1500);
            // The info timer keeps running after the balloon shows, to refresh it.
            Assert.IsTrue(((System.Windows.Forms.Timer)Campo(opciones, "timerInfo")).Enabled);
        }

        [Test]
        public void Menu_MostrarAhoraListaSoloLosActivosYSalirTermina()
        {
            ToolStripItem forzar = (ToolStripItem)Campo(opciones, "btForzar");
            Recordatorio("notificacionOjos").Habilitar(false);
            Llamar(opciones, "contextMenuStrip1_Opening", null, new CancelEventArgs());
            Assert.IsTrue(((ToolStripItem)Campo(opciones, "btForzarRespiro")).Available);
            Assert.IsFalse(((ToolStripItem)Campo(opciones, "btForzarOjos")).Available);
            // The parent "show now" item stays while at least one reminder is enabled.
            Assert.IsTrue(forzar.Available);

            Recordatorio("notificacionRespiro").Habilitar(false);
            Recordatorio("notificacionSilla").Habilitar(false);
            Llamar(opciones, "contextMenuStrip1_Opening", null, new CancelEventArgs());
            // With all three reminders disabled, the parent item is hidden as well.
            Assert.IsFalse(forzar.Available);

            Pulsar("mnuSalir");
            // Salir ends the program by disposing the options window.
            Assert.IsTrue(opciones.IsDisposed);
        }

        [Test]
        public void ReiniciarContadores_VuelveAlIntervaloCompletoYNoEnciendeElApagado()
        {
            Notificacion respiro = Recordatorio("notificacionRespiro");
            // Moving the start 10 minutes back leaves 25 − 10 = 15 minutes, so the text starts
            // with "1".
            typeof(Notificacion).GetField("dtComienzo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(respiro, DateTime.Now.AddMinutes(-10));
            StringAssert.StartsWith("1", respiro.TextoRestante);
            Recordatorio("notificacionSilla").Habilitar(false);

            Pulsar("btReiniciar");
            // After the restart the full 25 minutes are back, or one second less.
            Assert.That(respiro.TextoRestante, Is.EqualTo("25:00").Or.EqualTo("24:59"));
            Assert.IsTrue(Corriendo("notificacionRespiro"));
            Assert.IsFalse(Corriendo("notificacionSilla"));

            // A zero interval is stored, and restarting or showing then keeps the timer's last one.
            respiro.Intervalo(0);
            Pulsar("btReiniciar");
            Pulsar("btForzarRespiro");
            Assert.IsTrue(Corriendo("notificacionRespiro"));
        }

        [Test]
        public void Web_ElEnlaceAbreLaDireccionEnElNavegador()
        {
            string guion = Path.Combine(carpeta, "navegador.sh");
            string abierto = Path.Combine(carpeta, "abierto.txt");
            File.WriteAllText(guion, "echo \"$1\" > '" + abierto + "'\n");
            // BROWSER is read with %s replaced by the address.
            Environment.SetEnvironmentVariable("BROWSER", "sh " + guion + " %s");

            try
            {
                Llamar(opciones, "linkWeb_LinkClicked", null, null);
            }
            catch (TargetInvocationException e)
            {
                // Only a failure of the shell launch itself turns into an ignored test; any other
                // exception fails it.
                if (!(e.InnerException is Win32Exception))
                    throw;
                Assert.Ignore("This runtime's shell execute does not hand web addresses to xdg-open: " + e.InnerException.Message);
            }
            // Waits up to 100 × 100 ms = 10 s for the file to appear, then 200 ms more so the
            // write is finished.
            for (int i = 0; i < 100 && !File.Exists(abierto); i++)
                Thread.Sleep(100);
            Thread.Sleep(200);
            Assert.AreEqual("http://www.powmodoro.example", File.ReadAllText(abierto).Trim());
        }
    }
}
