using Database.Maintenance;

namespace EasyAccPlusServer.Backup
{
    // Empties the documents and the stock; the base data (persons, products, banks, users) and the settings stay.
    public class DatabaseResetForm : MaintenanceForm
    {
        public DatabaseResetForm() : base("بازنشانی بانک اطلاعات",
            "همه فاکتورها، اسناد مالی و انبار، چک ها و موجودی کالاها پاک می شود. اطلاعات پایه (اشخاص، کالاها، حساب ها، کاربران) و تنظیمات باقی می ماند.",
            DatabaseHelper.BackupKind.BeforeReset)
        {
        }

        protected override string Work()
        {
            ClearDocuments();
            DatabaseHelper.ExecuteNonQuery2("UPDATE Stock SET Qty1=0, Qty2=0");
            return "بانک اطلاعات بازنشانی شد.";
        }
    }
}
