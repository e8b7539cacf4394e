/*
 * Starts the program with no tournament and checks the window title, the checked Players menu
 * item, the visible player panel and header, and that both picture boxes have an image.
 */
using System.Windows.Forms;
using Xunit;

namespace DBZTS.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensOnThePlayersScreen()
        {
            using (Form1 form = Ui.StartProgram())
            {
                Assert.Equal("DBZ Tournament Software 1.0", form.Text);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "playersToolStripMenuItem").Checked);
                Assert.True(Ui.Get<Panel>(form, "panelMain_PlayerInfo").Visible);
                Assert.Equal("PLAYERS", Ui.Get<Label>(form, "labelHeader").Text);
                Assert.NotNull(Ui.Get<PictureBox>(form, "pictureBox1").Image);
                Assert.NotNull(Ui.Get<PictureBox>(form, "pictureBox2").Image);
            }
        }
    }
}
