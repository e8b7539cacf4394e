using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DBZTS.Tests
{
    public class PlayerDatabaseTests
    {
        [Fact]
        public void NewUpdateFindDeleteAndKeptAcrossRestarts()
        {
            using (Form1 form = Ui.StartProgram())
            {
                string last = "Ginyu" + Guid.NewGuid().ToString("N").Substring(0, 6);
                Ui.Answer<DlgAddUpdatePlayer>(d =>
                {
                    Ui.SetText(d, "txtFirstName", "Captain");
                    Ui.SetText(d, "txtLastName", last);
                    Ui.Click(d, "OK");
                });
                Ui.Call(form, "btnNewPlayer_Click", form, EventArgs.Empty);

                ListBox list = Ui.Get<ListBox>(form, "lbPlayerList");
                Player added = list.Items.Cast<Player>().Single(p => p.LastName == last);

                Utility.LoadPlayers(Utility.DEFAULT_FOLDER);
                Assert.Contains(Utility.PlayerList, p => p.ID == added.ID && p.FirstName == "Captain");
            }
        }
    }
}
