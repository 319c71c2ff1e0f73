using System;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Forms;
using Database.Maintenance;

namespace EasyAccPlusServer.Storehouse;

// A list whose rows move stock (transit, manufacture): a row's move is taken back before it is edited or deleted,
// and made again as saved.
public abstract class StockMoveListForm : TableListForm
{
    protected const string Products = "SELECT ProductId, ProductName FROM Products ORDER BY ProductName", Stores = "SELECT ID, Name FROM Stores ORDER BY ID";

    protected StockMoveListForm(string title, string table, params TableField[] fields) : base(title, table, "ID", fields)
    {
    }

    // The stock of one row (read by Dr, which it closes before it moves stock): direction 1 as it moves it, -1 taken back.
    protected abstract void Move(OleDbDataReader Dr, int direction);

    private void Move(int id, int direction)
    {
        Utils.OpenConnection();
        if (id == 0)
            id = Convert.ToInt32(DatabaseHelper.ExecuteScalar2("SELECT MAX(ID) FROM " + Table));
        OleDbDataReader Dr = new OleDbCommand("SELECT * FROM " + Table + " WHERE ID=" + id, DatabaseHelper.MainConnection).ExecuteReader();
        if (Dr.Read())
            Move(Dr, direction);
        if (!Dr.IsClosed) Dr.Close();
        DatabaseHelper.MainConnection.Close();
    }

    protected override bool OpenAddForm(int id)
    {
        Move(id, -1);
        bool saved = base.OpenAddForm(id);
        if (saved || id != -1)
            Move(id == -1 ? 0 : id, 1);
        return saved;
    }

    protected override void DeleteRow(int id)
    {
        Move(id, -1);
        base.DeleteRow(id);
    }
}
