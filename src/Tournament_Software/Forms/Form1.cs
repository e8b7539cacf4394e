/*
 * Runs the main window: it holds the open tournament in _currentTournament and shows one of three
 * panels (players, matches or standings), picked by the string Tag of a View menu item through
 * _ShowMainScreen. With no tournament open, players appear in a plain ListBox. With one open, they
 * appear in a CheckedListBox whose three check states stand for enrolled and active, dropped, and
 * not enrolled; the ItemCheck handler asks the user and then calls _DropUndrop or the enroll
 * helpers. Edits in the match grid write results and drops straight into the tournament's pairings
 * and save after each change. Each print command fills the shared _playersToPrint,
 * _pairingsToPrint, _standingsToPrint and _roundToPrint fields and the _pagesToPrint queue before
 * calling Print, and each PrintPage handler takes the next entry from that queue. Menu and button
 * enabled states are worked out again on every Application.Idle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace DBZTS
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rows per printed page for every list printout (pairings, in-progress matches, seating,
        /// player list and standings). The print handlers use it to round the page count up, so 81
        /// rows give (81 + 39) / 40 = 3 pages, and the PrintPage handlers use it to find a page's
        /// first row.
        /// </summary>
        private static readonly int PAIRINGS_PER_PAGE = 40;

        /// <summary>
        /// Null means no tournament is open; most handlers return at once, or fall back to the
        /// plain player list, when this is null.
        /// </summary>
        private Tournament _currentTournament = null;

        /// <summary>
        /// Queue of what is still to print, read from the front and shortened by one entry per
        /// PrintPage call. For list printouts it holds page numbers; for result slips it holds
        /// table numbers in the order the slips go on paper. It is filled only after the print
        /// dialog returns OK.
        /// </summary>
        List<int> _pagesToPrint = new List<int>();

        /// <summary>
        /// Maps each printed player's ID to the pairing they sit in, so both players of one match
        /// point to the same Pairing. Dictionary.Add throws on a repeated key, so each player may
        /// be listed once per printout.
        /// </summary>
        Dictionary<Guid, Pairing> _pairingsToPrint = new Dictionary<Guid, Pairing>();

        /// <summary>
        /// Rows of the player-based printouts in print order; page p shows indexes (p - 1) * 40
        /// through (p - 1) * 40 + 39.
        /// </summary>
        List<Player> _playersToPrint = new List<Player>();

        /// <summary>
        /// Round named in the pairings and result-slip headers; the slip handler also fetches this
        /// round's matches to find each table.
        /// </summary>
        int _roundToPrint = 1;

        /// <summary>
        /// Read by the standings printout and, for rounds after the first, by the pairings printout
        /// to put points after each name.
        /// </summary>
        List<Standing> _standingsToPrint = new List<Standing>();

        /// <summary>
        /// One BindingSource reused for the match grid, cleared and refilled with
        /// PairingDataGridItem wrappers each time matches are shown.
        /// </summary>
        BindingSource dgMatches_DataSource = new BindingSource();

        /// <summary>
        /// Row indexes that were selected when the mouse last went down on the match grid. Clicking
        /// into a result or drop cell can collapse the grid's own selection, so the edit handlers
        /// use this list to select those rows again and to apply one result to all of them.
        /// </summary>
        List<int> dgMatchesSelectedRowPositions = new List<int>();

        /// <summary>
        /// One BindingSource reused for the standings grid and refilled by _DisplayStandings.
        /// </summary>
        BindingSource dgStandings_DataSource = new BindingSource();

        /// <summary>
        /// Round shown on the matches and standings screens. -1 means not chosen yet, and the next
        /// display replaces it with the tournament's CurrentRound; handlers that add or remove
        /// rounds set it back to -1 so the newest round is shown.
        /// </summary>
        int _currentDisplayedRound = -1;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the "Round N" entries under View &gt; Matches and View &gt; Standings. Each
        /// entry carries its round as an int Tag, which the shared click handlers tell apart from
        /// the parents' string Tags.
        /// </summary>
        private void _BuildMatchesAndPairingsSubmenus()
        {
            // Clearing also drops the designer's ShowRoundPairings entry, so after the first
            // rebuild only round entries remain.
            matchesToolStripMenuItem.DropDownItems.Clear();
            standingsToolStripMenuItem.DropDownItems.Clear();
            if (_currentTournament != null)
            {
                int cRound = _currentTournament.CurrentRound;
                // Inserting each new entry at index 0 puts the newest round on top: with
                // CurrentRound 3 the submenu reads Round 3, Round 2, Round 1. With no round yet
                // the loop adds nothing.
                for (int i = 1; i <= cRound; i++)
                {
                    ToolStripMenuItem mi = new ToolStripMenuItem();
                    mi.Text = string.Format("Round {0}", i);
                    mi.Tag = i;
                    // Shares the handler of the parent menu item; the handler reads the int Tag to
                    // choose the round.
                    mi.Click += showRoundPairingsToolStripMenuItem_Click;

                    matchesToolStripMenuItem.DropDownItems.Insert(0, mi);

                }
                for (int i = 1; i <= cRound; i++)
                {
                    ToolStripMenuItem mi = new ToolStripMenuItem();
                    mi.Text = string.Format("Round {0}", i);
                    mi.Tag = i;
                    mi.Click += standingsToolStripMenuItem_Click;

                    standingsToolStripMenuItem.DropDownItems.Insert(0, mi);

                }
            }

        }

        /// <summary>
        /// Sets one player's check state in the checked list without running the ItemCheck handler,
        /// which would ask the user again and call _DropUndrop a second time.
        /// </summary>
        private void _CheckUncheckPlayer(Guid id, CheckState checkState)
        {
            // The player is looked up in the global list by ID, and that object is then searched
            // for in the checked list; a player not listed there, for example one hidden by the
            // Find box, is left alone.
            Player p = Utility.PlayerList.Find(pl => pl.ID == id);
            if ( p != null )
            {
                int i = clbPlayerList.Items.IndexOf(p);
                if ( i >= 0 && i < clbPlayerList.Items.Count )
                {
                    // Unhooking around SetItemCheckState keeps this programmatic change from being
                    // treated as a user click.
                    clbPlayerList.ItemCheck -= clbPlayerList_ItemCheck;
                    clbPlayerList.SetItemCheckState(i, checkState);
                    clbPlayerList.ItemCheck += clbPlayerList_ItemCheck;
                }
            }
        }
        /// <summary>
        /// Saves the open tournament before letting go of it, so closing, opening another file,
        /// starting a new tournament and exiting all write the current state first.
        /// </summary>
        private void _CloseCurrentTournament()
        {
            // Reset before the screen change so _ShowMainScreen does not keep showing a round of
            // the tournament being closed.
            _currentDisplayedRound = -1;
            if (_currentTournament != null)
            {
                Utility.SaveTournament(_currentTournament);
                _ShowTournament(null);
            }
            _ShowMainScreen(playersToolStripMenuItem);
        }

        /// <summary>
        /// Binds a list of pairings to the match grid and sets the header. An empty or null list
        /// leaves the grid unbound and the header reading just "MATCHES".
        /// </summary>
        private void _DisplayMatches(List<Pairing> pairings)
        {
            // Detaching and refreshing first makes the grid drop the old rows before the
            // BindingSource is refilled.
            dgMatches.DataSource = null;
            dgMatches.Refresh();
            if (pairings == null || pairings.Count == 0)
            {
                labelHeader.Text = "MATCHES";
            }
            else
            {
                // Sorts in place by Pairing's own ordering, so the caller's list is reordered too,
                // and the header round is taken from the first pairing after sorting.
                pairings.Sort();
                labelHeader.Text = string.Format("MATCHES - ROUND {0}", pairings[0].Round);
                // TopCutRound 0 means no top cut; otherwise every round from the cut on is marked.
                // With TopCutRound 4, round 5 reads "MATCHES - ROUND 5 (TC)" and round 3 gets no
                // mark.
                if (_currentTournament.TopCutRound > 0 && _currentTournament.TopCutRound <= pairings[0].Round)
                {
                    labelHeader.Text += " (TC)";
                }

                // The radio filter runs after the header is set, so a round whose matches are all
                // filtered out still shows its number over an empty grid.
                if (rdoMatches_InProgress.Checked)
                {
                    pairings = pairings.FindAll(m => m.Winner == Utility.MATCH_RESULT_IN_PROGRESS);
                }
                else if (rdoMatches_Complete.Checked)
                {
                    pairings = pairings.FindAll(m => m.Winner != Utility.MATCH_RESULT_IN_PROGRESS);
                }

                // Each pairing is wrapped with the tournament so the grid's bound columns (Table,
                // Player1, Player1Drop, Result, Player2, Player2Drop) can show names and drop
                // states.
                dgMatches_DataSource.Clear();
                pairings.ForEach(p => dgMatches_DataSource.Add(new PairingDataGridItem(p, _currentTournament)));
                dgMatches.DataSource = dgMatches_DataSource;
            }

        }

        /// <summary>
        /// A null list unbinds the grid. Otherwise the shared BindingSource is cleared and
        /// refilled, with the wait cursor shown while it runs.
        /// </summary>
        private void _DisplayStandings(List<Standing> standings)
        {
            if ( standings == null)
            {
                dgStandings.DataSource = null;
            } else
            {
                // The wait cursor is set and cleared around the refill only; an exception in
                // between would leave it on.
                this.UseWaitCursor = true;
                dgStandings_DataSource.Clear();
                standings.ForEach(s => dgStandings_DataSource.Add(s));
                dgStandings.DataSource = dgStandings_DataSource;
                this.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Drops or undrops one enrolled player and returns the check state that player's row
        /// should take: NotEnrolled (unchecked), Dropped (indeterminate), Active (checked), or None
        /// when nothing changed. The tournament is saved after every change.
        /// </summary>
        private Tournament.DropResult _DropUndrop(Guid player, bool drop)
        {
            if (_currentTournament == null)
            {
                MessageBox.Show("Cannot drop player, no open tournament");
                return Tournament.DropResult.None;
            }

            if ( player == Utility.NO_OPPONENT_ID)
            {
                // allow player to bye
                return Tournament.DropResult.Active;
            }

            // GetPlayer searches the tournament's own roster, which still holds dropped players,
            // so undropping works on them.
            Player localP = _currentTournament.GetPlayer(player);
            if (localP == null)
            {
                MessageBox.Show("Cannot drop player, player not found in current tournament");
                return Tournament.DropResult.None;
            }

            Tournament.DropResult result = Tournament.DropResult.None;

            // True means drop, false means make active; the grid handlers also call this with
            // false to undo a drop the user did not confirm.
            if (drop)
            {
                // A CurrentRound below 1 means no round has been paired yet, so dropping takes the
                // player out of the event altogether.
                if (_currentTournament.CurrentRound < 1)
                {
                    // Removing from the roster rather than marking a drop round means the player
                    // no longer counts toward enrollment or pairing.
                    _currentTournament.Players.RemoveAll(droppees => droppees.ID == localP.ID);
                    _CheckUncheckPlayer(localP.ID, CheckState.Unchecked);
                    result = Tournament.DropResult.NotEnrolled;
                }
                else
                {
                    // Records the round the player left in; with CurrentRound 3 the player gets
                    // DropRound 3 and the row shows the indeterminate state.
                    localP.DropRound = _currentTournament.CurrentRound;
                    _CheckUncheckPlayer(localP.ID, CheckState.Indeterminate);
                    result = Tournament.DropResult.Dropped;
                }

            }
            else
            {
                // Undropping restores the active marker whatever round the player dropped in.
                localP.DropRound = Utility.DROPROUND_ACTIVE;
                _CheckUncheckPlayer(localP.ID, CheckState.Checked);
                result = Tournament.DropResult.Active;
            }

            // Reached by every branch that changed a player, so each drop or undrop is on disk
            // before the method returns.
            Utility.SaveTournament(_currentTournament);

            return result;

        }

        /// <summary>
        /// Stores a result in the pairing's Winner field: special values for in progress and draw,
        /// the winning player's ID for a player win, and NO_OPPONENT_ID for any other result. The
        /// tournament is saved once per call, so entering a result on five rows saves five times.
        /// </summary>
        private void _EnterMatchResult(Pairing pairing, Utility.enumMatchResults result)
        {
            if (_currentTournament != null && pairing != null)
            {
                switch (result)
                {
                    case Utility.enumMatchResults.InProgress:
                        pairing.Winner = Utility.MATCH_RESULT_IN_PROGRESS;
                        break;
                    case Utility.enumMatchResults.Draw:
                        pairing.Winner = Utility.MATCH_RESULT_DRAW;
                        break;
                    case Utility.enumMatchResults.Player1:
                        pairing.Winner = pairing.Player_1;
                        break;
                    case Utility.enumMatchResults.Player2:
                        pairing.Winner = pairing.Player_2;
                        break;
                    // Any other enum value, such as NoWinner, is stored the same way as an empty
                    // opponent slot.
                    default:
                        pairing.Winner = Utility.NO_OPPONENT_ID;
                        break;
                }
                // Saved before returning, so a result is kept even if a later row fails.
                Utility.SaveTournament(_currentTournament);
                labelHeader.Focus();
            }

        }

        // Mono draws text on a printer page in Display units at 100/72 of its place; in points it keeps its place
        private static void _SetPrinterUnits(Graphics graphics)
        {
            // The check is true only when running under Mono; elsewhere the graphics are left in
            // their default units.
            if (Type.GetType("Mono.Runtime") != null)
            {
                graphics.PageUnit = GraphicsUnit.Point;
                // 0.72 is 72 points per 100 display units, so a 50-unit margin lands at 36 points,
                // still half an inch from the edge.
                graphics.ScaleTransform(0.72f, 0.72f);
            }
        }

        private void _SetTitle()
        {
            var appName = System.Reflection.Assembly.GetExecutingAssembly().GetName();
            if (_currentTournament == null)
            {
                Text = $"DBZ Tournament Software {appName.Version.Major}.{appName.Version.Minor}";
            }
            else
            {
                Text = $"{_currentTournament.Name} - DBZ Tournament Software {appName.Version.Major}.{appName.Version.Minor}";
            }
        }

        /// <summary>
        /// Switches the visible panel by the menu item's string Tag: "ShowPlayers", "ShowMatches"
        /// or "ShowStandings", with any other tag falling back to the players panel. It must only
        /// get the three View items, since the round submenu items carry int Tags. The round
        /// argument overrides the remembered round, and -1 keeps it.
        /// </summary>
        private void _ShowMainScreen(ToolStripMenuItem menuItem, int round = -1)
        {
            string screen = menuItem.Tag.ToString();

            // Check marks and panel visibility are set from the same comparison, so the View menu
            // always marks the panel in front.
            playersToolStripMenuItem.Checked = (screen == "ShowPlayers");
            matchesToolStripMenuItem.Checked = (screen == "ShowMatches");
            standingsToolStripMenuItem.Checked = (screen == "ShowStandings");

            panelMain_PlayerInfo.Visible = (screen == "ShowPlayers");
            panelMain_Matches.Visible = (screen == "ShowMatches");
            panelMain_Standings.Visible = (screen == "ShowStandings");

            // Docked controls are laid out from the back of the z-order to the front; bringing the
            // header forward and then the chosen panel after it puts the panel last, so it fills
            // the space left under the top-docked header.
            labelHeader.BringToFront();

            // Without a tournament the round is forgotten; with one, an explicit round wins,
            // otherwise the remembered round stays, and only an unset round becomes CurrentRound.
            if (_currentTournament == null)
            {
                _currentDisplayedRound = -1;
            }
            else if (round != -1)
            {
                _currentDisplayedRound = round;
            }
            else if (_currentDisplayedRound == -1)
            {
                _currentDisplayedRound = _currentTournament.CurrentRound;
            }

            switch (screen)
            {
                case "ShowMatches":
                    panelMain_Matches.Dock = DockStyle.Fill;
                    panelMain_Matches.BringToFront();
                    // Loads the grid for the chosen round; the header is then set again below from
                    // _currentDisplayedRound, so a round with no pairings still shows its number.
                    DisplayTournamentMatches(_currentDisplayedRound);

                    // Round 0 (nothing paired yet) or no tournament shows the bare title.
                    if (_currentTournament == null || _currentDisplayedRound < 1)
                    {
                        labelHeader.Text = "MATCHES";
                    }
                    else
                    {
                        labelHeader.Text = string.Format("MATCHES - ROUND {0}", _currentDisplayedRound);
                        if (_currentTournament.TopCutRound > 0 && _currentTournament.TopCutRound <= _currentDisplayedRound)
                        {
                            labelHeader.Text += " (TC)";
                        }
                    }

                    break;

                case "ShowStandings":
                    panelMain_Standings.Dock = DockStyle.Fill;
                    panelMain_Standings.BringToFront();

                    // Standings are calculated anew each time the screen is shown, using the round
                    // on display and the active-only checkbox.
                    List<Standing> standings = (_currentTournament == null ? null :  _currentTournament.CalculateStandings(_currentDisplayedRound, chkStandings_ShowOnlyActivePlayers.Checked) );
                    _DisplayStandings(standings);

                    if (_currentTournament == null || _currentDisplayedRound < 1)
                    {
                        labelHeader.Text = "STANDINGS";
                    }
                    else
                    {
                        labelHeader.Text = string.Format("STANDINGS - ROUND {0}", _currentDisplayedRound);
                    }
                    break;

                case "ShowPlayers":
                default:
                    panelMain_PlayerInfo.Dock = DockStyle.Fill;
                    panelMain_PlayerInfo.BringToFront();

                    labelHeader.Text = "PLAYERS";
                    // Refreshes the enrolled count in the checkbox caption, which may have changed
                    // while another panel was in front.
                    _UpdateStatus();

                    break;
            }
        }

        /// <summary>
        /// Makes the given tournament current, or clears it when passed null, and rebuilds the
        /// whole view: title, panel, player list and round submenus. Besides opening, it also
        /// refreshes the view after a rename or a deleted round.
        /// </summary>
        private void _ShowTournament(Tournament targetTournament)
        {
            this.UseWaitCursor = true;
            _currentTournament = targetTournament;
            _SetTitle();

            if (_currentTournament != null)
            {
                // The tournament is written out as soon as it becomes current, so a newly created
                // tournament exists on disk from the start.
                Utility.SaveTournament(_currentTournament);
                // Each enrolled player is pushed into the global player list so the checked list,
                // which is built from that list, can show and check them.
                foreach (Player p in _currentTournament.Players)
                {
                    Utility.AddUpdatePlayer(p, false);
                }
                // A tournament that already has matches opens on the matches screen; one still
                // taking entries opens on players.
                if (_currentTournament.Matches.Count > 0)
                {
                    _ShowMainScreen(matchesToolStripMenuItem);
                }
                else
                {
                    _ShowMainScreen(playersToolStripMenuItem);
                }
            }
            else
            {
                // Switching back to the plain list box matters because ShowEnrolledPlayerList
                // picks its filter path by which list is visible.
                lbPlayerList.Visible = true;
                clbPlayerList.Visible = false;
                _currentDisplayedRound = -1;
                _ShowMainScreen(playersToolStripMenuItem);
            }

            // Runs after _currentTournament is set, so the list is built in checked mode for a
            // tournament and plain mode without one.
            ShowEnrolledPlayerList();
            _BuildMatchesAndPairingsSubmenus();
            this.UseWaitCursor = false;

        }

        // allows us to check players without firing events for each check
        private void AddCheckedPlayer(Player player, CheckState check, int position = -1)
        {
            clbPlayerList.ItemCheck -= clbPlayerList_ItemCheck;
            // A position inside the current range inserts there and sets the state on that index;
            // -1 or any position out of range appends the player with the state.
            if (position >= 0 && position < clbPlayerList.Items.Count)
            {
                clbPlayerList.Items.Insert(position, player);
                clbPlayerList.SetItemCheckState(position, check);
            }
            else
            {
                clbPlayerList.Items.Add(player, check);
            }
            clbPlayerList.ItemCheck += clbPlayerList_ItemCheck;
        }

        /// <summary>
        /// Deletes the selected player from the global list after a confirmation, working on
        /// whichever list box is visible. While a tournament is open, players its roster still
        /// holds, dropped ones included, cannot be deleted.
        /// </summary>
        private void btnDeletePlayer_Click(object sender, EventArgs e)
        {
            if (clbPlayerList.Visible && clbPlayerList.SelectedItem != null)
            {
                Player pl = (Player)clbPlayerList.SelectedItem;
                // Only the checked-list path can have a tournament open, so only this path checks
                // enrollment.
                if (_currentTournament != null)
                {
                    Player enrolledPlayer = _currentTournament.GetPlayer(pl.ID);
                    if (enrolledPlayer != null)
                    {
                        MessageBox.Show($"Player {enrolledPlayer.LastFirst} is currently enrolled in the tournament and cannot be deleted.");
                        return;
                    }
                }
                string msg = $"Delete {pl.LastFirst}?";
                if (MessageBox.Show(msg, "Delete Player", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.Yes)
                {
                    // The player is removed from storage first and then from the list on screen,
                    // so the list matches storage.
                    Utility.DeletePlayer(pl);
                    clbPlayerList.Items.Remove(pl);
                }
            }
            else if (lbPlayerList.Visible && lbPlayerList.SelectedItem != null)
            {
                Player pl = (Player)lbPlayerList.SelectedItem;
                string msg = $"Delete {pl.LastFirst}?";
                if (MessageBox.Show(msg, "Delete Player", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.Yes)
                {
                    Utility.DeletePlayer(pl);
                    lbPlayerList.Items.Remove(pl);
                }
            }
        }

        /// <summary>
        /// Adds a new player to the global list. With a tournament open and no round paired yet,
        /// the player is also enrolled and shown checked; once play has begun, the player is listed
        /// unchecked and can be late-enrolled by checking the box.
        /// </summary>
        private void btnNewPlayer_Click(object sender, EventArgs e)
        {
            DlgAddUpdatePlayer newPlayer = new DlgAddUpdatePlayer();
            DialogResult result = newPlayer.ShowDialog();
            if ( result == DialogResult.OK)
            {
                // The global list is updated whether or not the player also joins the tournament.
                Utility.AddUpdatePlayer(newPlayer.CurrentPlayer, true);
                if ( clbPlayerList.Visible )
                {
                    // The return below skips the plain Add further down, so an enrolled new player
                    // is listed exactly once.
                    if ( _currentTournament != null && _currentTournament.CurrentRound < 1)
                    {
                        _currentTournament.AddPlayer(newPlayer.CurrentPlayer);
                        AddCheckedPlayer(newPlayer.CurrentPlayer, CheckState.Checked);
                        return;
                    }
                    // Added with no check state, so the row shows as not enrolled.
                    clbPlayerList.Items.Add(newPlayer.CurrentPlayer);
                } else
                {
                    lbPlayerList.Items.Add(newPlayer.CurrentPlayer);
                }

            }
        }

        /// <summary>
        /// Edits the selected player in a dialog, then updates the global list, the row on screen
        /// and the tournament's own record of that player. Only first name, last name and initial
        /// are copied into the tournament record.
        /// </summary>
        private void btnUpdatePlayer_Click(object sender, EventArgs e)
        {
            if (clbPlayerList.Visible && clbPlayerList.SelectedItem != null)
            {
                DlgAddUpdatePlayer updatePlayer = new DlgAddUpdatePlayer();
                updatePlayer.CurrentPlayer = (Player)clbPlayerList.SelectedItem;
                DialogResult result = updatePlayer.ShowDialog();
                if ( result == DialogResult.OK)
                {
                    Utility.AddUpdatePlayer(updatePlayer.CurrentPlayer, true);

                    // Removing the row and adding it back at the same index makes the list show
                    // the edited name, and the saved check state keeps the enrollment mark
                    // unchanged.
                    int index = clbPlayerList.SelectedIndex;
                    CheckState checkState = clbPlayerList.GetItemCheckState(index);
                    clbPlayerList.Items.RemoveAt(index);
                    AddCheckedPlayer(updatePlayer.CurrentPlayer, checkState, index);

                    // The player file is saved at once; the tournament is saved below only if the
                    // player is enrolled in it.
                    Utility.SavePlayers(Utility.DEFAULT_FOLDER);
                    if (_currentTournament != null)
                    {
                        // The roster record is found by ID and gets the name fields copied in, so
                        // printouts and standings drawn from the roster show the new name.
                        Player p = _currentTournament.GetPlayer(updatePlayer.CurrentPlayer.ID);
                        if ( p != null)
                        {
                            p.FirstName = updatePlayer.CurrentPlayer.FirstName;
                            p.LastName = updatePlayer.CurrentPlayer.LastName;
                            p.Initial = updatePlayer.CurrentPlayer.Initial;
                            Utility.SaveTournament(_currentTournament);
                        }
                    }
                }
            }
            else if (lbPlayerList.Visible && lbPlayerList.SelectedItem != null)
            {
                // Same edit flow for the plain list shown when no tournament is open; the
                // tournament block below then finds nothing to copy.
                DlgAddUpdatePlayer updatePlayer = new DlgAddUpdatePlayer();
                updatePlayer.CurrentPlayer = (Player)lbPlayerList.SelectedItem;
                DialogResult result = updatePlayer.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Utility.AddUpdatePlayer(updatePlayer.CurrentPlayer, true);
                    int index = lbPlayerList.SelectedIndex;
                    // Removed by object and inserted at the old index so the row keeps its place
                    // while showing the new text.
                    lbPlayerList.Items.Remove(updatePlayer.CurrentPlayer);
                    lbPlayerList.Items.Insert(index, updatePlayer.CurrentPlayer);

                    Utility.SavePlayers(Utility.DEFAULT_FOLDER);

                    if (_currentTournament != null)
                    {
                        Player p = _currentTournament.GetPlayer(updatePlayer.CurrentPlayer.ID);
                        if (p != null)
                        {
                            p.FirstName = updatePlayer.CurrentPlayer.FirstName;
                            p.LastName = updatePlayer.CurrentPlayer.LastName;
                            p.Initial = updatePlayer.CurrentPlayer.Initial;
                            Utility.SaveTournament(_currentTournament);
                        }
                    }
                }
            }


        }

        private void cbPlayerInfo_ShowEnrolledOnly_CheckedChanged(object sender, EventArgs e)
        {
            ShowEnrolledPlayerList();
        }

        /// <summary>
        /// The dialog edits _currentTournament directly; after OK the tournament is saved and the
        /// whole view is rebuilt so the new name reaches the title and lists.
        /// </summary>
        private void changeTournamentNameOrDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_currentTournament != null)
            {
                DlgAddUpdateTournament addUpdate = new DlgAddUpdateTournament();
                addUpdate.CurrentTournament = _currentTournament;
                // On Cancel nothing is saved.
                if (addUpdate.ShowDialog() == DialogResult.OK)
                {
                    Utility.SaveTournament(_currentTournament);
                    _ShowTournament(_currentTournament);
                }
            }
        }

        /// <summary>
        /// Recalculates the standings for the round already on display whenever the active-only box
        /// changes; with no tournament it does nothing.
        /// </summary>
        private void chkStandings_ShowOnlyActivePlayers_CheckedChanged(object sender, EventArgs e)
        {
            if (_currentTournament == null)
            {
                return;
            }
            List<Standing> standings = _currentTournament.CalculateStandings(_currentDisplayedRound, chkStandings_ShowOnlyActivePlayers.Checked);
            _DisplayStandings(standings);
        }

        /// <summary>
        /// Treats the check box as a three-state enrollment status rather than a toggle: the
        /// handler asks the user and then sets NewValue itself from the outcome. For example,
        /// clicking a dropped (indeterminate) player and answering Yes to the undrop question
        /// returns Active, so the box becomes checked.
        /// </summary>
        private void clbPlayerList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            this.UseWaitCursor = true;

            if (_currentTournament == null)
            {
                // With no tournament the box cannot be checked at all.
                e.NewValue = CheckState.Unchecked;
            }
            else
            {
                Tournament.DropResult result = Tournament.DropResult.None;

                CheckedListBox clb = (CheckedListBox)sender;
                Player p = (Player)clb.Items[e.Index];

                // Unchecked and indeterminate rows both go through the enroll path, which either
                // enrolls a new player or undrops a dropped one; a checked row goes through the
                // drop path.
                switch (e.CurrentValue)
                {
                    case CheckState.Unchecked:
                        result = UI_AskEnrollPlayer(p);
                        break;
                    case CheckState.Checked:
                        result = UI_AskDropPlayer(p);
                        break;
                    case CheckState.Indeterminate:
                        result = UI_AskEnrollPlayer(p);
                        break;
                    default:
                        break;
                }

                // None keeps the old state, so answering No leaves the box as it was; the other
                // results map to Checked, Indeterminate and Unchecked.
                switch (result)
                {
                    case Tournament.DropResult.None:
                        e.NewValue = e.CurrentValue;
                        break;
                    case Tournament.DropResult.Active:
                        e.NewValue = CheckState.Checked;
                        break;
                    case Tournament.DropResult.Dropped:
                        e.NewValue = CheckState.Indeterminate;
                        break;
                    case Tournament.DropResult.NotEnrolled:
                        e.NewValue = CheckState.Unchecked;
                        break;
                    default:
                        break;
                }
            }

            // The enrolled count may have changed, so the checkbox caption is refreshed.
            _UpdateStatus();
            this.UseWaitCursor = false;

        }

        /// <summary>
        /// Shows the enrolled count in the checkbox caption. The count is the roster size and so
        /// includes dropped players: 24 on the roster, 2 of them dropped, still reads "(24 Players
        /// Enrolled)".
        /// </summary>
        private void _UpdateStatus()
        {
            if (_currentTournament == null)
            {
                cbPlayerInfo_ShowEnrolledOnly.Text = "Show Enrolled Players Only";
            }
            else
            {
                // The caption is updated only when this method runs, not on every change to the
                // roster.
                cbPlayerInfo_ShowEnrolledOnly.Text = $"Show Enrolled Players Only ({_currentTournament.Players.Count} Players Enrolled)";
            }
        }

        private void closeTournamentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _CloseCurrentTournament();
        }

        /// <summary>
        /// Deletes a round after confirmation; the message names CurrentRound, and DeleteRound
        /// itself is passed -1.
        /// </summary>
        private void deleteRoundToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ( _currentTournament == null)
            {
                return;
            }
            string msg = $"Delete round {_currentTournament.CurrentRound}?";
            if (MessageBox.Show(msg, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // After the delete the tournament is saved and then shown again as a whole, which
                // rebuilds the round submenus so the deleted round's entry goes away.
                _currentTournament.DeleteRound(-1);
                Utility.SaveTournament(_currentTournament);
                // Resetting the remembered round makes the view move to whatever CurrentRound now
                // is.
                _currentDisplayedRound = -1;
                _ShowTournament(_currentTournament);
            }
                    
        }

        /// <summary>
        /// Runs as a cell goes into edit mode. If the cell's row was part of the selection saved on
        /// mouse-down, that whole selection is restored so a single result choice can reach every
        /// saved row.
        /// </summary>
        private void dgMatches_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Clicking into a combo cell may leave only its own row selected, which is why the
            // rows are selected again from the saved list.
            if (dgMatchesSelectedRowPositions.Contains(e.RowIndex))
            {
                // keep the multi-row selection while the cell is being edited
                dgMatches.ClearSelection();
                foreach (int rowIndex in dgMatchesSelectedRowPositions)
                {
                    dgMatches.Rows[rowIndex].Selected = true;
                }
            }
            else
            {
                // A cell outside the saved selection starts a new one-row selection.
                dgMatchesSelectedRowPositions.Clear();
                dgMatchesSelectedRowPositions.Add(e.RowIndex);
            }
        }

        /// <summary>
        /// Commits drop check boxes on the click itself, so CellValueChanged runs right away
        /// instead of when the user leaves the cell.
        /// </summary>
        private void dgMatches_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report row -1 and have no bound item.
            if (e.RowIndex == -1)
            {
                return;
            }
            // Only the two drop columns are committed here; result combos are committed through
            // CurrentCellDirtyStateChanged.
            if (e.ColumnIndex == dgMatches_Drop1Column.Index || e.ColumnIndex == dgMatches_Drop2Column.Index)
            {
                dgMatches.CommitEdit(DataGridViewDataErrorContexts.Commit);
                dgMatches.EndEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Makes the result cell read-only on bye rows. CellFormatting runs every time a cell is
        /// painted, so the flag is set again on each repaint.
        /// </summary>
        private void dgMatches_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The checks on row count keep an empty or shrinking grid from being indexed.
            if (e.RowIndex < dgMatches.Rows.Count && dgMatches.Rows.Count != 0 && e.ColumnIndex == dgMatches_ResultColumn.Index)
            {
                PairingDataGridItem item = (PairingDataGridItem)dgMatches.Rows[e.RowIndex].DataBoundItem;
                // A bye has NO_OPPONENT_ID on one side; either side counts.
                if (item.PairingObject.Player_1 == Utility.NO_OPPONENT_ID || item.PairingObject.Player_2 == Utility.NO_OPPONENT_ID)
                {
                    // byes have no result to enter
                    DataGridViewComboBoxCell resultCell = (DataGridViewComboBoxCell)dgMatches.Rows[e.RowIndex].Cells[dgMatches_ResultColumn.Index];
                    resultCell.ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Records which rows are selected when the mouse goes down, before the click can change
        /// the selection, so later edit handlers know which rows the user meant.
        /// </summary>
        private void dgMatches_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            dgMatchesSelectedRowPositions.Clear();
            foreach (DataGridViewRow row in dgMatches.SelectedRows)
            {
                dgMatchesSelectedRowPositions.Add(row.Index);
            }
        }

        /// <summary>
        /// Handles a committed value in the drop or result columns. Drops ask for confirmation and
        /// apply to the same player column of every selected row; results apply to all saved and
        /// selected rows, and rows that no longer fit the radio filter are removed.
        /// </summary>
        private void dgMatches_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Changes with no row selected, or with no tournament open, are ignored.
            if (e.RowIndex < 0 || _currentTournament == null || dgMatches.SelectedRows.Count < 1)
            {
                return;
            }

            // Rows are bound to PairingDataGridItem wrappers, which give access to the underlying
            // Pairing.
            PairingDataGridItem item = (PairingDataGridItem)dgMatches.Rows[e.RowIndex].DataBoundItem;

            if (e.ColumnIndex == dgMatches_Drop1Column.Index || e.ColumnIndex == dgMatches_Drop2Column.Index)
            {
                // The column decides which side of every selected row is affected: ticking Player
                // 1's drop box with three rows selected acts on the Player 1 of all three.
                bool firstPlayer = (e.ColumnIndex == dgMatches_Drop1Column.Index);
                Guid playerID = firstPlayer ? item.PairingObject.Player_1 : item.PairingObject.Player_2;
                // what the box now shows is asked for: the grid may have handed it on to the player already
                bool drop = Convert.ToBoolean(dgMatches.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue);
                string action = drop ? "drop" : "undrop";

                string msg = $"Confirm you want to {action} the selected players?";
                // A single selected row gets a message naming the player; several rows get a
                // general one.
                if (dgMatches.SelectedRows.Count == 1)
                {
                    msg = $"Confirm you want to {action} player {(firstPlayer ? item.Player1 : item.Player2)}?";
                }

                if (MessageBox.Show(msg, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Bye sides go through _DropUndrop as NO_OPPONENT_ID and come back Active
                    // without any change.
                    foreach (DataGridViewRow row in dgMatches.SelectedRows)
                    {
                        PairingDataGridItem rowItem = (PairingDataGridItem)row.DataBoundItem;
                        _DropUndrop(firstPlayer ? rowItem.PairingObject.Player_1 : rowItem.PairingObject.Player_2, drop);
                    }
                }
                else
                {
                    // On No, the opposite action is applied to the clicked player, so a box ticked
                    // by mistake is put back to active and the tournament saved.
                    _DropUndrop(playerID, !drop);
                }
                // the box is committed: its edit ends here, so that the grid does not commit it again
                dgMatches.CancelEdit();

                // refresh the drop boxes without re-entering this handler
                dgMatches.CellValueChanged -= dgMatches_CellValueChanged;
                // Each selected row's drop box is redrawn from the stored DropRound, so the boxes
                // show what was actually saved.
                foreach (DataGridViewRow row in dgMatches.SelectedRows)
                {
                    PairingDataGridItem rowItem = (PairingDataGridItem)row.DataBoundItem;
                    // A side not found in the roster, such as a bye, is shown as active.
                    int dropRound = _currentTournament.GetPlayer(firstPlayer ? rowItem.PairingObject.Player_1 : rowItem.PairingObject.Player_2)?.DropRound ?? Utility.DROPROUND_ACTIVE;
                    DataGridViewCheckBoxCell dropCell = (DataGridViewCheckBoxCell)row.Cells[e.ColumnIndex];
                    // A drop in the current round shows as ticked, a drop in an earlier round as
                    // indeterminate, and an active player as clear: with CurrentRound 4, DropRound
                    // 4 gives a tick and DropRound 2 the indeterminate mark.
                    if (dropRound == _currentTournament.CurrentRound)
                    {
                        dropCell.Value = dropCell.TrueValue;
                    }
                    else if (dropRound != Utility.DROPROUND_ACTIVE)
                    {
                        dropCell.Value = dropCell.IndeterminateValue;
                    }
                    else
                    {
                        dropCell.Value = dropCell.FalseValue;
                    }
                }
                dgMatches.CellValueChanged += dgMatches_CellValueChanged;
            }
            else if (e.ColumnIndex == dgMatches_ResultColumn.Index)
            {
                // The edited row joins the saved rows even if it was not among them, so it always
                // gets the result.
                if (!dgMatchesSelectedRowPositions.Contains(e.RowIndex))
                {
                    dgMatchesSelectedRowPositions.Add(e.RowIndex);
                }
                // rows still selected when the value is committed take the result too
                foreach (DataGridViewRow row in dgMatches.SelectedRows)
                {
                    if (!dgMatchesSelectedRowPositions.Contains(row.Index))
                    {
                        dgMatchesSelectedRowPositions.Add(row.Index);
                    }
                }
                // work from the bottom up so removed rows don't shift the remaining positions
                dgMatchesSelectedRowPositions.Sort();
                dgMatchesSelectedRowPositions.Reverse();

                DataGridViewComboBoxCell resultCell = (DataGridViewComboBoxCell)dgMatches.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // The combo holds display text from DDL_MATCH_RESULTS, and this turns that text
                // back into the enum value.
                Utility.enumMatchResults result = Utility.GetEnumMatchResultValue(resultCell.Value.ToString());
                // A result leaves the "In Progress" view unless it is In Progress, and In Progress
                // leaves the "Complete" view; under "All" no row is removed.
                bool leavesInProgressView = (result != Utility.enumMatchResults.InProgress && rdoMatches_InProgress.Checked);
                bool leavesCompleteView = (result == Utility.enumMatchResults.InProgress && rdoMatches_Complete.Checked);

                dgMatches.CellValueChanged -= dgMatches_CellValueChanged;
                // The handler is unhooked while the other rows' cells are written, so those writes
                // do not start this method again for each row.
                foreach (int rowIndex in dgMatchesSelectedRowPositions)
                {
                    item = (PairingDataGridItem)dgMatches.Rows[rowIndex].DataBoundItem;
                    _EnterMatchResult(item.PairingObject, result);
                    resultCell = (DataGridViewComboBoxCell)dgMatches.Rows[rowIndex].Cells[e.ColumnIndex];
                    // Every affected row's cell is set to the same display text, not only the one
                    // the user edited.
                    resultCell.Value = Utility.DDL_MATCH_RESULTS[result];
                    if (leavesInProgressView || leavesCompleteView)
                    {
                        dgMatches.Rows.RemoveAt(rowIndex);
                    }
                }
                dgMatches.CellValueChanged += dgMatches_CellValueChanged;

                // After rows were removed the saved indexes no longer point at the same matches,
                // so they are dropped.
                if (leavesInProgressView || leavesCompleteView)
                {
                    dgMatchesSelectedRowPositions.Clear();
                }
            }
        }

        /// <summary>
        /// Commits a changed combo or check box as soon as it becomes dirty, so CellValueChanged
        /// runs while the dropdown is still the current cell.
        /// </summary>
        private void dgMatches_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgMatches.IsCurrentCellDirty)
            {
                // Without this commit the value would reach CellValueChanged only when the user
                // left the cell.
                dgMatches.CommitEdit(DataGridViewDataErrorContexts.Commit);
                // The commit can change the selection, so the saved rows are selected again before
                // CellValueChanged reads SelectedRows.
                dgMatchesSelectedRowPositions.ForEach(i => dgMatches.Rows[i].Selected = true);
            }
        }

        /// <summary>
        /// Having a handler at all keeps the grid from showing its own error dialog for each data
        /// error.
        /// </summary>
        private void dgMatches_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // data errors from the grid are ignored
        }

        /// <summary>
        /// Works out which round to show and applies the Filter box before handing the matches to
        /// _DisplayMatches. Every space-separated piece must match, so the pieces narrow the list
        /// together. A piece that parses as a number keeps tables whose number contains those
        /// digits; any other piece keeps tables where either player's first or last name contains
        /// it, with case counting. For example, "Smi 1" keeps tables numbered 1, 10, 21 and so on
        /// where a player's name contains "Smi".
        /// </summary>
        private void DisplayTournamentMatches(int round = -1)
        {
            if (_currentTournament == null)
            {
                _DisplayMatches(null);
                return;
            }

            // The same rule as in _ShowMainScreen: an explicit round wins, otherwise an unset
            // round becomes CurrentRound.
            if (round != -1)
            {
                _currentDisplayedRound = round;
            }
            else if (_currentDisplayedRound == -1)
            {
                _currentDisplayedRound = _currentTournament.CurrentRound;
            }

            // A blank or all-space filter shows the whole round.
            if (txtMatches_MatchFilterBox.Text.Trim().Length == 0)
            {
                _DisplayMatches(_currentTournament.GetMatches(_currentDisplayedRound));
                return;
            }

            // Empty entries are removed, so repeated spaces add no empty piece that would match
            // everything.
            string[] searchPieces = txtMatches_MatchFilterBox.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<Pairing> matches = _currentTournament.GetMatches(_currentDisplayedRound);

            // Filtering works per table: each table starts marked true and a piece can only turn
            // it false, never back on.
            Dictionary<Guid, Player> playerMap = new Dictionary<Guid, Player>();
            Dictionary<int, bool> tableList = new Dictionary<int, bool>();
            _currentTournament.Players.ForEach(p => playerMap.Add(p.ID, p));
            // Matches sharing a table number share one flag.
            matches.ForEach(p => tableList[p.Table] = true);

            foreach (string piece in searchPieces)
            {
                // The parsed value is thrown away; only whether the piece is a number matters, and
                // the digits are then matched as text.
                if (int.TryParse(piece, out _))
                {
                    // numbers filter on the table number
                    foreach (int table in tableList.Keys.ToArray())
                    {
                        if (tableList[table])
                        {
                            tableList[table] = tableList[table] && table.ToString().Contains(piece);
                        }
                    }
                }
                else
                {
                    // text filters on either player's name
                    foreach (Pairing pair in matches)
                    {
                        // Tables already excluded are skipped, since their flag cannot come back.
                        if (tableList[pair.Table])
                        {
                            bool matchPlayer1 = false;
                            bool matchPlayer2 = false;
                            if (playerMap.ContainsKey(pair.Player_1))
                            {
                                // Only players on the tournament roster can match; a bye side or
                                // an ID missing from the roster never does.
                                matchPlayer1 = playerMap[pair.Player_1].FirstName.Contains(piece) || playerMap[pair.Player_1].LastName.Contains(piece);
                            }
                            if (playerMap.ContainsKey(pair.Player_2))
                            {
                                matchPlayer2 = playerMap[pair.Player_2].FirstName.Contains(piece) || playerMap[pair.Player_2].LastName.Contains(piece);
                            }
                            // The table survives this piece if either player's name contains it.
                            tableList[pair.Table] = tableList[pair.Table] && (matchPlayer1 || matchPlayer2);
                        }
                    }
                }
            }

            // The original match order is kept; _DisplayMatches sorts again anyway.
            _DisplayMatches(matches.Where(p => tableList[p.Table]).ToList());

        }

        /// <summary>
        /// Lets the user pick a round, edit its pairings in a dialog, and then replaces every match
        /// of that round with the edited set before saving and showing that round.
        /// </summary>
        private void editMatchesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_currentTournament == null)
            {
                return;
            }

            DlgRoundSelect roundsDialog = new DlgRoundSelect();
            roundsDialog.ShowActivePlayerCheckbox = false;
            // Only rounds up to CurrentRound can be picked.
            roundsDialog.MaximumRound =_currentTournament.CurrentRound;
            if (roundsDialog.ShowDialog() == DialogResult.OK)
            {
                DlgEditPairings pairingsEditor = new DlgEditPairings();
                pairingsEditor.CurrentTournament = _currentTournament;
                pairingsEditor.TargetRound = roundsDialog.SelectedRound;
                if ((pairingsEditor.ShowDialog() == DialogResult.OK))
                {
                    // Whole-round replacement: the old matches of the round are removed and the
                    // editor's NewPairings added, so results stored in the removed pairings are
                    // not kept unless the editor carried them over.
                    _currentTournament.Matches.RemoveAll(m => m.Round == pairingsEditor.TargetRound);
                    _currentTournament.Matches.AddRange(pairingsEditor.NewPairings);
                    Utility.SaveTournament(_currentTournament);

                    _ShowMainScreen(matchesToolStripMenuItem, pairingsEditor.TargetRound);
                }
            }


        }

        /// <summary>
        /// Saves and clears the open tournament, then closes the window.
        /// </summary>
        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            _CloseCurrentTournament();

            Close();
        }

        /// <summary>
        /// Sets up dialogs and grids once, then loads the global player list and shows it.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // From here on, UpdateEnabledMenuItems runs whenever the message queue empties,
            // keeping menus and buttons in step with the current state.
            Application.Idle += OnApplicationIdle;

            _SetTitle();

            // Open and Save dialogs both start in the default folder with the tournament
            // extension.
            dlgOpenFile.DefaultExt = Utility.DEFAULT_TOURNAMENT_EXTENSION;
            dlgOpenFile.InitialDirectory = Utility.DEFAULT_FOLDER;
            dlgOpenFile.Filter = $"DBZ Tournament File|*{Utility.DEFAULT_TOURNAMENT_EXTENSION}|All Files|*.*";

            dlgSaveFile.DefaultExt = Utility.DEFAULT_TOURNAMENT_EXTENSION;
            dlgSaveFile.InitialDirectory = Utility.DEFAULT_FOLDER;
            dlgSaveFile.Filter = $"DBZ Tournament File|*{Utility.DEFAULT_TOURNAMENT_EXTENSION}|All Files|*.*";

            // Only the designer's columns, bound by DataPropertyName, are shown; without this the
            // grids would add a column for every public property of the bound items.
            dgMatches.AutoGenerateColumns = false;
            dgStandings.AutoGenerateColumns = false;
            // Result choices are filled in enum order from DDL_MATCH_RESULTS, the same table
            // GetEnumMatchResultValue reads back when a result is committed.
            foreach(Utility.enumMatchResults result in Enum.GetValues(typeof(Utility.enumMatchResults)))
            {
                dgMatches_ResultColumn.Items.Add(Utility.DDL_MATCH_RESULTS[result]);
            }

            // No tournament is open at start, so the plain list is shown.
            lbPlayerList.Visible = true;
            clbPlayerList.Visible = false;

            _ShowMainScreen(playersToolStripMenuItem);


            // Players are loaded after the screen is set up and before the list is filled, since
            // ShowEnrolledPlayerList reads the loaded list.
            Utility.LoadPlayers(Utility.DEFAULT_FOLDER);
            ShowEnrolledPlayerList();

        }

        /// <summary>
        /// Asks Utility for a top-cut size based on the roster size, which includes dropped
        /// players, lets the user change it, and on success saves and moves to the new round's
        /// matches.
        /// </summary>
        private void makeTopCutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_currentTournament == null)
            {
                return;
            }
            // A size of 0 means there are too few players, and the command stops with a message.
            int result = Utility.CalculateTopCutSize(_currentTournament.Players.Count);
            if ( result == 0)
            {
                MessageBox.Show("There are not enough players for a top cut");
                return;
            }
            DlgMakeTopCut makeTopCutDlg = new DlgMakeTopCut();
            makeTopCutDlg.TopCutSize = result;
            // The dialog starts at the suggested size, and whatever size it returns is used.
            if ( makeTopCutDlg.ShowDialog() == DialogResult.OK)
            {
                result = makeTopCutDlg.TopCutSize;
                // MakeTopCut returning false leaves the screen and menus as they were.
                if (_currentTournament.MakeTopCut(result))
                {
                    Utility.SaveTournament(_currentTournament);
                    _currentDisplayedRound = -1;
                    _ShowMainScreen(matchesToolStripMenuItem);

                    _BuildMatchesAndPairingsSubmenus();
                }
            }

        }
        /// <summary>
        /// View &gt; Matches itself: its string Tag "ShowMatches" selects the matches panel for the
        /// remembered round.
        /// </summary>
        private void matchesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            _ShowMainScreen((ToolStripMenuItem)sender);
        }

        /// <summary>
        /// Opens the new-tournament dialog and closes the current tournament only once a new one
        /// was actually created, so cancelling keeps the open one.
        /// </summary>
        private void newTournamentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DlgAddUpdateTournament newTournament = new DlgAddUpdateTournament();
            if (newTournament.ShowDialog() == DialogResult.OK)
            {
                if (newTournament.CurrentTournament != null)
                {
                    // The old tournament is saved and cleared before the new one is shown.
                    _CloseCurrentTournament();
                    _ShowTournament(newTournament.CurrentTournament);
                }
            }
        }

        /// <summary>
        /// Runs on every idle pass of the application, so menu states follow each change without
        /// explicit calls.
        /// </summary>
        private void OnApplicationIdle(object sender, EventArgs e)
        {
            UpdateEnabledMenuItems();
        }

        /// <summary>
        /// The current tournament is closed, and so saved, only after a file was chosen.
        /// </summary>
        private void openTournamentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dlgOpenFile.ShowDialog() == DialogResult.OK )
            {
                _CloseCurrentTournament();
                // The loaded tournament is passed straight on; a null result leaves the window
                // showing no tournament.
                _ShowTournament(Utility.LoadTournament(dlgOpenFile.FileName));
            }
        }

        /// <summary>
        /// Pairs the next round, saves, and shows the new round's matches with the round submenus
        /// rebuilt.
        /// </summary>
        private void pairNextRoundToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_currentTournament != null)
            {
                // The filter is set back to All so none of the new round's matches are hidden.
                rdoMatches_All.Checked = true;
                _currentTournament.PairNextRound();
                // Resetting the remembered round makes the display move to the new CurrentRound.
                _currentDisplayedRound = -1;
                Utility.SaveTournament(_currentTournament);
                _ShowMainScreen(matchesToolStripMenuItem);
                _BuildMatchesAndPairingsSubmenus();
            }
        }


        private void playersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _ShowMainScreen((ToolStripMenuItem)sender);
        }

        /// <summary>
        /// Prints one page of a table and player list for either the in-progress printout or the
        /// seating printout; the two share this document and differ only in DocumentName. Each call
        /// takes the next page number from _pagesToPrint and prints up to 40 rows of
        /// _playersToPrint, looking up each player's pairing by ID.
        /// </summary>
        private void printDocInProgress_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (_currentTournament == null)
            {
                e.HasMorePages = false;
                e.Cancel = true;
                return;
            }

            // An empty queue ends the job without drawing anything.
            if ( _pagesToPrint.Count == 0)
            {
                e.HasMorePages = false;
                return;
            }
            
            // The seating printout has no opponents yet, so a DocumentName containing "Seat
            // Players" leaves out the Opponent column.
            bool seatingList = printDocInProgress.DocumentName.Contains("Seat Players");

            // Margins of 50 hundredths of an inch on every side; on a Letter page of 850 by 1100
            // this leaves a 750 by 1000 area.
            e.PageSettings.Margins = new Margins(50, 50, 50, 50);
            _SetPrinterUnits(e.Graphics);

            // The printable area is measured from the physical page edge rather than from
            // MarginBounds, so it follows the margins set just above.
            RectangleF outerPageArea = new RectangleF(
                e.PageBounds.Left + e.PageSettings.Margins.Left,
                e.PageBounds.Top + e.PageSettings.Margins.Top,
                e.PageBounds.Width - e.PageSettings.Margins.Left - e.PageSettings.Margins.Right,
                e.PageBounds.Height - e.PageSettings.Margins.Top - e.PageSettings.Margins.Bottom);

            Font titleFont = new Font("Arial", 20);
            Font headerFont = new Font("Arial", 16);
            Font regularFont = new Font("Arial", 12);

            Font boldFont = new Font("Arial", 12, FontStyle.Bold | FontStyle.Underline);

            Brush b = new SolidBrush(Color.Black);
            Pen pen = new Pen(b, 2.0f);

            string text = _currentTournament.Name;
            SizeF bounds = new SizeF(outerPageArea.Width, titleFont.Height);
            SizeF sSize = e.Graphics.MeasureString(text, titleFont, bounds);
            // Centred horizontally: with a 750-wide area and a 300-wide title the text starts 225
            // in from the left margin, one title line down from the top.
            PointF pointF1 = new PointF(
                outerPageArea.Left + ((outerPageArea.Width - sSize.Width) / 2),
                outerPageArea.Top + titleFont.Height);
            RectangleF textBox = new RectangleF(pointF1, sSize);
            e.Graphics.DrawString(text, titleFont, b, textBox);

            text = printDocInProgress.DocumentName; 
            bounds = new SizeF(outerPageArea.Width, headerFont.Height);
            sSize = e.Graphics.MeasureString(text, headerFont, bounds);

            pointF1 = new PointF(
                outerPageArea.Left + ((outerPageArea.Width - sSize.Width) / 2),
                outerPageArea.Top + titleFont.Height * 2.5f);
            textBox = new RectangleF(pointF1, sSize);
            e.Graphics.DrawString(text, headerFont, b, textBox);


            // The box drawn round both header lines is four title-font lines tall, and the list
            // begins one regular line below it.
            Rectangle headerBounds = new Rectangle(
                (int)outerPageArea.Left,
                (int)outerPageArea.Top,
                (int)outerPageArea.Width,
                titleFont.Height * 4);
            e.Graphics.DrawRectangle(pen, headerBounds);

            // Taking the first queued page number means pages print in the order queued, so
            // choosing pages 2 to 3 prints rows 40 to 119.
            int pageToPrint = _pagesToPrint[0];
            _pagesToPrint.RemoveAt(0);

            // Column widths are 10, 45 and 45 percent of the printable width; on a 750-wide area
            // that is 75, 337.5 and 337.5.
            float col1Width = outerPageArea.Width * 0.1f;
            float col2Width = outerPageArea.Width * 0.45f;
            float col3Width = outerPageArea.Width * 0.45f;

            int listTop = headerBounds.Top + headerBounds.Height + regularFont.Height;
            RectangleF headerText1 = new RectangleF(outerPageArea.Left, listTop, col1Width, regularFont.Height);
            RectangleF headerText2 = new RectangleF(headerText1.Right, listTop, col2Width, regularFont.Height);
            RectangleF headerText3 = new RectangleF();
            if ( !seatingList)
            {
                headerText3 = new RectangleF(headerText2.Right, listTop, col3Width, regularFont.Height);
            }

            e.Graphics.DrawString("Table", boldFont, b, headerText1);
            e.Graphics.DrawString("Player", boldFont, b, headerText2);
            if (!seatingList)
            {
                e.Graphics.DrawString("Opponent", boldFont, b, headerText3);
            }

            // The first row sits one and a half regular lines below the column headings.
            listTop = listTop + (int)(regularFont.Height * 1.5);
            for ( int i = 0; i < PAIRINGS_PER_PAGE; i++)
            {
                // Row index within the whole list: on page 2, i = 0 gives index 40.
                int pl = ((pageToPrint - 1) * PAIRINGS_PER_PAGE) + i;
                if (pl >= 0 && pl < _playersToPrint.Count)
                {
                    Player pTemp = _playersToPrint[pl];
                    // Every printed player must have an entry in _pairingsToPrint, since the
                    // indexer throws on a missing key.
                    Pairing matchTemp = _pairingsToPrint[pTemp.ID];
                    int top = listTop + (i * regularFont.Height);
                    headerText1 = new RectangleF(outerPageArea.Left, top, col1Width, regularFont.Height);
                    headerText2 = new RectangleF(outerPageArea.Left + headerText1.Width, top, col2Width, regularFont.Height);
                    headerText3 = new RectangleF(outerPageArea.Left + headerText1.Width + headerText2.Width, top, col3Width, regularFont.Height);

                    string player1 = pTemp.LastFirst;
                    string player2 = Utility.NO_OPPONENT;
                    // Opponent names come from the global player list; a bye or an unknown ID
                    // prints NO_OPPONENT.
                    if ( matchTemp.Opponent(pTemp.ID) != Utility.NO_OPPONENT_ID)
                    {
                        Player pTemp2 = Utility.PlayerList.Find(p => p.ID == matchTemp.Opponent(pTemp.ID));
                        if (pTemp2 != null)
                        {
                            player2 = pTemp2.LastFirst;
                        }
                    }

                    e.Graphics.DrawString(matchTemp.Table.ToString(), regularFont, b, headerText1);
                    e.Graphics.DrawString(player1, regularFont, b, headerText2);
                    if ( !seatingList)
                    {
                        e.Graphics.DrawString(player2, regularFont, b, headerText3);
                    }
                }

            }

            // More pages are asked for only while queued page numbers remain.
            e.HasMorePages = _pagesToPrint.Count > 0;

            titleFont.Dispose();
            headerFont.Dispose();
            regularFont.Dispose();
            boldFont.Dispose();
            pen.Dispose();
            b.Dispose();

        }

        /// <summary>
        /// Prints one page of the pairings list for _roundToPrint: every player in sorted order
        /// with their table and opponent, so players can find their own name. From round 2 on, each
        /// name gets its points from _standingsToPrint.
        /// </summary>
        private void printDocPairings_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (_currentTournament == null)
            {
                e.HasMorePages = false;
                e.Cancel = true;
                return;
            }

            if (_pagesToPrint.Count == 0)
            {
                e.HasMorePages = false;
                return;
            }


            e.PageSettings.Margins = new Margins(50, 50, 50, 50);
            _SetPrinterUnits(e.Graphics);

            RectangleF outerPageArea = new RectangleF(
                e.PageBounds.Left + e.PageSettings.Margins.Left,
                e.PageBounds.Top + e.PageSettings.Margins.Top,
                e.PageBounds.Width - e.PageSettings.Margins.Left - e.PageSettings.Margins.Right,
                e.PageBounds.Height - e.PageSettings.Margins.Top - e.PageSettings.Margins.Bottom);

            Font titleFont = new Font("Arial", 20);
            Font headerFont = new Font("Arial", 16);
            Font regularFont = new Font("Arial", 12);

            Font boldFont = new Font("Arial", 12, FontStyle.Bold | FontStyle.Underline);

            Brush b = new SolidBrush(Color.Black);
            Pen pen = new Pen(b, 2.0f);

            string text = _currentTournament.Name;
            SizeF bounds = new SizeF(outerPageArea.Width, titleFont.Height);
            SizeF sSize = e.Graphics.MeasureString(text, titleFont, bounds);
            PointF pointF1 = new PointF(
                outerPageArea.Left + ((outerPageArea.Width - sSize.Width) / 2),
                outerPageArea.Top + titleFont.Height);
            RectangleF textBox = new RectangleF(pointF1, sSize);
            e.Graphics.DrawString(text, titleFont, b, textBox);

            // The round number is printed rather than the DocumentName used by the in-progress
            // printout.
            text = $"Pairings for Round {_roundToPrint}";
            bounds = new SizeF(outerPageArea.Width, headerFont.Height);
            sSize = e.Graphics.MeasureString(text, headerFont, bounds);

            pointF1 = new PointF(
                outerPageArea.Left + ((outerPageArea.Width - sSize.Width) / 2),
                outerPageArea.Top + titleFont.Height * 2.5f);
            textBox = new RectangleF(pointF1, sSize);
            e.Graphics.DrawString(text, headerFont, b, textBox);

            Rectangle headerBounds = new Rectangle(
                (int)outerPageArea.Left,
                (int)outerPageArea.Top,
                (int)outerPageArea.Width,
                titleFont.Height * 4);
            e.Graphics.DrawRectangle(pen, headerBounds);

            int pageToPrint = _pagesToPrint[0];
            _pagesToPrint.RemoveAt(0);

            float col1Width = outerPageArea.Width * 0.1f;
            float col2Width = outerPageArea.Width * 0.45f;
            float col3Width = outerPageArea.Width * 0.45f;

            int listTop = headerBounds.Top + headerBounds.Height + regularFont.Height;
            RectangleF headerText1 = new RectangleF(outerPageArea.Left, listTop, col1Width, regularFont.Height);
            RectangleF headerText2 = new RectangleF(headerText1.Right, listTop, col2Width, regularFont.Height);
            RectangleF headerText3 = new RectangleF(headerText2.Right, listTop, col3Width, regularFont.Height);

            e.Graphics.DrawString("Table", boldFont, b, headerText1);
            e.Graphics.DrawString("Player", boldFont, b, headerText2);
            e.Graphics.DrawString("Opponent", boldFont, b, headerText3);

            listTop = listTop + (int)(regularFont.Height * 1.5);
            for ( int i = 0; i < PAIRINGS_PER_PAGE; i++)
            {
                // Paging works as in the in-progress printout: page p holds rows (p - 1) * 40 to
                // (p - 1) * 40 + 39.
                int pl = ((pageToPrint - 1) * PAIRINGS_PER_PAGE) + i;
                if (pl >= 0 && pl < _playersToPrint.Count)
                {
                    Player pTemp = _playersToPrint[pl];
                    Pairing matchTemp = _pairingsToPrint[pTemp.ID];
                    int top = listTop + (i * regularFont.Height);
                    headerText1 = new RectangleF(outerPageArea.Left, top, col1Width, regularFont.Height);
                    headerText2 = new RectangleF(outerPageArea.Left + headerText1.Width, top, col2Width, regularFont.Height);
                    headerText3 = new RectangleF(outerPageArea.Left + headerText1.Width + headerText2.Width, top, col3Width, regularFont.Height);

                    string player1 = pTemp.LastFirst;
                    // Round 1 has no earlier results, so points are shown only from round 2; a
                    // player with 1 point reads "(1 pt)", others "(3 pts)" and so on.
                    if ( _roundToPrint > 1)
                    {
                        // add points after the player's name
                        Standing s = _standingsToPrint.Find(st => st.PlayerID == pTemp.ID);
                        player1 = $"{pTemp.LastFirst} ({s.Points} {(s.Points == 1 ? "pt" : "pts")})";
                    }
                    // A bye keeps NO_OPPONENT and gets no points suffix on the opponent side.
                    string player2 = Utility.NO_OPPONENT;
                    if (matchTemp.Opponent(pTemp.ID) != Utility.NO_OPPONENT_ID)
                    {
                        Player pTemp2 = Utility.PlayerList.Find(p => p.ID == matchTemp.Opponent(pTemp.ID));
                        if (pTemp2 != null)
                        {
                            player2 = pTemp2.LastFirst;
                            if (_roundToPrint > 1)
                            {
                                // add points after the player's name
                                Standing s = _standingsToPrint.Find(st => st.PlayerID == pTemp2.ID);
                                player2 = $"{pTemp2.LastFirst} ({s.Points} {(s.Points == 1 ? "pt" : "pts")})";
                            }
                        }
                    }

                    e.Graphics.DrawString(matchTemp.Table.ToString(), regularFont, b, headerText1);
                    e.Graphics.DrawString(player1, regularFont, b, headerText2);
                    e.Graphics.DrawString(player2, regularFont, b, headerText3);
                }

            }

            // Ends the job once the queue is empty.
            e.HasMorePages = _pagesToPrint.Count > 0;

            titleFont.Dispose();
            headerFont.Dispose();
            regularFont.Dispose();
            boldFont.Dispose();
            pen.Dispose();
            b.Dispose();

        }

        /// <summary>
        /// Prints one page of the tournament roster with a running number and a note for each
        /// dropped player.
        /// </summary>
        private void printDocPlayerList_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (_currentTournament == null)
            {
                e.HasMorePages = false;
                e.Cancel = true;
                return;
            }

            if (_pagesToPrint.Count == 0)
            {
                e.HasMorePages = false;
                return;
            }


            e.PageSettings.Margins = new Margins(50, 50, 50, 50);
            _SetPrinterUnits(e.Graphics);

            RectangleF outerPageArea = new RectangleF(
                e.PageBounds.Left + e.PageSettings.Margins.Left,
                e.PageBounds.Top + e.PageSettings.Margins.Top,
                e.PageBounds.Width - e.PageSettings.Margins.Left - e.PageSettings.Margins.Right,
                e.PageBounds.Height - e.PageSettings.Margins.Top - e.PageSettings.Margins.Bottom);

            Font titleFont = new Font("Arial", 20);
            Font headerFont = new Font("Arial", 16);
            Font regularFont = new Font("Arial", 12);

            Font boldFont = new Font("Arial", 12, FontStyle.Bold | FontStyle.Underline);

            Brush b = new SolidBrush(Color.Black);
            Pen pen = new Pen(b, 2.0f);

            string text = _currentTournament.Name;
            SizeF bounds = new SizeF(outerPageArea.Width, titleFont.Height);
            SizeF sSize = e.Graphics.MeasureString(text, titleFont, bounds);
            PointF pointF1 = new PointF(
                outerPageArea.Left + ((outerPageArea.Width - sSize.Width) / 2),
                outerPageArea.Top + titleFont.Height);
            RectangleF textBox = new RectangleF(pointF1, sSize);
            e.Graphics.DrawString(text, titleFont, b, textBox);

            // The subtitle is the document name, set to "Player List" before printing.
            text = printDocPlayerList.DocumentName; 
            bounds = new SizeF(outerPageArea.Width, headerFont.Height);
            sSize = e.Graphics.MeasureString(text, headerFont, bounds);

            pointF1 = new PointF(
                outerPageArea.Left + ((outerPageArea.Width - sSize.Width) / 2),
                outerPageArea.Top + titleFont.Height * 2.5f);
            textBox = new RectangleF(pointF1, sSize);
            e.Graphics.DrawString(text, headerFont, b, textBox);


            Rectangle headerBounds = new Rectangle(
                (int)outerPageArea.Left,
                (int)outerPageArea.Top,
                (int)outerPageArea.Width,
                titleFont.Height * 4);
            e.Graphics.DrawRectangle(pen, headerBounds);

            int pageToPrint = _pagesToPrint[0];
            _pagesToPrint.RemoveAt(0);

            // Two columns: 15 percent for the number and the rest for the name.
            float col1Width = outerPageArea.Width * 0.15f;
            float col2Width = outerPageArea.Width - col1Width;


            int listTop = headerBounds.Top + headerBounds.Height + regularFont.Height;
            RectangleF headerText1 = new RectangleF(outerPageArea.Left, listTop, col1Width, regularFont.Height);
            RectangleF headerText2 = new RectangleF(headerText1.Right, listTop, col2Width, regularFont.Height);

            e.Graphics.DrawString("#", boldFont, b, headerText1);
            e.Graphics.DrawString("Player", boldFont, b, headerText2);

            listTop = listTop + (int)(regularFont.Height * 1.5);

            for ( int i = 0; i < PAIRINGS_PER_PAGE; i++)
            {
                // Row index across the whole list, so numbering carries on between pages: page 2
                // starts at 41.
                int pl = ((pageToPrint - 1) * PAIRINGS_PER_PAGE) + i;
                if (pl >= 0 && pl < _playersToPrint.Count)
                {
                    int top = listTop + (i * regularFont.Height);
                    headerText1 = new RectangleF(outerPageArea.Left, top, col1Width, regularFont.Height);
                    headerText2 = new RectangleF(outerPageArea.Left + headerText1.Width, top, col2Width, regularFont.Height);
                    Player p = _playersToPrint[pl];

                    string playerText = p.LastFirst;
                    // Dropped players stay on the list with their drop round, for example
                    // "(Dropped round 3)".
                    if ( p.DropRound != Utility.DROPROUND_ACTIVE)
                    {
                        playerText = $"{playerText} (Dropped round {p.DropRound})";
                    }


                    // The number printed is the index plus one, so it counts from 1.
                    e.Graphics.DrawString((pl + 1).ToString(), regularFont, b, headerText1);
                    e.Graphics.DrawString(playerText, regularFont, b, headerText2);
                }

            }

            // Ends the job once every queued page has printed.
            e.HasMorePages = _pagesToPrint.Count > 0;

        }

        /// <summary>
        /// Prints up to four result slips per page, one per queued table number in _pagesToPrint.
        /// Each slip shows the tournament and round, the table, four stacked result boxes in the
        /// middle, and boxes for both players with a signature line and a drop box. A page ends
        /// early when the next queued table is lower than the last one printed, so each page holds
        /// one rising run of tables.
        /// </summary>
        private void printDocResultSlips_PrintPage(object sender, PrintPageEventArgs e)
        {
            if ( _currentTournament == null)
            {
                e.HasMorePages = false;
                e.Cancel = true;
                return;
            }

            e.PageSettings.Margins = new Margins(50, 50, 50, 50);
            _SetPrinterUnits(e.Graphics);

            RectangleF outerPageArea = new RectangleF(
                e.PageBounds.Left + e.PageSettings.Margins.Left,
                e.PageBounds.Top + e.PageSettings.Margins.Top,
                e.PageBounds.Width - e.PageSettings.Margins.Left - e.PageSettings.Margins.Right,
                e.PageBounds.Height - e.PageSettings.Margins.Top - e.PageSettings.Margins.Bottom);
            // Each slip gets a quarter of the printable height: 1000 units gives four 250-unit
            // slips.
            outerPageArea.Height = outerPageArea.Height / 4;

            Font titleFont = new Font("Arial", 20);
            Font headerFont = new Font("Arial", 16);
            Font regularFont = new Font("Arial", 12);

            Font boldFont = new Font("Arial", 12, FontStyle.Bold | FontStyle.Underline);

            Brush b = new SolidBrush(Color.Black);
            Pen pen = new Pen(b, 2.0f);

            // One StringFormat is reused, and its alignments are changed several times within each
            // slip; each setting lasts until the next one, also across slips.
            StringFormat sf = StringFormat.GenericTypographic;
            sf.Alignment = StringAlignment.Center;
            // One regular line height is the base unit for spacing, with half of it used as
            // padding.
            float y = regularFont.Height;
            float leftOverSpace = y / 2;

            SizeF bounds = new SizeF();
            string text = $"Result Slip for {_currentTournament.Name}";
            SizeF firstLine = new SizeF(outerPageArea.Width, titleFont.Height);
            string secondLine = $"Round {_roundToPrint}";
            SizeF labelSize = new SizeF(outerPageArea.Width, y);

            // The top edge of the first slip; each slip then draws its own bottom edge, which also
            // serves as the top edge of the next.
            e.Graphics.DrawLine(pen, outerPageArea.Left, outerPageArea.Top, outerPageArea.Right, outerPageArea.Top);

            int lastTable = 0;
            // At most four slips fit on a page.
            for ( int slipsPrinted = 0; slipsPrinted < 4; slipsPrinted++)
            {
                if (_pagesToPrint.Count == 0)
                {
                    e.HasMorePages = false;
                    break;
                }

                // The front of the queue is a table number here, not a page number.
                int table = _pagesToPrint[0];
                // The round's matches are fetched again for each slip and searched for this table.
                Pairing slip = _currentTournament.GetMatches(_roundToPrint).Find(p => p.Table == table);
                if (slip == null)
                {
                    e.HasMorePages = false;
                    break;
                }
                // tables go up within a page, a lower table starts the next page
                if (slip.Table < lastTable)
                {
                    // The table stays in the queue, so it starts the next page.
                    break;
                }
                lastTable = slip.Table;
                _pagesToPrint.RemoveAt(0);
                // Slip n starts n quarters down: with 250-unit slips, slip 2 starts 500 below the
                // top margin.
                float slipTop = outerPageArea.Top + (slipsPrinted * outerPageArea.Height);
                float slipBottom = slipTop + outerPageArea.Height;


                // The title is indented half a line from the slip's top edge.
                float y1 = slipTop + leftOverSpace;
                PointF pointF1 = new PointF(outerPageArea.Left, y1);
                RectangleF textBox = new RectangleF(pointF1, firstLine);

                e.Graphics.DrawString(text, titleFont, b, textBox, sf);

                y1 = y1 + titleFont.Height + leftOverSpace;
                pointF1 = new PointF(outerPageArea.Left, y1);
                textBox = new RectangleF(pointF1, new SizeF(outerPageArea.Width, y));

                e.Graphics.DrawString(secondLine, regularFont, b, textBox);

                // The round is drawn at the left and, in the same rectangle, the table number is
                // drawn right-aligned on the same line.
                sf.Alignment = StringAlignment.Far;
                e.Graphics.DrawString($"Table {slip.Table}", regularFont, b, textBox, sf);


                // draw boxes under second line
                List<string> winners = new List<string>();
                // The printed choices are the same display texts used in the grid's result
                // dropdown.
                winners.Add(Utility.DDL_MATCH_RESULTS[Utility.enumMatchResults.Player1]);
                winners.Add(Utility.DDL_MATCH_RESULTS[Utility.enumMatchResults.Player2]);
                winners.Add(Utility.DDL_MATCH_RESULTS[Utility.enumMatchResults.Draw]);
                winners.Add(Utility.DDL_MATCH_RESULTS[Utility.enumMatchResults.NoWinner]);

                // determine bounding box
                bounds = new SizeF(0, 0);
                // All four boxes take the size of the widest and tallest label, so they line up.
                foreach ( string result in winners)
                {
                    SizeF size2 = new SizeF(outerPageArea.Width, y);
                    size2 = e.Graphics.MeasureString(result, regularFont, size2);
                    bounds = new SizeF(Math.Max(size2.Width, bounds.Width), Math.Max(size2.Height, bounds.Height));
                }

                // get top and bottom of the result boxes, then determine spacing
                y1 = y1 + titleFont.Height + leftOverSpace;    // bottom of last line

                // The boxes run from below the round line to one regular line above the slip's
                // bottom.
                float flippersTop = y1;
                float flippersBottom = slipBottom -  y;
                // The space left after the four boxes is split into three gaps: from 100 to 300
                // with 20-unit boxes this gives (200 - 80) / 3 = 40.
                float gap = (flippersBottom - flippersTop - (winners.Count * bounds.Height)) / (winners.Count - 1);


                // draw boxes based on bounds and gap, centered
                float left = outerPageArea.Left + ((outerPageArea.Width - bounds.Width)/2);
                float right = left + bounds.Width;
                sf.Alignment = StringAlignment.Center;
                // Boxes are centred horizontally and stepped down by box height plus gap.
                for ( int i = 0; i < winners.Count; ++i)
                {
                    PointF topLeft = new PointF(left, flippersTop);
                    e.Graphics.DrawRectangle(pen, topLeft.X, topLeft.Y, bounds.Width, bounds.Height);
                    RectangleF boundingBox = new RectangleF(topLeft, bounds);
                    e.Graphics.DrawString(winners[i], regularFont, b, boundingBox, sf);
                    flippersTop = flippersTop + bounds.Height + gap;
                }

                // Bottom edge of this slip.
                e.Graphics.DrawLine(pen, outerPageArea.Left, slipBottom, outerPageArea.Right, slipBottom);

                // player boxes, left and right
                float maxWidth = left - outerPageArea.Left - leftOverSpace;
                // The player boxes fill the width on either side of the result boxes, less half a
                // line of padding.
                flippersTop = y1;
                flippersBottom = slipBottom - regularFont.Height;
                // Player 1's box is on the left and player 2's on the right.
                e.Graphics.DrawRectangle(pen, outerPageArea.Left, y1, maxWidth, flippersBottom - flippersTop);
                e.Graphics.DrawRectangle(pen, right + leftOverSpace, y1, maxWidth, flippersBottom - flippersTop);


                // The text areas sit inside the boxes with padding on each side.
                RectangleF playerBoxRect = new RectangleF(outerPageArea.Left + leftOverSpace, flippersTop + leftOverSpace, maxWidth - regularFont.Height, flippersBottom - flippersTop - regularFont.Height);
                RectangleF opponentBoxRect = new RectangleF(right + regularFont.Height, flippersTop + leftOverSpace, maxWidth - regularFont.Height, flippersBottom - flippersTop - regularFont.Height);

                // Names come from the roster; a missing player prints NO_OPPONENT.
                Player p = _currentTournament.GetPlayer(slip.Player_1);
                string playerName = Utility.NO_OPPONENT;
                if ( p != null)
                {
                    playerName = p.LastFirst;
                }

                // Within each player box the name goes at the top, "Sign:" in the middle and
                // "Drop?" at the bottom, using the StringFormat line alignment.
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Near;
                e.Graphics.DrawString(playerName, regularFont, b, playerBoxRect, sf);
                sf.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString("Sign:", regularFont, b, playerBoxRect, sf);
                sf.LineAlignment = StringAlignment.Far;
                e.Graphics.DrawString("Drop?", regularFont, b, playerBoxRect, sf);

                p = _currentTournament.GetPlayer(slip.Player_2);
                playerName = Utility.NO_OPPONENT;
                if (p != null)
                {
                    playerName = p.LastFirst;
                }

                sf.LineAlignment = StringAlignment.Near;
                e.Graphics.DrawString(playerName, regularFont, b, opponentBoxRect, sf);
                sf.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString("Sign:", regularFont, b, opponentBoxRect, sf);
                sf.LineAlignment = StringAlignment.Far;
                e.Graphics.DrawString("Drop?", regularFont, b, opponentBoxRect, sf);
                

                // The signature line starts just after the measured width of "Sign:" and runs to
                // half a line short of the box's right edge.
                labelSize = new SizeF(playerBoxRect.Width, y);
                labelSize = e.Graphics.MeasureString("Sign:", regularFont, labelSize);
                // Drawn half a line below the middle of the box, under the "Sign:" label.
                y1 = playerBoxRect.Top + (playerBoxRect.Height/2) + leftOverSpace;
                e.Graphics.DrawLine(pen, playerBoxRect.Left + labelSize.Width, y1, playerBoxRect.Right - leftOverSpace, y1);
                e.Graphics.DrawLine(pen, opponentBoxRect.Left + labelSize.Width, y1, opponentBoxRect.Right - leftOverSpace, y1);

                sf.LineAlignment = StringAlignment.Near;
                sf.Alignment = StringAlignment.Center;
                labelSize = new SizeF(playerBoxRect.Width, y);
                // The trailing space in "Drop? " leaves room before the tick box.
                labelSize = e.Graphics.MeasureString("Drop? ", regularFont, labelSize);
                y1 = playerBoxRect.Bottom - y;
                // A square one regular line tall is drawn as the tick box at the bottom of each
                // player area.
                e.Graphics.DrawRectangle(pen, playerBoxRect.Left + labelSize.Width + leftOverSpace, y1, y, y);

                opponentBoxRect = new RectangleF(opponentBoxRect.Left + labelSize.Width + leftOverSpace, y1, y, y);
                e.Graphics.DrawRectangle(pen, opponentBoxRect.X, opponentBoxRect.Y, opponentBoxRect.Width, opponentBoxRect.Height);
            }

            // More pages are asked for while table numbers remain queued.
            e.HasMorePages = _pagesToPrint.Count > 0;

            titleFont.Dispose();
            headerFont.Dispose();
            regularFont.Dispose();
            boldFont.Dispose();
            pen.Dispose();
            b.Dispose();
            sf.Dispose();

        }

        /// <summary>
        /// Prints one page of _standingsToPrint with rank, player, points and tiebreaker columns.
        /// </summary>
        private void printDocStandings_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (_currentTournament == null)
            {
                e.HasMorePages = false;
                e.Cancel = true;
                return;
            }

            if (_pagesToPrint.Count == 0)
            {
                e.HasMorePages = false;
                return;
            }


            e.PageSettings.Margins = new Margins(50, 50, 50, 50);
            _SetPrinterUnits(e.Graphics);

            RectangleF outerPageArea = new RectangleF(
                e.PageBounds.Left + e.PageSettings.Margins.Left,
                e.PageBounds.Top + e.PageSettings.Margins.Top,
                e.PageBounds.Width - e.PageSettings.Margins.Left - e.PageSettings.Margins.Right,
                e.PageBounds.Height - e.PageSettings.Margins.Top - e.PageSettings.Margins.Bottom);

            Font titleFont = new Font("Arial", 20);
            Font headerFont = new Font("Arial", 16);
            Font regularFont = new Font("Arial", 12);

            Font boldFont = new Font("Arial", 12, FontStyle.Bold | FontStyle.Underline);

            Brush b = new SolidBrush(Color.Black);
            Pen pen = new Pen(b, 2.0f);

            string text = _currentTournament.Name;
            SizeF bounds = new SizeF(outerPageArea.Width, titleFont.Height);
            SizeF sSize = e.Graphics.MeasureString(text, titleFont, bounds);
            PointF pointF1 = new PointF(
                outerPageArea.Left + ((outerPageArea.Width - sSize.Width) / 2),
                outerPageArea.Top + titleFont.Height);
            RectangleF textBox = new RectangleF(pointF1, sSize);
            e.Graphics.DrawString(text, titleFont, b, textBox);

            // The subtitle is the document name, which names the round.
            text = printDocStandings.DocumentName;
            bounds = new SizeF(outerPageArea.Width, headerFont.Height);
            sSize = e.Graphics.MeasureString(text, headerFont, bounds);

            pointF1 = new PointF(
                outerPageArea.Left + ((outerPageArea.Width - sSize.Width) / 2),
                outerPageArea.Top + titleFont.Height * 2.5f);
            textBox = new RectangleF(pointF1, sSize);
            e.Graphics.DrawString(text, headerFont, b, textBox);


            Rectangle headerBounds = new Rectangle(
                (int)outerPageArea.Left,
                (int)outerPageArea.Top,
                (int)outerPageArea.Width,
                titleFont.Height * 4);
            e.Graphics.DrawRectangle(pen, headerBounds);

            int pageToPrint = _pagesToPrint[0];
            _pagesToPrint.RemoveAt(0);

            // Rank, points and tiebreaker each get 15 percent of the width and the name 40
            // percent, so 85 percent is used.
            float col1Width = outerPageArea.Width * 0.15f;
            float col2Width = outerPageArea.Width * 0.4f;

            int listTop = headerBounds.Top + headerBounds.Height + regularFont.Height;
            RectangleF headerText1 = new RectangleF(outerPageArea.Left, listTop, col1Width, regularFont.Height);
            RectangleF headerText2 = new RectangleF(headerText1.Right, listTop, col2Width, regularFont.Height);
            RectangleF headerText3 = new RectangleF(headerText2.Right, listTop, col1Width, regularFont.Height);
            RectangleF headerText4 = new RectangleF(headerText3.Right, listTop, col1Width, regularFont.Height);

            e.Graphics.DrawString("Rank", boldFont, b, headerText1);
            e.Graphics.DrawString("Player", boldFont, b, headerText2);
            e.Graphics.DrawString("Points", boldFont, b, headerText3);
            e.Graphics.DrawString("Tiebreaker", boldFont, b, headerText4);

            listTop = listTop + (int)(regularFont.Height * 1.5);
            for (int i = 0; i < PAIRINGS_PER_PAGE; i++)
            {
                int pl = ((pageToPrint - 1) * PAIRINGS_PER_PAGE) + i;
                // Paging works the same way as the player printouts, but over _standingsToPrint.
                if (pl >= 0 && pl < _standingsToPrint.Count)
                {
                    int top = listTop + (i * regularFont.Height);
                    headerText1 = new RectangleF(outerPageArea.Left, top, col1Width, regularFont.Height);
                    headerText2 = new RectangleF(outerPageArea.Left + headerText1.Width, top, col2Width, regularFont.Height);
                    headerText3 = new RectangleF(outerPageArea.Left + headerText1.Width + headerText2.Width, top, col1Width, regularFont.Height);
                    headerText4 = new RectangleF(outerPageArea.Left + headerText1.Width + headerText2.Width + headerText3.Width, top, col1Width, regularFont.Height);
                    Standing s = _standingsToPrint[pl];


                    e.Graphics.DrawString(s.Rank.ToString(), regularFont, b, headerText1);
                    e.Graphics.DrawString(s.PlayerName, regularFont, b, headerText2);
                    e.Graphics.DrawString(s.Points.ToString(), regularFont, b, headerText3);
                    e.Graphics.DrawString(s.Tiebreaker, regularFont, b, headerText4);
                }

            }

            // Ends the job once the queue is empty.
            e.HasMorePages = _pagesToPrint.Count > 0;

        }

        /// <summary>
        /// Prints the current round's unfinished matches, one row per match listed under its first
        /// player and sorted by table, for example to chase outstanding tables.
        /// </summary>
        private void printInProgressMatchesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_currentTournament == null)
            {
                return;
            }
            _playersToPrint.Clear();
            _pairingsToPrint.Clear();


            // Always the current round; no round is asked for.
            _roundToPrint = _currentTournament.CurrentRound;

            List<Pairing> pairings = _currentTournament.GetMatches(_roundToPrint);
            // Keeps only matches whose Winner is still the in-progress value.
            pairings.RemoveAll(p => p.Winner != Utility.MATCH_RESULT_IN_PROGRESS);
            // Only Player_1 is listed, so each match appears once, in table order.
            foreach (Pairing pair in pairings.OrderBy(p => p.Table))
            {
                Player p = _currentTournament.Players.Find(p2 => p2.ID == pair.Player_1);
                _playersToPrint.Add(p);
                _pairingsToPrint.Add(p.ID, pair);
            }

            // This name does not contain "Seat Players", so the shared page handler prints the
            // Opponent column.
            printDocInProgress.DocumentName = $"In Progress Matches Round {_roundToPrint}";

            dlgPrint.Document = printDocInProgress;
            dlgPrint.PrinterSettings.PrintFileName = printDocInProgress.DocumentName;
            dlgPrint.PrinterSettings.PrintRange = PrintRange.AllPages;
            dlgPrint.PrinterSettings.Copies = 1;
            dlgPrint.PrinterSettings.FromPage = 1;
            // Page count rounded up: 41 matches give (41 + 39) / 40 = 2 pages; no matches give 0.
            dlgPrint.PrinterSettings.ToPage = (_playersToPrint.Count + PAIRINGS_PER_PAGE - 1) / PAIRINGS_PER_PAGE;

            if (dlgPrint.ShowDialog() == DialogResult.OK)
            {
                // The queue is filled from the range chosen in the dialog, from FromPage to ToPage
                // inclusive.
                _pagesToPrint.Clear();
                for (int i = dlgPrint.PrinterSettings.FromPage; i <= dlgPrint.PrinterSettings.ToPage; ++i)
                {
                    _pagesToPrint.Add(i);
                }
                // The dialog's settings, including the printer chosen, are handed to the document
                // before printing.
                printDocInProgress.PrinterSettings = dlgPrint.PrinterSettings;
                printDocInProgress.Print();
            }


        }

        /// <summary>
        /// Asks for a round and prints its pairings with one row per player, both players of each
        /// match listed, so the list can be sorted by name.
        /// </summary>
        private void printPairingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_currentTournament == null)
            {
                return;
            }

            DlgRoundSelect roundsDialog = new DlgRoundSelect();
            roundsDialog.MaximumRound = _currentTournament.CurrentRound;
            if (roundsDialog.ShowDialog() == DialogResult.OK)
            {
                _playersToPrint.Clear();
                _pairingsToPrint.Clear();

                _roundToPrint = roundsDialog.SelectedRound;
                // Standings for the chosen round, including dropped players, supply the points
                // shown after names.
                _standingsToPrint = _currentTournament.CalculateStandings(_roundToPrint, false);

                List<Pairing> pairings = _currentTournament.GetMatches(_roundToPrint);
                // A bye adds only its Player_1 row; a real match adds a row for each player, both
                // pointing to the same pairing.
                foreach (Pairing pair in pairings)
                {
                    Player p = _currentTournament.Players.Find(p2 => p2.ID == pair.Player_1);
                    _playersToPrint.Add(p);
                    _pairingsToPrint.Add(p.ID, pair);
                    if (pair.Player_2 != Utility.NO_OPPONENT_ID)
                    {
                        p = _currentTournament.Players.Find(p2 => p2.ID == pair.Player_2);
                        _playersToPrint.Add(p);
                        _pairingsToPrint.Add(p.ID, pair);
                    }
                }
                // Sorted by Player's own ordering, so each player finds their own table by name.
                _playersToPrint.Sort();

                // The document name also becomes the print file name below.
                printDocPairings.DocumentName = $"Pairings Round {roundsDialog.SelectedRound}";

                dlgPrint.Document = printDocPairings;
                dlgPrint.PrinterSettings.PrintFileName = printDocPairings.DocumentName;
                dlgPrint.PrinterSettings.PrintRange = PrintRange.AllPages;
                dlgPrint.PrinterSettings.Copies = 1;
                dlgPrint.PrinterSettings.FromPage = 1;
                dlgPrint.PrinterSettings.ToPage = (_playersToPrint.Count + PAIRINGS_PER_PAGE - 1) / PAIRINGS_PER_PAGE;

                if (dlgPrint.ShowDialog() == DialogResult.OK)
                {
                    _pagesToPrint.Clear();
                    for (int i = dlgPrint.PrinterSettings.FromPage; i <= dlgPrint.PrinterSettings.ToPage; ++i)
                    {
                        _pagesToPrint.Add(i);
                    }
                    printDocPairings.PrinterSettings = dlgPrint.PrinterSettings;
                    printDocPairings.Print();
                }
            }

        }

        /// <summary>
        /// Prints the whole roster, dropped players included, sorted by Player's own ordering.
        /// </summary>
        private void printPlayerListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_currentTournament == null)
            {
                return;
            }

            _playersToPrint.Clear();

            // Copies the roster into the print list, so sorting does not reorder the tournament's
            // own list.
            _playersToPrint.AddRange(_currentTournament.Players);
            _playersToPrint.Sort();

            printDocPlayerList.DocumentName = "Player List";

            dlgPrint.Document = printDocPlayerList;
            dlgPrint.PrinterSettings.PrintFileName = printDocPlayerList.DocumentName;
            dlgPrint.PrinterSettings.PrintRange = PrintRange.AllPages;
            dlgPrint.PrinterSettings.Copies = 1;
            dlgPrint.PrinterSettings.FromPage = 1;
            dlgPrint.PrinterSettings.ToPage = (_playersToPrint.Count + PAIRINGS_PER_PAGE - 1) / PAIRINGS_PER_PAGE;

            if (dlgPrint.ShowDialog() == DialogResult.OK)
            {
                _pagesToPrint.Clear();
                for (int i = dlgPrint.PrinterSettings.FromPage; i <= dlgPrint.PrinterSettings.ToPage; ++i)
                {
                    _pagesToPrint.Add(i);
                }
                printDocPlayerList.PrinterSettings = dlgPrint.PrinterSettings;
                printDocPlayerList.Print();
            }


        }

        /// <summary>
        /// Asks for a round and prints result slips for its non-bye matches, four to a page, in an
        /// order chosen so that cutting a stack of pages into quarters gives slips in table order.
        /// </summary>
        private void printResultSlipsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_currentTournament == null)
            {
                return;
            }

            DlgRoundSelect roundsDialog = new DlgRoundSelect();
            roundsDialog.MaximumRound = _currentTournament.CurrentRound;
            if (roundsDialog.ShowDialog() == DialogResult.OK)
            {
                _roundToPrint = roundsDialog.SelectedRound;

                // Slips use the dialog's page range as a table range, so "pages" 3 to 9 mean
                // tables 3 to 9.
                printDocResultSlips.DocumentName = $"Result Slips Round {roundsDialog.SelectedRound}";

                dlgPrint.Document = printDocResultSlips;
                dlgPrint.PrinterSettings.PrintFileName = printDocResultSlips.DocumentName;
                dlgPrint.PrinterSettings.PrintRange = PrintRange.AllPages;
                dlgPrint.PrinterSettings.Copies = 1;

                // byes get no result slip, the page range is the table range of the remaining matches
                List<Pairing> pairings = _currentTournament.GetMatches(_roundToPrint);
                // Byes have no result to report and get no slip.
                pairings.RemoveAll(p => p.Player_1 == Utility.NO_OPPONENT_ID || p.Player_2 == Utility.NO_OPPONENT_ID);

                // The dialog's range is set to the lowest and highest non-bye table.
                dlgPrint.PrinterSettings.FromPage = pairings.Min(p => p.Table);
                dlgPrint.PrinterSettings.ToPage = pairings.Max(p => p.Table);


                if (dlgPrint.ShowDialog() == DialogResult.OK)
                {
                    // Only tables that still have a non-bye match are kept: the range 3 to 9 with
                    // table 6 a bye gives 3, 4, 5, 7, 8, 9.
                    List<int> valid_pages = new List<int>();
                    for ( int i = dlgPrint.PrinterSettings.FromPage; i <= dlgPrint.PrinterSettings.ToPage; ++i)
                    {
                        if ( pairings.Find(p => p.Table == i) != null)
                        {
                            valid_pages.Add(i);
                        }
                    }
                    _pagesToPrint.Clear();

                    // order the slips so that a stack of cut pages is in table order
                    int columns = (valid_pages.Count + 3) / 4;
                    // Slips are dealt down columns: with 10 tables there are 3 slips per quarter,
                    // and the queue becomes 1, 4, 7, 10, 2, 5, 8, 3, 6, 9. Pages then hold
                    // 1-4-7-10, 2-5-8 (the drop to 3 ends the page) and 3-6-9, so stacking the top
                    // quarters gives 1, 2, 3 and so on.
                    for (int cols = 0; cols < columns; cols++)
                    {
                        for (int row = 0; row < 4; ++row)
                        {
                            // pos is the index into valid_pages for this column and row, skipped
                            // once it runs past the end.
                            int pos = cols + (row * columns);
                            if (pos < valid_pages.Count)
                            {
                                _pagesToPrint.Add(valid_pages[pos]);
                            }
                        }
                    }


                    // Below 8 slips plain table order is used instead: with 5 slips the dealt
                    // order 1, 3, 5, 2, 4 would print 3 and 2 slips, while sorted it prints 1 to 4
                    // on one page and 5 on the next.
                    if (_pagesToPrint.Count < 8)
                    {
                        _pagesToPrint.Sort();
                    }

                    printDocResultSlips.PrinterSettings = dlgPrint.PrinterSettings;
                    printDocResultSlips.Print();
                }
            }

        }

        /// <summary>
        /// Prints a seating list before pairing: roster players are seated two to a table in roster
        /// order, then listed alphabetically with their table, using the in-progress document with
        /// its Opponent column turned off.
        /// </summary>
        private void printSeatingToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (_currentTournament == null)
            {
                return;
            }


            _playersToPrint.Clear();
            _pairingsToPrint.Clear();

            // Set for consistency; the shared page handler prints the DocumentName and never this
            // round.
            _roundToPrint = _currentTournament.CurrentRound;

            List<Player> players = _currentTournament.Players;
            // Players 0 and 1 go to table 1, 2 and 3 to table 2, and so on; with 5 players the
            // fifth sits alone at table 3.
            for (int i = 0; i < players.Count; i += 2)
            {
                Pairing pair = new Pairing();
                // Table numbers count from 1: i = 4 gives table 3.
                pair.Table = (i / 2) + 1;
                pair.Player_1 = players[i].ID;
                _playersToPrint.Add(players[i]);
                _pairingsToPrint.Add(pair.Player_1, pair);
                int j = i + 1;
                if ( j < players.Count)
                {
                    _playersToPrint.Add(players[j]);
                    pair.Player_2 = players[j].ID;
                    _pairingsToPrint.Add(pair.Player_2, pair);
                } else
                {
                    // A lone last player gets the empty-opponent ID so the pairing is complete.
                    pair.Player_2 = Utility.NO_OPPONENT_ID;
                }
            }

            // Sorting by name after seating keeps the table numbers tied to roster order while the
            // printout reads alphabetically.
            _playersToPrint.Sort();

            // "Seat Players" is the name the shared page handler checks for to leave out the
            // Opponent column.
            printDocInProgress.DocumentName = "Seat Players";

            dlgPrint.Document = printDocInProgress;
            dlgPrint.PrinterSettings.PrintFileName = printDocInProgress.DocumentName;
            dlgPrint.PrinterSettings.PrintRange = PrintRange.AllPages;
            dlgPrint.PrinterSettings.Copies = 1;
            dlgPrint.PrinterSettings.FromPage = 1;
            dlgPrint.PrinterSettings.ToPage = (_playersToPrint.Count + PAIRINGS_PER_PAGE - 1) / PAIRINGS_PER_PAGE;

            if (dlgPrint.ShowDialog() == DialogResult.OK)
            {
                _pagesToPrint.Clear();
                for (int i = dlgPrint.PrinterSettings.FromPage; i <= dlgPrint.PrinterSettings.ToPage; ++i)
                {
                    _pagesToPrint.Add(i);
                }
                printDocInProgress.PrinterSettings = dlgPrint.PrinterSettings;
                printDocInProgress.Print();
            }


        }

        /// <summary>
        /// Asks for a round, and whether to include only active players, and prints those standings
        /// sorted.
        /// </summary>
        private void printStandingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_currentTournament == null)
            {
                return;
            }

            DlgRoundSelect roundsDialog = new DlgRoundSelect();
            roundsDialog.MaximumRound = _currentTournament.CurrentRound;
            // The dialog offers the active-players-only choice, starting unticked.
            roundsDialog.ShowActivePlayerCheckbox = true;
            roundsDialog.ActivePlayersOnly = false;
            if (roundsDialog.ShowDialog() == DialogResult.OK)
            {
                _roundToPrint = roundsDialog.SelectedRound;
                _standingsToPrint = _currentTournament.CalculateStandings(_roundToPrint, roundsDialog.ActivePlayersOnly);
                // Sorted by Standing's own ordering before pages are counted.
                _standingsToPrint.Sort();

                printDocStandings.DocumentName = $"Standings Round {roundsDialog.SelectedRound}";

                dlgPrint.Document = printDocStandings;
                dlgPrint.PrinterSettings.PrintFileName = printDocStandings.DocumentName;
                dlgPrint.PrinterSettings.PrintRange = PrintRange.AllPages;
                dlgPrint.PrinterSettings.Copies = 1;
                dlgPrint.PrinterSettings.FromPage = 1;
                dlgPrint.PrinterSettings.ToPage = (_standingsToPrint.Count + PAIRINGS_PER_PAGE - 1) / PAIRINGS_PER_PAGE;

                if (dlgPrint.ShowDialog() == DialogResult.OK)
                {
                    _pagesToPrint.Clear();
                    for (int i = dlgPrint.PrinterSettings.FromPage; i <= dlgPrint.PrinterSettings.ToPage; ++i)
                    {
                        _pagesToPrint.Add(i);
                    }
                    printDocStandings.PrinterSettings = dlgPrint.PrinterSettings;
                    printDocStandings.Print();
                }
            }

        }

        /// <summary>
        /// Redisplays the round on show whenever the All, In Progress or Complete choice changes; a
        /// switch raises CheckedChanged on both the old and the new button, so the grid is rebuilt
        /// twice.
        /// </summary>
        private void rdoVisibleMatches_CheckChanged(object sender, EventArgs e)
        {
            DisplayTournamentMatches(_currentDisplayedRound);
        }

        /// <summary>
        /// Saves a copy of the tournament under a name and folder chosen by the user.
        /// </summary>
        private void saveTournamentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ( _currentTournament == null)
            {
                MessageBox.Show("No tournament open");
                return;
            }

            // The dialog starts at the tournament's own file name inside the default folder.
            dlgSaveFile.FileName = System.IO.Path.Combine(Utility.DEFAULT_FOLDER, _currentTournament.Filename);
            if (dlgSaveFile.ShowDialog() == DialogResult.OK)
            {
                this.UseWaitCursor = true;
                // The chosen path is split into folder and file name for SaveTournament.
                Utility.SaveTournament(_currentTournament, System.IO.Path.GetDirectoryName(dlgSaveFile.FileName), System.IO.Path.GetFileName(dlgSaveFile.FileName));
                this.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Fills the plain list box used when no tournament is open, with the whole global list or
        /// with the given search result.
        /// </summary>
        private void ShowAllPlayers(List<Player> overrideList = null)
        {
            // The enrolled-only filter means nothing without a tournament, so it is cleared
            // without running its handler, which would rebuild the list again.
            if (cbPlayerInfo_ShowEnrolledOnly.Checked)
            {
                cbPlayerInfo_ShowEnrolledOnly.CheckedChanged -= cbPlayerInfo_ShowEnrolledOnly_CheckedChanged;
                cbPlayerInfo_ShowEnrolledOnly.Checked = false;
                cbPlayerInfo_ShowEnrolledOnly.CheckedChanged += cbPlayerInfo_ShowEnrolledOnly_CheckedChanged;
            }
            // A null list means show everyone, so the Find box is cleared too, again without
            // running its handler.
            if (overrideList == null)
            {
                tbPlayerInfo_Find.TextChanged -= tbPlayerInfo_Find_TextChanged;
                tbPlayerInfo_Find.Text = "";
                tbPlayerInfo_Find.TextChanged += tbPlayerInfo_Find_TextChanged;
            }
            List<Player> players = Utility.PlayerList;
            if ( overrideList != null)
            {
                players = overrideList;
            }
            // The list is rebuilt from scratch each time.
            lbPlayerList.Items.Clear();
            lbPlayerList.Items.AddRange(players.ToArray());

        }

        /// <summary>
        /// Fills the checked list for the open tournament: roster players get Checked when active
        /// and Indeterminate when dropped, and everyone else Unchecked. With the enrolled-only box
        /// ticked, only roster players are shown.
        /// </summary>
        private void ShowAllTournamentPlayers(List<Player> overrideList = null)
        {
            if (_currentTournament == null)
            {
                return;
            }
            // A null list means an unfiltered view, so the Find box is cleared without starting
            // another search.
            if (overrideList == null)
            {
                tbPlayerInfo_Find.TextChanged -= tbPlayerInfo_Find_TextChanged;
                tbPlayerInfo_Find.Text = "";
                tbPlayerInfo_Find.TextChanged += tbPlayerInfo_Find_TextChanged;
            }

            // Maps each roster player's ID to the check state their row should have.
            Dictionary<Guid, CheckState> playerMap = new Dictionary<Guid, CheckState>();
            foreach (Player p in _currentTournament.Players)
            {
                playerMap.Add(p.ID, (p.DropRound == Utility.DROPROUND_ACTIVE ? CheckState.Checked : CheckState.Indeterminate));
            }

            // The global player list is saved on every rebuild.
            Utility.SavePlayers(Utility.DEFAULT_FOLDER);
            lbPlayerList.Visible = false;
            clbPlayerList.Visible = true;
            clbPlayerList.Items.Clear();
            // Items are added with their check states while ItemCheck is unhooked, so filling the
            // list asks the user nothing.
            clbPlayerList.ItemCheck -= clbPlayerList_ItemCheck;

            // The enrolled-only view lists roster players, keeping only those also in the search
            // result when one is given.
            if (cbPlayerInfo_ShowEnrolledOnly.Checked)
            {
                // The roster's player objects are listed here, not the global list's objects.
                foreach (Player p in _currentTournament.Players.FindAll(pl => overrideList == null || overrideList.Contains(pl)))
                {
                    clbPlayerList.Items.Add(p, playerMap[p.ID]);
                }
            }
            else
            {
                // Otherwise the list comes from the search result or the global list, with any
                // player not on the roster shown unchecked.
                List<Player> players = overrideList ?? Utility.PlayerList;
                foreach (Player p in players )
                {
                    clbPlayerList.Items.Add(p, (playerMap.ContainsKey(p.ID) ? playerMap[p.ID] : CheckState.Unchecked));
                }
            }
            clbPlayerList.ItemCheck += clbPlayerList_ItemCheck;
            clbPlayerList.Refresh();
        }

        /// <summary>
        /// Rebuilds the player list shown, applying the Find box. Each space-separated piece must
        /// occur somewhere in a player's FirstLast text, ignoring case, so "an sm" keeps a player
        /// whose FirstLast contains both "an" and "sm".
        /// </summary>
        private void ShowEnrolledPlayerList()
        {
            // A blank Find box shows the full list, checked when a tournament is open and plain
            // otherwise.
            if ( tbPlayerInfo_Find.Text.Trim().Length == 0)
            {
                if (_currentTournament == null)
                {
                    ShowAllPlayers(null);
                }
                else
                {
                    ShowAllTournamentPlayers(null);
                }
                return;
            }
            // Empty entries are removed, so extra spaces do not add pieces.
            string[] searchPieces = tbPlayerInfo_Find.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            List<Player> search = new List<Player>();

            // The search always starts from the global player list, whichever view is showing.
            search.AddRange(Utility.PlayerList.ToArray());

            // The view to refill is chosen by which list box is visible; if neither is, nothing is
            // shown.
            if (lbPlayerList.Visible)
            {

                foreach (string piece in searchPieces)
                {
                    // Each piece removes the players that do not contain it, so every piece must
                    // match.
                    search.RemoveAll(p => p.FirstLast.IndexOf(piece, StringComparison.CurrentCultureIgnoreCase) < 0);
                }

                ShowAllPlayers(search);

            }
            else if (clbPlayerList.Visible)
            {
                foreach (string piece in searchPieces)
                {
                    search.RemoveAll(p => p.FirstLast.IndexOf(piece, StringComparison.CurrentCultureIgnoreCase) < 0);
                }

                ShowAllTournamentPlayers(search);
            }
        }

        /// <summary>
        /// Shared by View &gt; Matches and its Round N entries: the parent's string Tag
        /// "ShowMatches" means the current round, and a round entry's int Tag names its round.
        /// </summary>
        private void showRoundPairingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            int round = _currentTournament.CurrentRound;
            // The string test comes first because casting the parent's string Tag to int would
            // throw.
            if (menuItem.Tag.ToString() != "ShowMatches")
            {
                round = (int)menuItem.Tag;
            }
            _ShowMainScreen(matchesToolStripMenuItem, round);
        }

        /// <summary>
        /// The same scheme for View &gt; Standings and its Round N entries.
        /// </summary>
        private void standingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            int round = _currentTournament.CurrentRound;
            if (menuItem.Tag.ToString() != "ShowStandings")
            {
                round = (int)menuItem.Tag;
            }
            _ShowMainScreen(standingsToolStripMenuItem, round);
        }

        /// <summary>
        /// Each keystroke in the Find box rebuilds the player list.
        /// </summary>
        private void tbPlayerInfo_Find_TextChanged(object sender, EventArgs e)
        {
            ShowEnrolledPlayerList();
        }

        /// <summary>
        /// Each keystroke in the Filter box rebuilds the match grid for the round on display.
        /// </summary>
        private void txtMatches_MatchFilterBox_TextChanged(object sender, EventArgs e)
        {
            DisplayTournamentMatches(_currentDisplayedRound);
        }

        #region uglyHack

        /// <summary>
        /// Called when a checked player's box is clicked. It asks whether to drop them and returns
        /// the resulting check state through _DropUndrop.
        /// </summary>
        private Tournament.DropResult UI_AskDropPlayer(Player localP)
        {
            Player p = _currentTournament.GetPlayer(localP.ID);
            // A player missing from the roster returns NotEnrolled, so the box is cleared.
            if (p == null)
            {
                MessageBox.Show($"Player not enrolled in event", "Drop Player", MessageBoxButtons.OK);
                return Tournament.DropResult.NotEnrolled;
            }


            // Answering No calls _DropUndrop with false, which marks the player active, saves, and
            // returns Active, so the box stays checked.
            DialogResult result = MessageBox.Show($"Drop {p.LastFirst}?", "Drop", MessageBoxButtons.YesNo);

            return _DropUndrop(p.ID, (result == DialogResult.Yes));
        }

        /// <summary>
        /// Called when an unchecked or indeterminate box is clicked. An unenrolled player is added
        /// straight away before round 1, or after a "Late Enroll" question once play has begun; a
        /// dropped player is undropped after a question. Any No, or an active enrolled player,
        /// returns None so the box keeps its state.
        /// </summary>
        private Tournament.DropResult UI_AskEnrollPlayer(Player localP)
        {
            Player p = _currentTournament.GetPlayer(localP.ID);

            // player is not enrolled, add if not active in tournament
            if (p == null)
            {
                // Before the first pairing, checking a box enrolls the player with no question
                // asked.
                if (_currentTournament.CurrentRound < 1)
                {
                    _currentTournament.AddPlayer(localP);
                    Utility.SaveTournament(_currentTournament);
                    return Tournament.DropResult.Active;
                }
                else if (MessageBox.Show($"Late Enroll {localP.LastFirst}?", "Enroll", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // A late entry is saved, and the matches screen is shown.
                    _currentTournament.AddPlayer(localP);
                    Utility.SaveTournament(_currentTournament);
                    _ShowMainScreen(matchesToolStripMenuItem);
                    return Tournament.DropResult.Active;
                }

            }
            else
            {
                // player is enrolled, so undrop? if not active
                if (p.DropRound != Utility.DROPROUND_ACTIVE)
                {
                    // Undropping goes through the tournament's UndropPlayer rather than
                    // _DropUndrop.
                    if (MessageBox.Show($"Undrop {p.LastFirst}?", "Undrop", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        _currentTournament.UndropPlayer(p);
                        Utility.SaveTournament(_currentTournament);
                        _ShowMainScreen(matchesToolStripMenuItem);
                        return Tournament.DropResult.Active;
                    }
                }
            }

            // None tells the ItemCheck handler to leave the box as it was.
            return Tournament.DropResult.None;
        }

        #endregion

        /// <summary>
        /// Works out the enabled state of menus, buttons and filters from the tournament's state on
        /// every idle pass. Each flag builds on the one before: a tournament must be open, then
        /// have an active player, then have rounds, before the result checks are made.
        /// </summary>
        private void UpdateEnabledMenuItems()
        {
            // Refreshing the title here keeps a renamed tournament's title current.
            _SetTitle();

            bool tournamentOpen = (_currentTournament != null);
            // Only players whose DropRound is the active marker count; dropped players stay on the
            // roster but not here.
            bool hasActivePlayer = tournamentOpen && _currentTournament.Players.Count(p => p.DropRound == Utility.DROPROUND_ACTIVE) > 0;
            bool hasTwoActivePlayers = tournamentOpen && _currentTournament.Players.Count(p => p.DropRound == Utility.DROPROUND_ACTIVE) > 1;
            // Rounds count only while at least one player is still active, so a tournament where
            // everyone dropped disables the match-related commands.
            bool hasRounds = hasActivePlayer && _currentTournament.CurrentRound > 0;
            // Standings open once OutstandingsMatches(1) returns 0; the flag named
            // allMatchesComplete uses OutstandingsMatches(-1).
            bool firstRoundComplete = hasRounds && _currentTournament.OutstandingsMatches(1) == 0;
            bool allMatchesComplete = hasRounds && _currentTournament.OutstandingsMatches(-1) == 0;

            // Delete and Update follow the selection of whichever list is visible.
            if ( lbPlayerList.Visible)
            {
                btnDeletePlayer.Enabled = (lbPlayerList.SelectedItem != null);
                btnUpdatePlayer.Enabled = (lbPlayerList.SelectedItem != null);
            } else if (clbPlayerList.Visible)
            {
                btnDeletePlayer.Enabled = (clbPlayerList.SelectedItem != null);
                btnUpdatePlayer.Enabled = (clbPlayerList.SelectedItem != null);
            }

            saveTournamentToolStripMenuItem.Enabled = tournamentOpen;
            closeTournamentToolStripMenuItem.Enabled = tournamentOpen;

            playersToolStripMenuItem.Enabled = true;
            // Players is always available; Matches needs a round and Standings needs the first
            // round finished.
            matchesToolStripMenuItem.Enabled = hasRounds;
            standingsToolStripMenuItem.Enabled = firstRoundComplete;

            changeTournamentNameOrDateToolStripMenuItem.Enabled = tournamentOpen;
            // Pairing needs two active players and either no outstanding matches or no round yet:
            // with 3 players, 2 of them dropped, pairing stays disabled.
            pairNextRoundToolStripMenuItem.Enabled = (allMatchesComplete && hasTwoActivePlayers) || (hasTwoActivePlayers && _currentTournament.CurrentRound == 0);
            editMatchesToolStripMenuItem.Enabled = hasRounds;
            // A top cut can be made only once (TopCutRound 0), after all matches are in, and with
            // two active players.
            makeTopCutToolStripMenuItem.Enabled = allMatchesComplete && _currentTournament.TopCutRound == 0 && hasTwoActivePlayers;
            deleteRoundToolStripMenuItem.Enabled = hasRounds;

            printPairingsToolStripMenuItem.Enabled = hasRounds;
            printStandingsToolStripMenuItem.Enabled = firstRoundComplete;
            printResultSlipsToolStripMenuItem.Enabled = hasRounds;
            printInProgressMatchesToolStripMenuItem.Enabled = hasRounds;
            // Seating can print as soon as one active player is enrolled, before any round exists.
            printSeatingToolStripMenuItem.Enabled = hasActivePlayer;

            rdoMatches_Complete.Enabled = hasRounds;
            rdoMatches_InProgress.Enabled = hasRounds;
            rdoMatches_All.Enabled = hasRounds;
            // The enrolled-only filter needs an open tournament.
            cbPlayerInfo_ShowEnrolledOnly.Enabled = tournamentOpen;

        }


    }
}
