using System.Drawing;
using System.Windows.Forms;

namespace DBZTS
{
    public partial class DlgRoundSelect
    {
        private void InitializeComponent()
        {
            label1 = new Label();
            cboRound = new ComboBox();
            chkActivePlayersOnly = new CheckBox();
            btnCancel = new Button();
            btnOK = new Button();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new Point(147, 44);
            label1.Name = "label1";
            label1.Size = new Size(53, 17);
            label1.TabIndex = 0;
            label1.Text = "Round:";

            cboRound.DropDownStyle = ComboBoxStyle.DropDownList;
            cboRound.Location = new Point(215, 41);
            cboRound.Name = "cboRound";
            cboRound.Size = new Size(80, 24);
            cboRound.TabIndex = 1;

            chkActivePlayersOnly.AutoSize = true;
            chkActivePlayersOnly.Location = new Point(150, 97);
            chkActivePlayersOnly.Name = "chkActivePlayersOnly";
            chkActivePlayersOnly.Size = new Size(160, 21);
            chkActivePlayersOnly.TabIndex = 2;
            chkActivePlayersOnly.Text = "Active players only";
            chkActivePlayersOnly.UseVisualStyleBackColor = true;

            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(256, 170);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(91, 37);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;

            btnOK.Location = new Point(106, 170);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(91, 37);
            btnOK.TabIndex = 3;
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
            Controls.Add(chkActivePlayersOnly);
            Controls.Add(cboRound);
            Controls.Add(label1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgRoundSelect";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Select Round";
            Load += DlgRoundSelect_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
