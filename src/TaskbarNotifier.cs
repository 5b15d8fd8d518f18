/*
 * Shows one notice window at the right edge of the primary screen's working area. It rises from
 * the bottom, stays, and sinks again, driven by a 20 ms timer that works out its position and
 * countdown from the time elapsed since Show. Set-up calls come first: the background image sets
 * the window's size, and the close image and the rectangles decide what is drawn and what a click
 * hits. Clicks and snooze links are passed on as events. Whenever the window goes hidden, the
 * timer stops and the shared one-notice flag in Globales is cleared.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Powmodoro;

namespace CustomUIControls
{
    /// <summary>
    /// The popup notice: a borderless, top-most window without a taskbar button that comes up at the
    /// bottom right of the screen, stays a while with the time it has left, and goes down again.
    /// </summary>
    public class TaskbarNotifier : Form
    {
        /// <summary>
        /// Null until SetBackgroundBitmap is called; until then the ordinary form background is
        /// painted.
        /// </summary>
        private Bitmap fondo;
        /// <summary>
        /// Null means there is no close button: nothing is drawn for it, and clicks there fall
        /// through to the title, content and notifier checks.
        /// </summary>
        private Bitmap cerrar;
        private Point cerrarPosicion;
        private Font fuenteTitulo = new Font("Tahoma", 11.25F, FontStyle.Bold);
        private Timer timerAnimacion = new Timer();
        /// <summary>
        /// Start of the current showing. Every tick measures from here, so the timer interval only
        /// decides how smooth the movement is.
        /// </summary>
        private DateTime dtInicio;
        /// <summary>
        /// Lengths of the three phases in milliseconds: rising, staying, sinking.
        /// </summary>
        private int iAparecer;
        private int iPermanecer;
        private int iOcultar;
        /// <summary>
        /// Last countdown text set, kept so that the remaining-time area is repainted only when the
        /// text changes, about once a second.
        /// </summary>
        private string sRestante = string.Empty;

        public string TitleText { get; set; }
        public string ContentText { get; set; }
        public Rectangle TitleRectangle { get; set; }
        public Rectangle ContentRectangle { get; set; }
        /// <summary>
        /// Rectangle.Empty here, or for the title or content, skips drawing that text, and since
        /// Contains is then false, that area is never hit by a click.
        /// </summary>
        public Rectangle RemainingRectangle { get; set; }
        /// <summary>
        /// When set, the title or content area under the mouse gets a grey outline.
        /// </summary>
        public bool EnableSelectionRectangle { get; set; }

        public event EventHandler TitleClick;
        public event EventHandler ContentClick;
        public event EventHandler CloseClick;
        public event EventHandler NotifierClick;
        /// <summary>
        /// A snooze link; the sender is its text, the minutes.
        /// </summary>
        public event EventHandler DelayLinkClick;

        public TaskbarNotifier()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            DoubleBuffered = true;
            Font = new Font("Tahoma", 9.75F);
            ForeColor = Color.SteelBlue;

            // Three snooze links, at x = 8, 40 and 72.
            int x = 8;
            foreach (string sMinutos in new string[] { "5", "10", "15" })
            {
                LinkLabel link = new LinkLabel();
                link.Text = sMinutos;
                link.AutoSize = true;
                link.BackColor = Color.Transparent;
                // Placed 24 px above the bottom of the form's size at construction; the bottom
                // anchor keeps that gap when SetBackgroundBitmap later resizes the window.
                link.Location = new Point(x, ClientSize.Height - 24);
                link.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                link.LinkClicked += new LinkLabelLinkClickedEventHandler(link_LinkClicked);
                Controls.Add(link);
                x += 32;
            }

            // 20 ms gives about fifty position updates a second.
            timerAnimacion.Interval = 20;
            timerAnimacion.Tick += new EventHandler(timerAnimacion_Tick);
        }

        // Top-most through the window's style: the TopMost property would take the focus.
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00000008; // WS_EX_TOPMOST
                return cp;
            }
        }

        protected override bool ShowWithoutActivation
        {
            // Showing the notice does not take the focus from the window the user is working in.
            get { return true; }
        }

        /// <summary>
        /// The image is the notice's face and gives its size; pixels of that colour are see-through.
        /// </summary>
        public void SetBackgroundBitmap(Image image, Color transparencyColor)
        {
            // A new Bitmap is made from the image, so the caller's image is not the one drawn.
            fondo = new Bitmap(image);
            Size = fondo.Size;
            TransparencyKey = transparencyColor;
        }

        public void SetCloseBitmap(Image image, Color transparencyColor, Point position)
        {
            cerrar = new Bitmap(image);
            // Unlike the background, whose key colour is applied to the window, the close image
            // has its key colour made transparent in the bitmap itself.
            cerrar.MakeTransparent(transparencyColor);
            cerrarPosicion = position;
        }

        /// <summary>
        /// "" leaves the notice without a close button; any other text names the image's file.
        /// </summary>
        public void SetCloseBitmap(string strFilename, Color transparencyColor, Point position)
        {
            if (strFilename == "")
                cerrar = null;
            else
                SetCloseBitmap(Image.FromFile(strFilename), transparencyColor, position);
        }

        /// <summary>
        /// Brings the notice up over timeToShow ms without taking the focus, keeps it timeToStay ms
        /// and takes it down over timeToHide ms.
        /// </summary>
        public void Show(string strTitle, string strContent, int timeToShow, int timeToStay, int timeToHide)
        {
            TitleText = strTitle;
            ContentText = strContent;
            iAparecer = timeToShow;
            iPermanecer = timeToStay;
            iOcultar = timeToHide;
            dtInicio = DateTime.Now;

            // Only the horizontal place is fixed here; Top is left to the ticks.
            Left = Screen.PrimaryScreen.WorkingArea.Right - Width;
            // A first tick before Show places the window just below the working area (at t near 0,
            // the part outside is about 1), so it does not flash at its final place.
            timerAnimacion_Tick(this, EventArgs.Empty);
            Show();
            // Repaints with the new title and text also when the window was already visible.
            Invalidate();
            timerAnimacion.Start();
        }

        private void timerAnimacion_Tick(object sender, EventArgs e)
        {
            double t = (DateTime.Now - dtInicio).TotalMilliseconds;
            // The part of the notice still below the working area's bottom, from 1 to 0 and back.
            double dFuera;
            // With 500, 20000 and 500 ms: at t = 250, half the window is below the edge; from 500
            // to 20500 it sits fully shown; at 20750 it is half out again; from 21000 on it is
            // hidden. A zero-length phase fails its own comparison, so nothing is divided by zero.
            if (t < iAparecer)
                dFuera = 1 - t / iAparecer;
            else if (t < iAparecer + iPermanecer)
                dFuera = 0;
            else if (t < iAparecer + iPermanecer + iOcultar)
                dFuera = (t - iAparecer - iPermanecer) / iOcultar;
            else
            {
                Hide();
                return;
            }
            // Height * dFuera pixels of the window stay below the working area's bottom.
            Top = Screen.PrimaryScreen.WorkingArea.Bottom - Height + (int)(Height * dFuera);

            // Counts down to the end of the stay, not of the sinking, and holds at 00:00 while the
            // window goes down.
            TimeSpan tsRestante = TimeSpan.FromMilliseconds(Math.Max(0, iAparecer + iPermanecer - t));
            // Whole minutes are not capped at 59, so 65 minutes show as 65:00.
            string sTexto = ((int)tsRestante.TotalMinutes).ToString("00") + ":" + tsRestante.Seconds.ToString("00");
            if (sTexto != sRestante)
            {
                sRestante = sTexto;
                Invalidate(RemainingRectangle);
            }
        }

        /// <summary>
        /// However the notice goes, the next one may show.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible)
            {
                // Stopping the timer keeps its ticks from moving a window that is no longer shown;
                // the next Show sets a new start time before starting it again.
                timerAnimacion.Stop();
                Globales.bMostrandoNotificación = false;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Drawn at the image's own size, with no scaling.
            if (fondo == null)
                base.OnPaintBackground(e);
            else
                e.Graphics.DrawImage(fondo, 0, 0, fondo.Width, fondo.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The close image is drawn before the texts, which paint over it where they overlap.
            if (cerrar != null)
                e.Graphics.DrawImage(cerrar, cerrarPosicion.X, cerrarPosicion.Y, cerrar.Width, cerrar.Height);

            Escribir(e.Graphics, TitleText, fuenteTitulo, TitleRectangle);
            Escribir(e.Graphics, ContentText, Font, ContentRectangle);
            Escribir(e.Graphics, sRestante, Font, RemainingRectangle);

            if (EnableSelectionRectangle)
            {
                // The cursor's screen position is turned into window coordinates to test it
                // against the rectangles.
                Point p = PointToClient(Cursor.Position);
                foreach (Rectangle r in new Rectangle[] { TitleRectangle, ContentRectangle })
                    if (r.Contains(p))
                        e.Graphics.DrawRectangle(Pens.Gray, r);
            }
            // Raises Paint for any other handlers after this drawing.
            base.OnPaint(e);
        }

        // An empty rectangle leaves that text out.
        private void Escribir(Graphics g, string sTexto, Font fuente, Rectangle rect)
        {
            if (!rect.IsEmpty)
                TextRenderer.DrawText(g, sTexto, fuente, rect, ForeColor, TextFormatFlags.WordBreak);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The whole window is repainted on each move so the outline follows the cursor.
            if (EnableSelectionRectangle)
                Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Close button first, then title, then content: only the first area hit raises its own
            // event.
            if (cerrar != null && new Rectangle(cerrarPosicion, cerrar.Size).Contains(e.Location))
            {
                // Because Hide comes first, the timer is already stopped and the shared flag
                // already cleared when CloseClick's handlers run.
                Hide();
                if (CloseClick != null)
                    CloseClick(this, EventArgs.Empty);
            }
            else if (TitleRectangle.Contains(e.Location))
            {
                if (TitleClick != null)
                    TitleClick(this, EventArgs.Empty);
            }
            else if (ContentRectangle.Contains(e.Location))
            {
                if (ContentClick != null)
                    ContentClick(this, EventArgs.Empty);
            }

            // Raised on every click, the close button included, after any area event.
            if (NotifierClick != null)
                NotifierClick(this, EventArgs.Empty);
        }

        private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The sender is the link's text, such as "10", not the link itself.
            if (DelayLinkClick != null)
                DelayLinkClick(((LinkLabel)sender).Text, e);
        }
    }
}
