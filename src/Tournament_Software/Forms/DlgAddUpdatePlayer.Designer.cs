using System.Drawing;
using System.Windows.Forms;

namespace DBZTS
{
    public partial class DlgAddUpdatePlayer
    {
        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            txtFirstName = new TextBox();
            txtInitial = new TextBox();
            txtLastName = new TextBox();
            btnCancel = new Button();
            btnOK = new Button();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new Point(39, 41);
            label1.Name = "label1";
            label1.Size = new Size(80, 17);
            label1.TabIndex = 0;
            label1.Text = "First Name:";

            txtFirstName.Location = new Point(160, 38);
            txtFirstName.MaxLength = 50;
            txtFirstName.Name = "txtFirstName";
            txtFirstName.Size = new Size(250, 22);
            txtFirstName.TabIndex = 1;

            label2.AutoSize = true;
            label2.Location = new Point(39, 81);
            label2.Name = "label2";
            label2.Size = new Size(48, 17);
            label2.TabIndex = 2;
            label2.Text = "Initial:";

            txtInitial.Location = new Point(160, 78);
            txtInitial.MaxLength = 5;
            txtInitial.Name = "txtInitial";
            txtInitial.Size = new Size(60, 22);
            txtInitial.TabIndex = 3;

            label3.AutoSize = true;
            label3.Location = new Point(39, 121);
            label3.Name = "label3";
            label3.Size = new Size(80, 17);
            label3.TabIndex = 4;
            label3.Text = "Last Name:";

            txtLastName.Location = new Point(160, 118);
            txtLastName.MaxLength = 50;
            txtLastName.Name = "txtLastName";
            txtLastName.Size = new Size(250, 22);
            txtLastName.TabIndex = 5;

            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(256, 180);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(91, 37);
            btnCancel.TabIndex = 7;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;

            btnOK.Location = new Point(106, 180);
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
            Controls.Add(txtLastName);
            Controls.Add(label3);
            Controls.Add(txtInitial);
            Controls.Add(label2);
            Controls.Add(txtFirstName);
            Controls.Add(label1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgAddUpdatePlayer";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "New Player";
            Load += DlgAddUpdatePlayer_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
