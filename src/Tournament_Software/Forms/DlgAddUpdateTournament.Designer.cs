using System.Drawing;
using System.Windows.Forms;

namespace DBZTS
{
    public partial class DlgAddUpdateTournament
    {
        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            txtName = new TextBox();
            dtpDate = new DateTimePicker();
            chkSingleElimination = new CheckBox();
            btnCancel = new Button();
            btnOK = new Button();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new Point(39, 41);
            label1.Name = "label1";
            label1.Size = new Size(49, 17);
            label1.TabIndex = 0;
            label1.Text = "Name:";

            txtName.Location = new Point(130, 38);
            txtName.MaxLength = 100;
            txtName.Name = "txtName";
            txtName.Size = new Size(280, 22);
            txtName.TabIndex = 1;

            label2.AutoSize = true;
            label2.Location = new Point(39, 81);
            label2.Name = "label2";
            label2.Size = new Size(42, 17);
            label2.TabIndex = 2;
            label2.Text = "Date:";

            dtpDate.Format = DateTimePickerFormat.Short;
            dtpDate.Location = new Point(130, 78);
            dtpDate.Name = "dtpDate";
            dtpDate.Size = new Size(150, 22);
            dtpDate.TabIndex = 3;

            chkSingleElimination.AutoSize = true;
            chkSingleElimination.Location = new Point(130, 118);
            chkSingleElimination.Name = "chkSingleElimination";
            chkSingleElimination.Size = new Size(140, 21);
            chkSingleElimination.TabIndex = 4;
            chkSingleElimination.Text = "Single Elimination";
            chkSingleElimination.UseVisualStyleBackColor = true;

            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(256, 180);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(91, 37);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;

            btnOK.Location = new Point(106, 180);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(91, 37);
            btnOK.TabIndex = 5;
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
            Controls.Add(chkSingleElimination);
            Controls.Add(dtpDate);
            Controls.Add(label2);
            Controls.Add(txtName);
            Controls.Add(label1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgAddUpdateTournament";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "New Tournament";
            Load += DlgAddUpdateTournament_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
