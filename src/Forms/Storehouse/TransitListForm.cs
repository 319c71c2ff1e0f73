/*
 * Keeps store stock in step with transit rows. StockMoveListForm hands each row's reader to Move,
 * which takes the quantity out of FromStoreID and adds it to ToStoreID.
 */
using System;
using System.Data.OleDb;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Storehouse;

// Moving stock between stores (Transit): a row takes its quantity out of one store and puts it into another.
public class TransitListForm : StockMoveListForm
{
    public TransitListForm() : base("انتقال بین انبارها", "Transit", new TableField("کالا", "ProductID", false, false, Products),
        new TableField("از انبار", "FromStoreID", false, false, Stores), new TableField("به انبار", "ToStoreID", false, false, Stores),
        new TableField("تعداد", "Quantity", true, true), new TableField("توضیحات", "Description"))
    {
    }

    protected override void Move(OleDbDataReader Dr, int direction)
    {
        int product = Convert.ToInt32(Dr["ProductID"]);
        // Direction -1 negates the quantity. A transit of 5 moves -5 and +5, and taking it back
        // moves +5 to the source and -5 to the target.
        double quantity = direction * Convert.ToDouble(Dr["Quantity"]);
        int from = Convert.ToInt32(Dr["FromStoreID"]), to = Convert.ToInt32(Dr["ToStoreID"]);
        // The reader is closed before MoveStock runs commands on the same connection.
        Dr.Close();
        WarehouseAddForm.MoveStock(product, from, -quantity);
        WarehouseAddForm.MoveStock(product, to, quantity);
    }
}
