namespace W_Pump
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblFlow = new System.Windows.Forms.Label();
            this.m_lblHead = new System.Windows.Forms.Label();
            this.m_lblSpeed = new System.Windows.Forms.Label();
            this.m_lblNs = new System.Windows.Forms.Label();
            this.m_lblSize = new System.Windows.Forms.Label();
            this.m_lblVelo = new System.Windows.Forms.Label();
            this.m_lblRange = new System.Windows.Forms.Label();
            this.m_lblPumps = new System.Windows.Forms.Label();
            this.m_lblMsg = new System.Windows.Forms.Label();
            this.m_txtFlow = new System.Windows.Forms.TextBox();
            this.m_txtHead = new System.Windows.Forms.TextBox();
            this.m_txtSpeed = new System.Windows.Forms.TextBox();
            this.m_txtNs = new System.Windows.Forms.TextBox();
            this.m_txtSize = new System.Windows.Forms.TextBox();
            this.m_txtVelo = new System.Windows.Forms.TextBox();
            this.m_txtRange = new System.Windows.Forms.TextBox();
            this.m_btnSelect = new System.Windows.Forms.Button();
            this.m_btnNs = new System.Windows.Forms.Button();
            this.m_btnFlow = new System.Windows.Forms.Button();
            this.m_btnHead = new System.Windows.Forms.Button();
            this.m_lstPumps = new System.Windows.Forms.ListBox();
            this.m_pnlGraph = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // m_lblFlow
            // 
            this.m_lblFlow.AutoSize = true;
            this.m_lblFlow.Location = new System.Drawing.Point(12, 15);
            this.m_lblFlow.Name = "m_lblFlow";
            this.m_lblFlow.Text = "流量 (L/min)";
            // 
            // m_lblHead
            // 
            this.m_lblHead.AutoSize = true;
            this.m_lblHead.Location = new System.Drawing.Point(12, 41);
            this.m_lblHead.Name = "m_lblHead";
            this.m_lblHead.Text = "水頭 (m)";
            // 
            // m_lblSpeed
            // 
            this.m_lblSpeed.AutoSize = true;
            this.m_lblSpeed.Location = new System.Drawing.Point(12, 67);
            this.m_lblSpeed.Name = "m_lblSpeed";
            this.m_lblSpeed.Text = "回転数 (rpm)";
            // 
            // m_lblNs
            // 
            this.m_lblNs.AutoSize = true;
            this.m_lblNs.Location = new System.Drawing.Point(12, 93);
            this.m_lblNs.Name = "m_lblNs";
            this.m_lblNs.Text = "比速度 Ns";
            // 
            // m_lblSize
            // 
            this.m_lblSize.AutoSize = true;
            this.m_lblSize.Location = new System.Drawing.Point(12, 159);
            this.m_lblSize.Name = "m_lblSize";
            this.m_lblSize.Text = "口径 (mm)";
            // 
            // m_lblVelo
            // 
            this.m_lblVelo.AutoSize = true;
            this.m_lblVelo.Location = new System.Drawing.Point(12, 185);
            this.m_lblVelo.Name = "m_lblVelo";
            this.m_lblVelo.Text = "吐出流速 (m/s)";
            // 
            // m_lblRange
            // 
            this.m_lblRange.AutoSize = true;
            this.m_lblRange.Location = new System.Drawing.Point(12, 211);
            this.m_lblRange.Name = "m_lblRange";
            this.m_lblRange.Text = "機種範囲";
            // 
            // m_lblPumps
            // 
            this.m_lblPumps.AutoSize = true;
            this.m_lblPumps.Location = new System.Drawing.Point(12, 240);
            this.m_lblPumps.Name = "m_lblPumps";
            this.m_lblPumps.Text = "候補機種";
            // 
            // m_lblMsg
            // 
            this.m_lblMsg.AutoSize = true;
            this.m_lblMsg.ForeColor = System.Drawing.Color.Red;
            this.m_lblMsg.Location = new System.Drawing.Point(12, 370);
            this.m_lblMsg.Name = "m_lblMsg";
            // 
            // m_txtFlow
            // 
            this.m_txtFlow.Location = new System.Drawing.Point(110, 12);
            this.m_txtFlow.Name = "m_txtFlow";
            this.m_txtFlow.Size = new System.Drawing.Size(80, 19);
            // 
            // m_txtHead
            // 
            this.m_txtHead.Location = new System.Drawing.Point(110, 38);
            this.m_txtHead.Name = "m_txtHead";
            this.m_txtHead.Size = new System.Drawing.Size(80, 19);
            // 
            // m_txtSpeed
            // 
            this.m_txtSpeed.Location = new System.Drawing.Point(110, 64);
            this.m_txtSpeed.Name = "m_txtSpeed";
            this.m_txtSpeed.Size = new System.Drawing.Size(80, 19);
            // 
            // m_txtNs
            // 
            this.m_txtNs.Location = new System.Drawing.Point(110, 90);
            this.m_txtNs.Name = "m_txtNs";
            this.m_txtNs.Size = new System.Drawing.Size(80, 19);
            // 
            // m_txtSize
            // 
            this.m_txtSize.Location = new System.Drawing.Point(110, 156);
            this.m_txtSize.Name = "m_txtSize";
            this.m_txtSize.ReadOnly = true;
            this.m_txtSize.Size = new System.Drawing.Size(80, 19);
            // 
            // m_txtVelo
            // 
            this.m_txtVelo.Location = new System.Drawing.Point(110, 182);
            this.m_txtVelo.Name = "m_txtVelo";
            this.m_txtVelo.ReadOnly = true;
            this.m_txtVelo.Size = new System.Drawing.Size(80, 19);
            // 
            // m_txtRange
            // 
            this.m_txtRange.Location = new System.Drawing.Point(110, 208);
            this.m_txtRange.Name = "m_txtRange";
            this.m_txtRange.ReadOnly = true;
            this.m_txtRange.Size = new System.Drawing.Size(80, 19);
            // 
            // m_btnSelect
            // 
            this.m_btnSelect.Location = new System.Drawing.Point(196, 10);
            this.m_btnSelect.Name = "m_btnSelect";
            this.m_btnSelect.Size = new System.Drawing.Size(80, 23);
            this.m_btnSelect.Text = "選定";
            this.m_btnSelect.Click += new System.EventHandler(this.m_btnSelect_Click);
            // 
            // m_btnNs
            // 
            this.m_btnNs.Location = new System.Drawing.Point(12, 120);
            this.m_btnNs.Name = "m_btnNs";
            this.m_btnNs.Size = new System.Drawing.Size(86, 23);
            this.m_btnNs.Text = "比速度計算";
            this.m_btnNs.Click += new System.EventHandler(this.m_btnNs_Click);
            // 
            // m_btnFlow
            // 
            this.m_btnFlow.Location = new System.Drawing.Point(104, 120);
            this.m_btnFlow.Name = "m_btnFlow";
            this.m_btnFlow.Size = new System.Drawing.Size(86, 23);
            this.m_btnFlow.Text = "流量計算";
            this.m_btnFlow.Click += new System.EventHandler(this.m_btnFlow_Click);
            // 
            // m_btnHead
            // 
            this.m_btnHead.Location = new System.Drawing.Point(196, 120);
            this.m_btnHead.Name = "m_btnHead";
            this.m_btnHead.Size = new System.Drawing.Size(80, 23);
            this.m_btnHead.Text = "水頭計算";
            this.m_btnHead.Click += new System.EventHandler(this.m_btnHead_Click);
            // 
            // m_lstPumps
            // 
            this.m_lstPumps.ItemHeight = 16;
            this.m_lstPumps.Location = new System.Drawing.Point(12, 256);
            this.m_lstPumps.Name = "m_lstPumps";
            this.m_lstPumps.Size = new System.Drawing.Size(178, 100);
            // 
            // m_pnlGraph
            // 
            this.m_pnlGraph.BackColor = System.Drawing.Color.White;
            this.m_pnlGraph.Location = new System.Drawing.Point(290, 12);
            this.m_pnlGraph.Name = "m_pnlGraph";
            this.m_pnlGraph.Size = new System.Drawing.Size(540, 380);
            this.m_pnlGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.m_pnlGraph_Paint);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(842, 404);
            this.Controls.Add(this.m_lblFlow);
            this.Controls.Add(this.m_lblHead);
            this.Controls.Add(this.m_lblSpeed);
            this.Controls.Add(this.m_lblNs);
            this.Controls.Add(this.m_lblSize);
            this.Controls.Add(this.m_lblVelo);
            this.Controls.Add(this.m_lblRange);
            this.Controls.Add(this.m_lblPumps);
            this.Controls.Add(this.m_lblMsg);
            this.Controls.Add(this.m_txtFlow);
            this.Controls.Add(this.m_txtHead);
            this.Controls.Add(this.m_txtSpeed);
            this.Controls.Add(this.m_txtNs);
            this.Controls.Add(this.m_txtSize);
            this.Controls.Add(this.m_txtVelo);
            this.Controls.Add(this.m_txtRange);
            this.Controls.Add(this.m_btnSelect);
            this.Controls.Add(this.m_btnNs);
            this.Controls.Add(this.m_btnFlow);
            this.Controls.Add(this.m_btnHead);
            this.Controls.Add(this.m_lstPumps);
            this.Controls.Add(this.m_pnlGraph);
            this.Name = "Form1";
            this.Text = "W_Pump";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label m_lblFlow;
        private System.Windows.Forms.Label m_lblHead;
        private System.Windows.Forms.Label m_lblSpeed;
        private System.Windows.Forms.Label m_lblNs;
        private System.Windows.Forms.Label m_lblSize;
        private System.Windows.Forms.Label m_lblVelo;
        private System.Windows.Forms.Label m_lblRange;
        private System.Windows.Forms.Label m_lblPumps;
        private System.Windows.Forms.Label m_lblMsg;
        private System.Windows.Forms.TextBox m_txtFlow;
        private System.Windows.Forms.TextBox m_txtHead;
        private System.Windows.Forms.TextBox m_txtSpeed;
        private System.Windows.Forms.TextBox m_txtNs;
        private System.Windows.Forms.TextBox m_txtSize;
        private System.Windows.Forms.TextBox m_txtVelo;
        private System.Windows.Forms.TextBox m_txtRange;
        private System.Windows.Forms.Button m_btnSelect;
        private System.Windows.Forms.Button m_btnNs;
        private System.Windows.Forms.Button m_btnFlow;
        private System.Windows.Forms.Button m_btnHead;
        private System.Windows.Forms.ListBox m_lstPumps;
        private System.Windows.Forms.Panel m_pnlGraph;
    }
}
