using System;
using System.Drawing;
using System.Windows.Forms;
namespace StatusBar
{
    partial class DeviceInfoFrom
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Controls.VELLABEXLabel vellabexLabel5;
        private Controls.VELLABEXLabel vellabexLabel3;
        private Controls.VELLABEXLabel vellabexLabel2;
        private Controls.VELLABEXLabel vellabexLabel1;
        private Controls.VELLABEXLabel lbl_modelNoValue;
        private Controls.VELLABEXLabel lbl_msnValue;
        private Controls.VELLABEXLabel lbl_swVersionValue;
        private Controls.VELLABEXLabel lbl_dspVersionValue;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {            
            this.lbl_dspVersionValue = new Controls.VELLABEXLabel();
            this.lbl_swVersionValue = new Controls.VELLABEXLabel();
            this.lbl_msnValue = new Controls.VELLABEXLabel();
            this.lbl_modelNoValue = new Controls.VELLABEXLabel();
            this.vellabexLabel1 = new Controls.VELLABEXLabel();
            this.vellabexLabel5 = new Controls.VELLABEXLabel();
            this.vellabexLabel3 = new Controls.VELLABEXLabel();
            this.vellabexLabel2 = new Controls.VELLABEXLabel();
            this.SuspendLayout();
            // 
            // lbl_dspVersionValue
            // 
            this.lbl_dspVersionValue.AutoSize = true;
            this.lbl_dspVersionValue.Font = new System.Drawing.Font("Trebuchet MS", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_dspVersionValue.ForeColor = System.Drawing.Color.Black;
            this.lbl_dspVersionValue.HelpKey = null;
            this.lbl_dspVersionValue.LanguageKey = null;
            this.lbl_dspVersionValue.Location = new System.Drawing.Point(164, 136);
            this.lbl_dspVersionValue.Name = "lbl_dspVersionValue";
            this.lbl_dspVersionValue.SetLocation = true;
            this.lbl_dspVersionValue.Size = new System.Drawing.Size(81, 18);
            this.lbl_dspVersionValue.TabIndex = 17;
            this.lbl_dspVersionValue.Text = "Model No. :";
            // 
            // lbl_swVersionValue
            // 
            this.lbl_swVersionValue.AutoSize = true;
            this.lbl_swVersionValue.Font = new System.Drawing.Font("Trebuchet MS", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_swVersionValue.ForeColor = System.Drawing.Color.Black;
            this.lbl_swVersionValue.HelpKey = null;
            this.lbl_swVersionValue.LanguageKey = null;
            this.lbl_swVersionValue.Location = new System.Drawing.Point(164, 96);
            this.lbl_swVersionValue.Name = "lbl_swVersionValue";
            this.lbl_swVersionValue.SetLocation = true;
            this.lbl_swVersionValue.Size = new System.Drawing.Size(81, 18);
            this.lbl_swVersionValue.TabIndex = 16;
            this.lbl_swVersionValue.Text = "Model No. :";
            // 
            // lbl_msnValue
            // 
            this.lbl_msnValue.AutoSize = true;
            this.lbl_msnValue.Font = new System.Drawing.Font("Trebuchet MS", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_msnValue.ForeColor = System.Drawing.Color.Black;
            this.lbl_msnValue.HelpKey = null;
            this.lbl_msnValue.LanguageKey = null;
            this.lbl_msnValue.Location = new System.Drawing.Point(164, 56);
            this.lbl_msnValue.Name = "lbl_msnValue";
            this.lbl_msnValue.SetLocation = true;
            this.lbl_msnValue.Size = new System.Drawing.Size(81, 18);
            this.lbl_msnValue.TabIndex = 15;
            this.lbl_msnValue.Text = "Model No. :";
            // 
            // lbl_modelNoValue
            // 
            this.lbl_modelNoValue.AutoSize = true;
            this.lbl_modelNoValue.Font = new System.Drawing.Font("Trebuchet MS", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_modelNoValue.ForeColor = System.Drawing.Color.Black;
            this.lbl_modelNoValue.HelpKey = null;
            this.lbl_modelNoValue.LanguageKey = null;
            this.lbl_modelNoValue.Location = new System.Drawing.Point(164, 16);
            this.lbl_modelNoValue.Name = "lbl_modelNoValue";
            this.lbl_modelNoValue.SetLocation = true;
            this.lbl_modelNoValue.Size = new System.Drawing.Size(81, 18);
            this.lbl_modelNoValue.TabIndex = 14;
            this.lbl_modelNoValue.Text = "Model No. :";
            // 
            // vellabexLabel1
            // 
            this.vellabexLabel1.AutoSize = true;
            this.vellabexLabel1.Font = new System.Drawing.Font("Trebuchet MS", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vellabexLabel1.ForeColor = System.Drawing.Color.Black;
            this.vellabexLabel1.HelpKey = null;
            this.vellabexLabel1.LanguageKey = null;
            this.vellabexLabel1.Location = new System.Drawing.Point(30, 136);
            this.vellabexLabel1.Name = "vellabexLabel1";
            this.vellabexLabel1.SetLocation = true;
            this.vellabexLabel1.Size = new System.Drawing.Size(90, 18);
            this.vellabexLabel1.TabIndex = 13;
            this.vellabexLabel1.Text = "DSP Version:";
            // 
            // vellabexLabel5
            // 
            this.vellabexLabel5.AutoSize = true;
            this.vellabexLabel5.Font = new System.Drawing.Font("Trebuchet MS", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vellabexLabel5.ForeColor = System.Drawing.Color.Black;
            this.vellabexLabel5.HelpKey = null;
            this.vellabexLabel5.LanguageKey = null;
            this.vellabexLabel5.Location = new System.Drawing.Point(30, 96);
            this.vellabexLabel5.Name = "vellabexLabel5";
            this.vellabexLabel5.SetLocation = true;
            this.vellabexLabel5.Size = new System.Drawing.Size(128, 18);
            this.vellabexLabel5.TabIndex = 12;
            this.vellabexLabel5.Text = "Firmware Version:";
            // 
            // vellabexLabel3
            // 
            this.vellabexLabel3.AutoSize = true;
            this.vellabexLabel3.Font = new System.Drawing.Font("Trebuchet MS", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vellabexLabel3.ForeColor = System.Drawing.Color.Black;
            this.vellabexLabel3.HelpKey = null;
            this.vellabexLabel3.LanguageKey = null;
            this.vellabexLabel3.Location = new System.Drawing.Point(30, 56);
            this.vellabexLabel3.Name = "vellabexLabel3";
            this.vellabexLabel3.SetLocation = true;
            this.vellabexLabel3.Size = new System.Drawing.Size(43, 18);
            this.vellabexLabel3.TabIndex = 11;
            this.vellabexLabel3.Text = "MSN :";
            // 
            // vellabexLabel2
            // 
            this.vellabexLabel2.AutoSize = true;
            this.vellabexLabel2.Font = new System.Drawing.Font("Trebuchet MS", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vellabexLabel2.ForeColor = System.Drawing.Color.Black;
            this.vellabexLabel2.HelpKey = null;
            this.vellabexLabel2.LanguageKey = null;
            this.vellabexLabel2.Location = new System.Drawing.Point(30, 16);
            this.vellabexLabel2.Name = "vellabexLabel2";
            this.vellabexLabel2.SetLocation = true;
            this.vellabexLabel2.Size = new System.Drawing.Size(81, 18);
            this.vellabexLabel2.TabIndex = 10;
            this.vellabexLabel2.Text = "Model No. :";
            // 
            // DeviceInfoFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 176);
            this.Controls.Add(this.lbl_dspVersionValue);
            this.Controls.Add(this.lbl_swVersionValue);
            this.Controls.Add(this.lbl_msnValue);
            this.Controls.Add(this.lbl_modelNoValue);
            this.Controls.Add(this.vellabexLabel1);
            this.Controls.Add(this.vellabexLabel5);
            this.Controls.Add(this.vellabexLabel3);
            this.Controls.Add(this.vellabexLabel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceInfoFrom";
            this.Text = "Connected Device Information ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
