namespace Tetra.ProfileFeatures
{
    partial class SelCpyNodeFrm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.trvSelNode = new SelCpyNodeFrm.TreeViewNoBug();
            this.btnCacel = new System.Windows.Forms.Button();
            this.btnCpy = new System.Windows.Forms.Button();
            this.btnDeselAll = new System.Windows.Forms.Button();
            this.btnSelAll = new System.Windows.Forms.Button();
            this.groupBoxSort = new System.Windows.Forms.GroupBox();
            this.radioBtnAlphabetDescendant = new System.Windows.Forms.RadioButton();
            this.radioBtnAlphabetAscendant = new System.Windows.Forms.RadioButton();
            this.radioBtnOriginalOrder = new System.Windows.Forms.RadioButton();
            this.labelHint = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxSort.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.trvSelNode, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnCpy, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnDeselAll, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnSelAll, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxSort, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelHint, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCacel, 2, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(12, 5, 3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(483, 352);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // trvSelNode
            // 
            this.trvSelNode.CheckBoxes = true;
            this.tableLayoutPanel1.SetColumnSpan(this.trvSelNode, 3);
            this.trvSelNode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvSelNode.ItemHeight = 24;
            this.trvSelNode.Location = new System.Drawing.Point(12, 42);
            this.trvSelNode.Margin = new System.Windows.Forms.Padding(12);
            this.trvSelNode.Name = "trvSelNode";
            this.tableLayoutPanel1.SetRowSpan(this.trvSelNode, 3);
            this.trvSelNode.ShowNodeToolTips = true;
            this.trvSelNode.Size = new System.Drawing.Size(264, 258);
            this.trvSelNode.TabIndex = 1;
            this.trvSelNode.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.trvSelNode_AfterCheck);
            this.trvSelNode.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.trvSelNode_BeforeCheck);
            this.trvSelNode.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.trvSelNode_BeforeSelect);
            // 
            // btnCacel
            // 
            this.btnCacel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel1.SetColumnSpan(this.btnCacel, 2);
            this.btnCacel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCacel.Location = new System.Drawing.Point(220, 320);
            this.btnCacel.Name = "btnCacel";
            this.btnCacel.Size = new System.Drawing.Size(136, 23);
            this.btnCacel.TabIndex = 6;
            this.btnCacel.Text = "Cancel";
            this.btnCacel.UseVisualStyleBackColor = true;
            // 
            // btnCpy
            // 
            this.btnCpy.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel1.SetColumnSpan(this.btnCpy, 2);
            this.btnCpy.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnCpy.Enabled = false;
            this.btnCpy.Location = new System.Drawing.Point(28, 320);
            this.btnCpy.Name = "btnCpy";
            this.btnCpy.Size = new System.Drawing.Size(136, 23);
            this.btnCpy.TabIndex = 4;
            this.btnCpy.Text = "&OK";
            this.btnCpy.UseVisualStyleBackColor = true;
            this.btnCpy.Click += new System.EventHandler(this.btnCpy_Click);
            // 
            // btnDeselAll
            // 
            this.btnDeselAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.tableLayoutPanel1.SetColumnSpan(this.btnDeselAll, 2);
            this.btnDeselAll.Location = new System.Drawing.Point(308, 277);
            this.btnDeselAll.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.btnDeselAll.Name = "btnDeselAll";
            this.btnDeselAll.Size = new System.Drawing.Size(154, 23);
            this.btnDeselAll.TabIndex = 8;
            this.btnDeselAll.Text = "&Deselect All";
            this.btnDeselAll.UseVisualStyleBackColor = true;
            this.btnDeselAll.Click += new System.EventHandler(this.btnDeselAll_Click);
            // 
            // btnSelAll
            // 
            this.btnSelAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.tableLayoutPanel1.SetColumnSpan(this.btnSelAll, 2);
            this.btnSelAll.Location = new System.Drawing.Point(308, 237);
            this.btnSelAll.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.btnSelAll.Name = "btnSelAll";
            this.btnSelAll.Size = new System.Drawing.Size(154, 23);
            this.btnSelAll.TabIndex = 7;
            this.btnSelAll.Text = "&Select All";
            this.btnSelAll.UseVisualStyleBackColor = true;
            this.btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
            // 
            // groupBoxSort
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxSort, 2);
            this.groupBoxSort.Controls.Add(this.radioBtnAlphabetDescendant);
            this.groupBoxSort.Controls.Add(this.radioBtnAlphabetAscendant);
            this.groupBoxSort.Controls.Add(this.radioBtnOriginalOrder);
            this.groupBoxSort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxSort.Location = new System.Drawing.Point(300, 42);
            this.groupBoxSort.Margin = new System.Windows.Forms.Padding(12);
            this.groupBoxSort.Name = "groupBoxSort";
            this.groupBoxSort.Size = new System.Drawing.Size(171, 178);
            this.groupBoxSort.TabIndex = 9;
            this.groupBoxSort.TabStop = false;
            this.groupBoxSort.Text = "Sort Group by";
            // 
            // radioBtnAlphabetDescendant
            // 
            this.radioBtnAlphabetDescendant.AutoSize = true;
            this.radioBtnAlphabetDescendant.Location = new System.Drawing.Point(10, 102);
            this.radioBtnAlphabetDescendant.Name = "radioBtnAlphabetDescendant";
            this.radioBtnAlphabetDescendant.Size = new System.Drawing.Size(128, 17);
            this.radioBtnAlphabetDescendant.TabIndex = 2;
            this.radioBtnAlphabetDescendant.TabStop = true;
            this.radioBtnAlphabetDescendant.Text = "Alphabet Descendant";
            this.radioBtnAlphabetDescendant.UseVisualStyleBackColor = true;
            this.radioBtnAlphabetDescendant.CheckedChanged += new System.EventHandler(this.radioBtnSortOrder_CheckedChanged);
            // 
            // radioBtnAlphabetAscendant
            // 
            this.radioBtnAlphabetAscendant.AutoSize = true;
            this.radioBtnAlphabetAscendant.Location = new System.Drawing.Point(10, 67);
            this.radioBtnAlphabetAscendant.Name = "radioBtnAlphabetAscendant";
            this.radioBtnAlphabetAscendant.Size = new System.Drawing.Size(121, 17);
            this.radioBtnAlphabetAscendant.TabIndex = 1;
            this.radioBtnAlphabetAscendant.TabStop = true;
            this.radioBtnAlphabetAscendant.Text = "Alphabet Ascendant";
            this.radioBtnAlphabetAscendant.UseVisualStyleBackColor = true;
            this.radioBtnAlphabetAscendant.CheckedChanged += new System.EventHandler(this.radioBtnSortOrder_CheckedChanged);
            // 
            // radioBtnOriginalOrder
            // 
            this.radioBtnOriginalOrder.AutoSize = true;
            this.radioBtnOriginalOrder.Location = new System.Drawing.Point(10, 32);
            this.radioBtnOriginalOrder.Name = "radioBtnOriginalOrder";
            this.radioBtnOriginalOrder.Size = new System.Drawing.Size(89, 17);
            this.radioBtnOriginalOrder.TabIndex = 0;
            this.radioBtnOriginalOrder.TabStop = true;
            this.radioBtnOriginalOrder.Text = "Original Order";
            this.radioBtnOriginalOrder.UseVisualStyleBackColor = true;
            this.radioBtnOriginalOrder.CheckedChanged += new System.EventHandler(this.radioBtnOriginalOrder_CheckedChanged);
            // 
            // labelHint
            // 
            this.labelHint.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelHint, 4);
            this.labelHint.Location = new System.Drawing.Point(12, 5);
            this.labelHint.Margin = new System.Windows.Forms.Padding(12, 5, 3, 0);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new System.Drawing.Size(50, 13);
            this.labelHint.TabIndex = 10;
            this.labelHint.Text = "Hint Text";
            // 
            // SelCpyNodeFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 352);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelCpyNodeFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Node";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBoxSort.ResumeLayout(false);
            this.groupBoxSort.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private TreeViewNoBug trvSelNode;
        private System.Windows.Forms.Button btnDeselAll;
        private System.Windows.Forms.Button btnSelAll;
        private System.Windows.Forms.Button btnCacel;
        private System.Windows.Forms.Button btnCpy;
        private System.Windows.Forms.GroupBox groupBoxSort;
        private System.Windows.Forms.RadioButton radioBtnAlphabetDescendant;
        private System.Windows.Forms.RadioButton radioBtnAlphabetAscendant;
        private System.Windows.Forms.RadioButton radioBtnOriginalOrder;
    }
}
