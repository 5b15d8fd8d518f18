namespace Powmodoro
{
    partial class uParametros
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
            this.chkHabilitado = new System.Windows.Forms.CheckBox();
            this.lblIntervalo = new System.Windows.Forms.Label();
            this.nudIntervaloMin = new System.Windows.Forms.NumericUpDown();
            this.nudIntervaloSeg = new System.Windows.Forms.NumericUpDown();
            this.lblDuracion = new System.Windows.Forms.Label();
            this.nudDuracionMin = new System.Windows.Forms.NumericUpDown();
            this.nudDuracionSeg = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervaloMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervaloSeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDuracionMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDuracionSeg)).BeginInit();
            this.SuspendLayout();
            // 
            // chkHabilitado
            // 
            this.chkHabilitado.AutoSize = true;
            this.chkHabilitado.Location = new System.Drawing.Point(8, 4);
            this.chkHabilitado.Name = "chkHabilitado";
            this.chkHabilitado.TabIndex = 0;
            // 
            // lblIntervalo
            // 
            this.lblIntervalo.AutoSize = true;
            this.lblIntervalo.Location = new System.Drawing.Point(28, 36);
            this.lblIntervalo.Name = "lblIntervalo";
            this.lblIntervalo.Text = "Intervalo (min, s)";
            // 
            // nudIntervaloMin
            // 
            this.nudIntervaloMin.Location = new System.Drawing.Point(180, 33);
            this.nudIntervaloMin.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudIntervaloMin.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudIntervaloMin.Name = "nudIntervaloMin";
            this.nudIntervaloMin.Size = new System.Drawing.Size(55, 26);
            this.nudIntervaloMin.TabIndex = 1;
            this.nudIntervaloMin.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nudIntervaloSeg
            // 
            this.nudIntervaloSeg.Location = new System.Drawing.Point(240, 33);
            this.nudIntervaloSeg.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nudIntervaloSeg.Name = "nudIntervaloSeg";
            this.nudIntervaloSeg.Size = new System.Drawing.Size(55, 26);
            this.nudIntervaloSeg.TabIndex = 2;
            // 
            // lblDuracion
            // 
            this.lblDuracion.AutoSize = true;
            this.lblDuracion.Location = new System.Drawing.Point(330, 36);
            this.lblDuracion.Name = "lblDuracion";
            this.lblDuracion.Text = "Duración (min, s)";
            // 
            // nudDuracionMin
            // 
            this.nudDuracionMin.Location = new System.Drawing.Point(480, 33);
            this.nudDuracionMin.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudDuracionMin.Name = "nudDuracionMin";
            this.nudDuracionMin.Size = new System.Drawing.Size(55, 26);
            this.nudDuracionMin.TabIndex = 3;
            // 
            // nudDuracionSeg
            // 
            this.nudDuracionSeg.Location = new System.Drawing.Point(540, 33);
            this.nudDuracionSeg.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nudDuracionSeg.Name = "nudDuracionSeg";
            this.nudDuracionSeg.Size = new System.Drawing.Size(55, 26);
            this.nudDuracionSeg.TabIndex = 4;
            // 
            // uParametros
            // 
            this.Controls.Add(this.chkHabilitado);
            this.Controls.Add(this.lblIntervalo);
            this.Controls.Add(this.nudIntervaloMin);
            this.Controls.Add(this.nudIntervaloSeg);
            this.Controls.Add(this.lblDuracion);
            this.Controls.Add(this.nudDuracionMin);
            this.Controls.Add(this.nudDuracionSeg);
            this.Name = "uParametros";
            this.Size = new System.Drawing.Size(624, 65);
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervaloMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervaloSeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDuracionMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDuracionSeg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkHabilitado;
        private System.Windows.Forms.Label lblIntervalo;
        private System.Windows.Forms.NumericUpDown nudIntervaloMin;
        private System.Windows.Forms.NumericUpDown nudIntervaloSeg;
        private System.Windows.Forms.Label lblDuracion;
        private System.Windows.Forms.NumericUpDown nudDuracionMin;
        private System.Windows.Forms.NumericUpDown nudDuracionSeg;
    }
}
