using SFC30XInput.Properties;

namespace SFC30XInput
{
    partial class SetupDialog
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

        #region
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupDialog));
            this.OKButton = new System.Windows.Forms.Button();
            this.SetupButton2 = new ImageButton();
            this.closeButton = new ImageButton();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.Name = "OKButton";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // SetupButton2
            // 
            this.SetupButton2.BackColor = System.Drawing.Color.Transparent;
            this.SetupButton2.ButtonImage = Resources.Setup;
            this.SetupButton2.ButtonImageDisable = Resources.SetupOver;
            this.SetupButton2.ButtonImageFocus = Resources.SetupOver;
            this.SetupButton2.ButtonImageNormal = Resources.Setup;
            this.SetupButton2.ButtonImagePress = Resources.SetupOver;
            this.SetupButton2.ButtonMouseOverImage2 = Resources.SetupOver;
            this.SetupButton2.ButtonText = "";
            this.SetupButton2.ButtonTextColor = System.Drawing.Color.FromArgb(255, 249, 232);
            resources.ApplyResources(this.SetupButton2, "SetupButton2");
            this.SetupButton2.mouseActionEnable = true;
            this.SetupButton2.MouseClickImage = Resources.SetupOver;
            this.SetupButton2.mouseOverEnable = true;
            this.SetupButton2.MouseOverImage = Resources.SetupOver;
            this.SetupButton2.mouseOverImage2Enable = false;
            this.SetupButton2.Name = "SetupButton2";
            this.SetupButton2.roundEnable = false;
            this.SetupButton2.Click += new ImageButton.ClickEventHandler(this.SetupDriverButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.ButtonImage = Resources.__close;
            this.closeButton.ButtonImageDisable = null;
            this.closeButton.ButtonImageFocus = Resources.__close_Focus;
            this.closeButton.ButtonImageNormal = Resources.__close;
            this.closeButton.ButtonImagePress = Resources.__close_Focus;
            this.closeButton.ButtonMouseOverImage2 = null;
            this.closeButton.ButtonText = "";
            this.closeButton.ButtonTextColor = System.Drawing.Color.FromArgb(255, 249, 232);
            this.closeButton.mouseActionEnable = true;
            this.closeButton.MouseClickImage = Resources.__close_Focus;
            this.closeButton.mouseOverEnable = true;
            this.closeButton.MouseOverImage = Resources.__close_Focus;
            this.closeButton.mouseOverImage2Enable = false;
            this.closeButton.Name = "closeButton";
            this.closeButton.roundEnable = false;
            this.closeButton.Tag = 13;
            this.closeButton.Click += new ImageButton.ClickEventHandler(this.ibtnClose_Click);
            // 
            // SetupDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Resources.SetupBg;
            this.Controls.Add(this.SetupButton2);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupDialog";
            this.Load += new System.EventHandler(this.SetupDialog_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button OKButton;
        private ImageButton closeButton;
        private ImageButton SetupButton2;
    }
}
