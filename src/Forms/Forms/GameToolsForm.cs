/*
 * The board array holds the tile number at each of the sixteen places, row by row, with 0 for the
 * empty place. The tile buttons mirror it through Draw. Every change goes through Swap, which
 * moves a tile only when it is next to the empty place. Shuffle calls Swap with random picks and
 * Slide with the player's click, counting moves and checking for the solved order after each one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;

namespace ValdaLor.Forms;

// The fifteen puzzle: slide the numbered tiles through the one empty place until they stand in order.
public class GameToolsForm : LocalForm
{
    private readonly int[] board = new int[16];
    private readonly Button[] tiles = new Button[16];
    private readonly Label movesLabel = new Label { Location = new Point(140, 262), AutoSize = true };
    private readonly Random random = new Random();
    private int moves;

    public GameToolsForm()
    {
        for (int i = 0; i < 16; i++)
        {
            // A copy per pass, so each click handler keeps its own place rather than the loop's
            // final index.
            int place = i;
            tiles[i] = new Button { Name = "tile" + i, Location = new Point(10 + 60 * (i % 4), 10 + 60 * (i / 4)), Size = new Size(58, 58) };
            tiles[i].Click += delegate { Slide(place); };
            Controls.Add(tiles[i]);
        }
        Button newButton = new Button { Name = "newButton", Text = "بازی جدید", Location = new Point(10, 255), Size = new Size(110, 28) };
        newButton.Click += delegate { Shuffle(); };
        Controls.Add(newButton);
        Controls.Add(movesLabel);
        ClientSize = new Size(260, 290);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        MaximizeBox = false;
        Name = "GameToolsForm";
        Text = "سرگرمی";
        ControlTools.SetFormFont(this);
        Shuffle();
    }

    /// <summary>
    /// Places are in one column when they differ by 4, and in one row when they differ by 1 within
    /// the same row; so places 3 and 4 are not neighbours, and a place is not its own neighbour.
    /// </summary>
    private static bool Adjacent(int a, int b) => Math.Abs(a - b) == 4 || (a / 4 == b / 4 && Math.Abs(a - b) == 1);

    // From the solved order by random slides, so that it can always be solved.
    private void Shuffle()
    {
        for (int i = 0; i < 16; i++)
            board[i] = (i + 1) % 16;
        // Picks that are not beside the empty place change nothing, so fewer than 2000 slides
        // actually happen.
        for (int n = 0; n < 2000; n++)
            Swap(random.Next(16));
        moves = 0;
        Draw();
    }

    private bool Swap(int place)
    {
        int empty = Array.IndexOf(board, 0);
        if (!Adjacent(place, empty))
            return false;
        board[empty] = board[place];
        board[place] = 0;
        return true;
    }

    private void Slide(int place)
    {
        if (!Swap(place))
            return;
        moves++;
        Draw();
        // Solved means tiles 1 to 15 in order with the empty place last.
        for (int i = 0; i < 16; i++)
            if (board[i] != (i + 1) % 16)
                return;
        MessageBoxFa.Show("آفرین! جدول در " + moves + " حرکت مرتب شد.", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        Shuffle();
    }

    private void Draw()
    {
        for (int i = 0; i < 16; i++)
        {
            tiles[i].Text = board[i].ToString();
            tiles[i].Visible = board[i] != 0;
        }
        movesLabel.Text = "حرکت: " + moves;
    }
}
