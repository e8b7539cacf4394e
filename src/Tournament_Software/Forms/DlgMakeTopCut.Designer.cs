using System.Drawing;
using System.Windows.Forms;

namespace DBZTS
{
    public partial class DlgMakeTopCut
    {
        private void InitializeComponent()
        {
            lblSuggestion = new Label();
            txtTopCutSize = new TextBox();
            label1 = new Label();
            btnCancel = new Button();
            btnOK = new Button();
            SuspendLayout();

            lblSuggestion.AutoSize = true;
            lblSuggestion.Location = new Point(39, 41);
            lblSuggestion.Name = "lblSuggestion";
            lblSuggestion.Size = new Size(367, 17);
            lblSuggestion.TabIndex = 0;
            lblSuggestion.Text = "The suggested size of the Top Cut for this tournament is:";

            txtTopCutSize.Location = new Point(215, 97);
            txtTopCutSize.MaxLength = 10;
            txtTopCutSize.Name = "txtTopCutSize";
            txtTopCutSize.Size = new Size(60, 22);
            txtTopCutSize.TabIndex = 1;

            label1.AutoSize = true;
            label1.Location = new Point(147, 100);
            label1.Name = "label1";
            label1.Size = new Size(62, 17);
            label1.TabIndex = 2;
            label1.Text = "Top Cut:";

            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(256, 170);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(91, 37);
            btnCancel.TabIndex = 7;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;

            btnOK.Location = new Point(106, 170);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(91, 37);
            btnOK.TabIndex = 6;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;

            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(95, 155, 213);
            CancelButton = btnCancel;
            ClientSize = new Size(470, 259);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(label1);
            Controls.Add(txtTopCutSize);
            Controls.Add(lblSuggestion);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgMakeTopCut";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Make Top Cut";
            Load += DlgMakeTopCut_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
