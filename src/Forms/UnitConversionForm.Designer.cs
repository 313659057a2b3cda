namespace Common.Forms {
	partial class UnitConversionForm {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnitConversionForm));
			this.label4 = new System.Windows.Forms.Label();
			this.txtDigits = new Common.Ctrl.IntTextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.lvwDest = new System.Windows.Forms.ListView();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbSourceUnit = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtSource = new Common.Ctrl.DoubleTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbUnitType = new System.Windows.Forms.ComboBox();
			this.chkUseCommon = new System.Windows.Forms.CheckBox();
			this.lnkCustomize = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(365, 117);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(65, 13);
			this.label4.TabIndex = 9;
			this.label4.Text = "Show digits:";
			// 
			// txtDigits
			// 
			this.txtDigits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDigits.Location = new System.Drawing.Point(436, 114);
			this.txtDigits.MaxValue = 50;
			this.txtDigits.MinValue = 0;
			this.txtDigits.Name = "txtDigits";
			this.txtDigits.Size = new System.Drawing.Size(42, 21);
			this.txtDigits.TabIndex = 10;
			this.txtDigits.Text = "5";
			this.txtDigits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDigits.Value = 5;
			this.txtDigits.TextChanged += new System.EventHandler(this.txtDigits_TextChanged);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(403, 319);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 12;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lvwDest
			// 
			this.lvwDest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lvwDest.Location = new System.Drawing.Point(40, 140);
			this.lvwDest.Name = "lvwDest";
			this.lvwDest.Size = new System.Drawing.Size(438, 166);
			this.lvwDest.TabIndex = 8;
			this.lvwDest.UseCompatibleStateImageBehavior = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(13, 118);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Convert To:";
			// 
			// cmbSourceUnit
			// 
			this.cmbSourceUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSourceUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSourceUnit.FormattingEnabled = true;
			this.cmbSourceUnit.Location = new System.Drawing.Point(203, 71);
			this.cmbSourceUnit.Name = "cmbSourceUnit";
			this.cmbSourceUnit.Size = new System.Drawing.Size(275, 21);
			this.cmbSourceUnit.TabIndex = 6;
			this.cmbSourceUnit.SelectedIndexChanged += new System.EventHandler(this.cmbSourceUnit_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(167, 75);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(30, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Unit:";
			// 
			// txtSource
			// 
			this.txtSource.Location = new System.Drawing.Point(40, 71);
			this.txtSource.MaxValue = 999999D;
			this.txtSource.MinValue = -999999D;
			this.txtSource.Name = "txtSource";
			this.txtSource.Size = new System.Drawing.Size(100, 21);
			this.txtSource.TabIndex = 3;
			this.txtSource.Text = "1";
			this.txtSource.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSource.Value = 1D;
			this.txtSource.TextChanged += new System.EventHandler(this.txtSource_TextChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(13, 51);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(87, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Convert From:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(13, 13);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(102, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Select Unit Type:";
			// 
			// cmbUnitType
			// 
			this.cmbUnitType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUnitType.FormattingEnabled = true;
			this.cmbUnitType.Location = new System.Drawing.Point(137, 10);
			this.cmbUnitType.Name = "cmbUnitType";
			this.cmbUnitType.Size = new System.Drawing.Size(341, 21);
			this.cmbUnitType.TabIndex = 1;
			this.cmbUnitType.SelectedIndexChanged += new System.EventHandler(this.cmbUnitType_SelectedIndexChanged);
			// 
			// chkUseCommon
			// 
			this.chkUseCommon.AutoSize = true;
			this.chkUseCommon.Checked = true;
			this.chkUseCommon.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUseCommon.Location = new System.Drawing.Point(203, 50);
			this.chkUseCommon.Name = "chkUseCommon";
			this.chkUseCommon.Size = new System.Drawing.Size(143, 17);
			this.chkUseCommon.TabIndex = 4;
			this.chkUseCommon.Text = "Show common units only";
			this.chkUseCommon.UseVisualStyleBackColor = true;
			this.chkUseCommon.CheckedChanged += new System.EventHandler(this.chkUseCommon_CheckedChanged);
			// 
			// lnkCustomize
			// 
			this.lnkCustomize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lnkCustomize.AutoSize = true;
			this.lnkCustomize.Location = new System.Drawing.Point(13, 324);
			this.lnkCustomize.Name = "lnkCustomize";
			this.lnkCustomize.Size = new System.Drawing.Size(83, 13);
			this.lnkCustomize.TabIndex = 11;
			this.lnkCustomize.TabStop = true;
			this.lnkCustomize.Text = "Customize Units";
			this.lnkCustomize.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCustomize_LinkClicked);
			// 
			// UnitConversionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 352);
			this.Controls.Add(this.lnkCustomize);
			this.Controls.Add(this.chkUseCommon);
			this.Controls.Add(this.cmbUnitType);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtDigits);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lvwDest);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbSourceUnit);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtSource);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "UnitConversionForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Unit Conversion";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label4;
		private Common.Ctrl.IntTextBox txtDigits;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.ListView lvwDest;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cmbSourceUnit;
		private System.Windows.Forms.Label label2;
		private Common.Ctrl.DoubleTextBox txtSource;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cmbUnitType;
		private System.Windows.Forms.CheckBox chkUseCommon;
		private System.Windows.Forms.LinkLabel lnkCustomize;
	}
}
