using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DBZTS.Tests
{
    public class PlayerDatabaseTests
    {
        private static void AnswerPlayer(string first, string last)
        {
            Ui.Answer<DlgAddUpdatePlayer>(d =>
            {
                Ui.SetText(d, "txtFirstName", first);
                Ui.SetText(d, "txtLastName", last);
                Ui.Click(d, "OK");
            });
        }

        [Fact]
        public void NewUpdateFindDeleteKeptAcrossRestarts()
        {
            string last = "Ginyu" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid id;
            using (Form1 form = Ui.StartProgram())
            {
                ListBox list = Ui.Get<ListBox>(form, "lbPlayerList");
                AnswerPlayer("Captain", last);
                Ui.Menu(form, "btnNewPlayer_Click");
                Player added = list.Items.Cast<Player>().Single(p => p.LastName == last);
                id = added.ID;

                list.SelectedItem = added;
                AnswerPlayer("Captain", last + "x");
                Ui.Menu(form, "btnUpdatePlayer_Click");
                Assert.Contains(list.Items.Cast<Player>(), p => p.ID == id && p.LastName == last + "x");

                Ui.Get<TextBox>(form, "tbPlayerInfo_Find").Text = "captain " + last;
                Assert.Equal(new[] { id }, list.Items.Cast<Player>().Select(p => p.ID));
            }

            // a restart reads the players file again
            using (Form1 form = Ui.StartProgram())
            {
                ListBox list = Ui.Get<ListBox>(form, "lbPlayerList");
                Player kept = list.Items.Cast<Player>().Single(p => p.ID == id);
                Assert.Equal("Captain", kept.FirstName);
                Assert.Equal(last + "x", kept.LastName);

                list.SelectedItem = kept;
                Ui.AnswerMessage(DialogResult.Yes);
                Ui.Menu(form, "btnDeletePlayer_Click");
                Assert.DoesNotContain(list.Items.Cast<Player>(), p => p.ID == id);
            }
            Utility.LoadPlayers(Utility.DEFAULT_FOLDER);
            Assert.DoesNotContain(Utility.PlayerList, p => p.ID == id);
        }

        [Fact]
        public void AnEmptyNameIsRefused()
        {
            using (Form1 form = Ui.StartProgram())
            {
                int before = Utility.PlayerList.Count;
                bool stayedOpen = false;
                Ui.Answer<DlgAddUpdatePlayer>(d =>
                {
                    Ui.SetText(d, "txtFirstName", "Majin");
                    Ui.SetText(d, "txtLastName", " ");
                    Ui.Click(d, "OK");
                    stayedOpen = d.Visible;
                    Ui.Click(d, "Cancel");
                });
                Ui.Menu(form, "btnNewPlayer_Click");
                Assert.True(stayedOpen);
                Assert.Equal(before, Utility.PlayerList.Count);
            }
        }

        [Fact]
        public void AnEnrolledPlayerIsNotDeleted()
        {
            Tournament t = Data.MakeTournament(2);
            using (Form1 form = Ui.StartProgram(t))
            {
                CheckedListBox list = Ui.Get<CheckedListBox>(form, "clbPlayerList");
                list.SelectedItem = t.Players[0];
                List<string> said = new List<string>();
                Ui.AnswerMessage(DialogResult.OK, said);
                Ui.Menu(form, "btnDeletePlayer_Click");
                Assert.Contains("enrolled", said.Single(), StringComparison.OrdinalIgnoreCase);
                Assert.Contains(Utility.PlayerList, p => p.ID == t.Players[0].ID);
            }
        }
    }
}
