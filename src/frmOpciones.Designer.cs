namespace Powmodoro
{
    partial class frmOpciones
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpciones));
            this.btAceptar = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuOpciones = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSalir = new System.Windows.Forms.ToolStripMenuItem();
            this.btReiniciar = new System.Windows.Forms.Button();
            this.timerInfo = new System.Windows.Forms.Timer(this.components);
            this.linkWeb = new System.Windows.Forms.LinkLabel();
            this.btForzar = new System.Windows.Forms.ToolStripMenuItem();
            this.btForzarRespiro = new System.Windows.Forms.ToolStripMenuItem();
            this.btForzarOjos = new System.Windows.Forms.ToolStripMenuItem();
            this.btForzarPostura = new System.Windows.Forms.ToolStripMenuItem();
            this.uParametros3 = new Powmodoro.uParametros();
            this.uParametros2 = new Powmodoro.uParametros();
            this.uParametros1 = new Powmodoro.uParametros();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btAceptar
            // 
            this.btAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAceptar.BackColor = System.Drawing.Color.SteelBlue;
            this.btAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAceptar.ForeColor = System.Drawing.Color.Azure;
            this.btAceptar.Location = new System.Drawing.Point(537, 281);
            this.btAceptar.Margin = new System.Windows.Forms.Padding(4);
            this.btAceptar.Name = "btAceptar";
            this.btAceptar.Size = new System.Drawing.Size(100, 32);
            this.btAceptar.TabIndex = 0;
            this.btAceptar.Text = "Aceptar";
            this.btAceptar.UseVisualStyleBackColor = false;
            this.btAceptar.Click += new System.EventHandler(this.btAceptar_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipTitle = "Powmodoro";
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Powmodoro";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.BalloonTipClosed += new System.EventHandler(this.notifyIcon1_BalloonTipClosed);
            this.notifyIcon1.BalloonTipShown += new System.EventHandler(this.notifyIcon1_BalloonTipShown);
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btForzar,
            this.mnuOpciones,
            this.mnuSalir});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 92);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // mnuOpciones
            // 
            this.mnuOpciones.Name = "mnuOpciones";
            this.mnuOpciones.Size = new System.Drawing.Size(152, 22);
            this.mnuOpciones.Text = "Opciones";
            this.mnuOpciones.Click += new System.EventHandler(this.mnuOpciones_Click);
            // 
            // mnuSalir
            // 
            this.mnuSalir.Name = "mnuSalir";
            this.mnuSalir.Size = new System.Drawing.Size(152, 22);
            this.mnuSalir.Text = "Salir";
            this.mnuSalir.Click += new System.EventHandler(this.mnuSalir_Click);
            // 
            // btReiniciar
            // 
            this.btReiniciar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btReiniciar.BackColor = System.Drawing.Color.SteelBlue;
            this.btReiniciar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btReiniciar.ForeColor = System.Drawing.Color.Azure;
            this.btReiniciar.Location = new System.Drawing.Point(13, 281);
            this.btReiniciar.Margin = new System.Windows.Forms.Padding(4);
            this.btReiniciar.Name = "btReiniciar";
            this.btReiniciar.Size = new System.Drawing.Size(172, 32);
            this.btReiniciar.TabIndex = 39;
            this.btReiniciar.Text = "Reiniciar contadores";
            this.btReiniciar.UseVisualStyleBackColor = false;
            this.btReiniciar.Click += new System.EventHandler(this.btReiniciar_Click);
            // 
            // timerInfo
            // 
            this.timerInfo.Interval = 1000;
            this.timerInfo.Tick += new System.EventHandler(this.timerInfo_Tick);
            // 
            // linkWeb
            // 
            this.linkWeb.ActiveLinkColor = System.Drawing.Color.DeepSkyBlue;
            this.linkWeb.AutoSize = true;
            this.linkWeb.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkWeb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(190)))), ((int)(((byte)(226)))));
            this.linkWeb.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(190)))), ((int)(((byte)(226)))));
            this.linkWeb.Location = new System.Drawing.Point(284, 297);
            this.linkWeb.Name = "linkWeb";
            this.linkWeb.Size = new System.Drawing.Size(86, 16);
            this.linkWeb.TabIndex = 43;
            this.linkWeb.TabStop = true;
            this.linkWeb.Text = "www.powmodoro.example";
            this.linkWeb.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this.linkWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWeb_LinkClicked);
            // 
            // btForzar
            // 
            this.btForzar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btForzarRespiro,
            this.btForzarOjos,
            this.btForzarPostura});
            this.btForzar.Name = "btForzar";
            this.btForzar.Size = new System.Drawing.Size(152, 22);
            this.btForzar.Text = "Mostrar ahora";
            // 
            // btForzarRespiro
            // 
            this.btForzarRespiro.Name = "btForzarRespiro";
            this.btForzarRespiro.Size = new System.Drawing.Size(167, 22);
            this.btForzarRespiro.Text = "¡Tómate un respiro!";
            this.btForzarRespiro.Click += new System.EventHandler(this.btForzarRespiro_Click);
            // 
            // btForzarOjos
            // 
            this.btForzarOjos.Name = "btForzarOjos";
            this.btForzarOjos.Size = new System.Drawing.Size(167, 22);
            this.btForzarOjos.Text = "Descansa los ojos";
            this.btForzarOjos.Click += new System.EventHandler(this.btForzarOjos_Click);
            // 
            // btForzarPostura
            // 
            this.btForzarPostura.Name = "btForzarPostura";
            this.btForzarPostura.Size = new System.Drawing.Size(167, 22);
            this.btForzarPostura.Text = "Corrección de postura";
            this.btForzarPostura.Click += new System.EventHandler(this.btForzarPostura_Click);
            // 
            // uParametros3
            // 
            this.uParametros3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uParametros3.BackColor = System.Drawing.Color.White;
            this.uParametros3.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.uParametros3.ForeColor = System.Drawing.Color.SteelBlue;
            this.uParametros3.Location = new System.Drawing.Point(13, 186);
            this.uParametros3.Margin = new System.Windows.Forms.Padding(4);
            this.uParametros3.Name = "uParametros3";
            this.uParametros3.Parametros = null;
            this.uParametros3.Size = new System.Drawing.Size(624, 65);
            this.uParametros3.TabIndex = 42;
            // 
            // uParametros2
            // 
            this.uParametros2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uParametros2.BackColor = System.Drawing.Color.White;
            this.uParametros2.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.uParametros2.ForeColor = System.Drawing.Color.SteelBlue;
            this.uParametros2.Location = new System.Drawing.Point(13, 103);
            this.uParametros2.Margin = new System.Windows.Forms.Padding(4);
            this.uParametros2.Name = "uParametros2";
            this.uParametros2.Parametros = null;
            this.uParametros2.Size = new System.Drawing.Size(624, 65);
            this.uParametros2.TabIndex = 41;
            // 
            // uParametros1
            // 
            this.uParametros1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uParametros1.BackColor = System.Drawing.Color.White;
            this.uParametros1.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.uParametros1.ForeColor = System.Drawing.Color.SteelBlue;
            this.uParametros1.Location = new System.Drawing.Point(13, 20);
            this.uParametros1.Margin = new System.Windows.Forms.Padding(4);
            this.uParametros1.Name = "uParametros1";
            this.uParametros1.Parametros = null;
            this.uParametros1.Size = new System.Drawing.Size(624, 65);
            this.uParametros1.TabIndex = 40;
            // 
            // frmOpciones
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(654, 326);
            this.Controls.Add(this.uParametros3);
            this.Controls.Add(this.uParametros2);
            this.Controls.Add(this.uParametros1);
            this.Controls.Add(this.btReiniciar);
            this.Controls.Add(this.btAceptar);
            this.Controls.Add(this.linkWeb);
            this.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.SteelBlue;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOpciones";
            this.Text = "Opciones powmodoro";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOpciones_FormClosing);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btAceptar;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuOpciones;
        private System.Windows.Forms.ToolStripMenuItem mnuSalir;
        private System.Windows.Forms.Button btReiniciar;
        private uParametros uParametros1;
        private uParametros uParametros2;
        private uParametros uParametros3;
        private System.Windows.Forms.Timer timerInfo;
        private System.Windows.Forms.LinkLabel linkWeb;
        private System.Windows.Forms.ToolStripMenuItem btForzar;
        private System.Windows.Forms.ToolStripMenuItem btForzarRespiro;
        private System.Windows.Forms.ToolStripMenuItem btForzarOjos;
        private System.Windows.Forms.ToolStripMenuItem btForzarPostura;
    }
}
