using System.Drawing;
using System.Windows.Forms;

namespace DBZTS
{
    public partial class DlgEditPairings
    {
        private void InitializeComponent()
        {
            label1 = new Label();
            pnlPairings = new Panel();
            btnCancel = new Button();
            btnOK = new Button();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new Point(20, 15);
            label1.Name = "label1";
            label1.Size = new Size(380, 17);
            label1.TabIndex = 0;
            label1.Text = "Drag a player onto another player to swap the two.";

            pnlPairings.AutoScroll = true;
            pnlPairings.Location = new Point(20, 45);
            pnlPairings.Name = "pnlPairings";
            pnlPairings.Size = new Size(640, 400);
            pnlPairings.TabIndex = 1;

            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(356, 465);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(91, 37);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;

            btnOK.Location = new Point(226, 465);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(91, 37);
            btnOK.TabIndex = 2;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;

            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(95, 155, 213);
            CancelButton = btnCancel;
            ClientSize = new Size(680, 520);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(pnlPairings);
            Controls.Add(label1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgEditPairings";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Edit Matches";
            Load += DlgEditPairings_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
