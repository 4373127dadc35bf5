namespace WindowsFormsApplication29
{
    partial class Form1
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
            DataDynamics.Reports.Configuration.DefaultConfigurationProvider defaultConfigurationProvider1 = new DataDynamics.Reports.Configuration.DefaultConfigurationProvider();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.reportPreview1 = new DataDynamics.Reports.Windows.Forms.ReportPreview();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // reportPreview1
            // 
            this.reportPreview1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.reportPreview1.ConfigurationProvider = defaultConfigurationProvider1;
            this.reportPreview1.EnableSidebars = (DataDynamics.Reports.Windows.Forms.SidebarKinds)30;
            this.reportPreview1.IsTaskPaneVisible = false;
            this.reportPreview1.IsToolbarVisible = true;
            this.reportPreview1.Location = new System.Drawing.Point(4, 38);
            this.reportPreview1.Name = "reportPreview1";
            this.reportPreview1.PageBorder = (DataDynamics.Reports.Windows.Forms.PageBorder)0;
            this.reportPreview1.PreviewControlMode = (DataDynamics.Reports.Windows.Forms.PreviewControlMode)0;
            this.reportPreview1.Size = new System.Drawing.Size(952, 696);
            this.reportPreview1.TabIndex = 0;
            this.reportPreview1.VisibleSidebar = (DataDynamics.Reports.Windows.Forms.SidebarType)2;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(23, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Excel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 746);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.reportPreview1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private DataDynamics.Reports.Windows.Forms.ReportPreview reportPreview1;
        private System.Windows.Forms.Button button1;
    }
}
