namespace Powmodoro
{
    partial class Notificacion
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerNotificacion = new System.Windows.Forms.Timer(this.components);
            this.timerEsperar = new System.Windows.Forms.Timer(this.components);
            // 
            // timerNotificacion
            // 
            this.timerNotificacion.Interval = 1800000;
            this.timerNotificacion.Tick += new System.EventHandler(this.timerNotificacion_Tick);
            // 
            // timerEsperar
            // 
            this.timerEsperar.Interval = 300000;
            this.timerEsperar.Tick += new System.EventHandler(this.timerEsperar_Tick);
        }

        private System.Windows.Forms.Timer timerNotificacion;
        private System.Windows.Forms.Timer timerEsperar;
    }
}
