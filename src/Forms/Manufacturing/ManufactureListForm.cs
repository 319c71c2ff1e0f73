/*
 * Move is the stock step StockMoveListForm runs for one row. It reads the row's product, store and
 * quantity, then moves the product and each of its formula parts through
 * WarehouseAddForm.MoveStock.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Forms;
using Database.Maintenance;
using EasyAccPlusServer.Storehouse;

namespace EasyAccPlusServer.Manufacturing;

// Productions (Manufacture): a row puts its quantity of the product into the store and takes the parts of the
// product's formula (Formula) out of it.
public class ManufactureListForm : StockMoveListForm
{
    public ManufactureListForm() : base("فهرست تولید", "Manufacture", new TableField("کالا", "ProductID", false, false, Products),
        new TableField("انبار", "StoreID", false, false, Stores), new TableField("تعداد", "Quantity", true, true), new TableField("توضیحات", "Description"))
    {
    }

    /// <summary>
    /// direction scales the whole move. With a quantity of 5 and a formula part of 2, direction 1
    /// adds 5 of the product and removes 10 of the part; direction -1 does the reverse.
    /// </summary>
    protected override void Move(OleDbDataReader Dr, int direction)
    {
        int product = Convert.ToInt32(Dr["ProductID"]), store = Convert.ToInt32(Dr["StoreID"]);
        double quantity = direction * Convert.ToDouble(Dr["Quantity"]);
        // The row's fields are read before Dr is closed. The parts are then collected into a list
        // and that reader is closed before any stock is moved.
        Dr.Close();
        List<object[]> parts = new List<object[]>();
        Dr = new OleDbCommand("SELECT PartID, Quantity FROM Formula WHERE ProductID=" + product, DatabaseHelper.MainConnection).ExecuteReader();
        while (Dr.Read())
            parts.Add(new[] { Dr[0], Dr[1] });
        Dr.Close();
        WarehouseAddForm.MoveStock(product, store, quantity);
        foreach (object[] part in parts)
            WarehouseAddForm.MoveStock(Convert.ToInt32(part[0]), store, -quantity * Convert.ToDouble(part[1]));
    }
}
