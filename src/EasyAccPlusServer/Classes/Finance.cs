/*
 * Loads, saves and deletes the payment records attached to an invoice. They are stored in the
 * OrderFinance table for Sell and Return invoices, or the BuyFinance table for Buy and Back
 * invoices. Every query uses GetFinanceFactor to pick the table and GetFactorType to turn the
 * invoice kind into the numeric code kept in the FactorType column. Cheque payments (type code
 * BuyFin3) carry Check objects, which are saved, loaded and deleted through the Check class, keyed
 * by table name and payment ID. All commands run on the shared DatabaseHelper.MainConnection.
 */
namespace ValdaLor.Classes
{
	using System;
	using System.Collections.Generic;
	using System.Data.OleDb;
	using Database.Maintenance;

	/// <summary>
	/// One payment row, whichever table it came from, with the table's column prefix removed from
	/// the property names.
	/// </summary>
	public class Finance
	{
		#region property
		/// <summary>
		/// Key of the row in OrderFinance or BuyFinance; FinanceAdd writes the newly assigned key
		/// back here so the cheques can be linked to it.
		/// </summary>
		private int intFinanceID;
		public int FinanceID {
			get { return this.intFinanceID; }
			set { this.intFinanceID = value; }
		}

		private int intPersonID;
		public int PersonID {
			get { return this.intPersonID; }
			set { this.intPersonID = value; }
		}

		private string strPersonName;
		public string PersonName {
			get { return this.strPersonName; }
			set { this.strPersonName = value; }
		}

		private DateTime dateFinancedate;
		public DateTime FinanceDate {
			get { return this.dateFinancedate; }
			set { this.dateFinancedate = value; }
		}

		private double dblFinancePrice;
		public double FinancePrice {
			get { return this.dblFinancePrice; }
			set { this.dblFinancePrice = value; }
		}

		/// <summary>
		/// Payment kind code such as BuyFin1, BuyFin2 or BuyFin3; in this class only BuyFin3 causes
		/// CheckList to be saved or loaded.
		/// </summary>
		private string strFinanceType;
		public string FinanceType {
			get { return this.strFinanceType; }
			set { this.strFinanceType = value; }
		}

		private string strFinanceDesc;
		public string FinanceDesc {
			get { return this.strFinanceDesc; }
			set { this.strFinanceDesc = value; }
		}

		private string strFinancePeygiri;
		public string FinancePeygiri {
			get { return this.strFinancePeygiri; }
			set { this.strFinancePeygiri = value; }
		}

		/// <summary>
		/// A value of -1 marks a payment with no bank, and FinanceFill then sets BankName to an
		/// empty string instead of reading the column.
		/// </summary>
		private int intBankID;
		public int BankID {
			get { return this.intBankID; }
			set { this.intBankID = value; }
		}

		private string strBankName;
		public string BankName {
			get { return this.strBankName; }
			set { this.strBankName = value; }
		}

		private int intFinanceTag;
		public int FinanceTag {
			get { return this.intFinanceTag; }
			set { this.intFinanceTag = value; }
		}

		/// <summary>
		/// Cheques of this payment; FinanceFill sets it only for BuyFin3 rows, so for other kinds
		/// it stays null.
		/// </summary>
		private List<Check> selfCheckList;
		public List<Check> CheckList {
			get { return this.selfCheckList; }
			set { this.selfCheckList = value; }
		}
		#endregion

		#region method
		/// <summary>
		/// Deletes the payments of one invoice together with their cheques, and returns whatever
		/// DatabaseHelper.ExecuteNonQuery2 returns for the final DELETE. factorType must be Sell,
		/// Return, Buy or Back, or the table name in the SQL is empty.
		/// </summary>
		public static int FinanceDelete(string factorType, int factorID)
		{
			string financeFactor = Finance.GetFinanceFactor(factorType);
			// The key column is built from the table name, e.g. "OrderFinance" + "ID" gives
			// OrderFinanceID, so each row's cheques are removed before the row itself.
			OleDbDataReader reader = new OleDbCommand("SELECT * FROM " + financeFactor + " WHERE FactorType = " + Finance.GetFactorType(factorType).ToString() + " AND FactorID = " + factorID.ToString(), DatabaseHelper.MainConnection).ExecuteReader();
			while (reader.Read()) {
				Check.CheckDelete(financeFactor, int.Parse(reader[financeFactor + "ID"].ToString()));
			}
			// The reader is closed before the DELETE is sent on the same connection.
			reader.Close();
			return DatabaseHelper.ExecuteNonQuery2("DELETE FROM " + Finance.GetFinanceFactor(factorType) + " WHERE FactorType = " + Finance.GetFactorType(factorType).ToString() + " AND FactorID = " + factorID.ToString());
		}
		/// <summary>
		/// Inserts each payment in financeList for the given invoice, numbering rows after the
		/// current maximum key. The person and invoice come from the arguments rather than from
		/// each item.
		/// </summary>
		public static void FinanceAdd(string factorType, int factorID, List<Finance> financeList, int personID, string personName)
		{
			if (Finance.GetFinanceFactor(factorType) == "OrderFinance") {
				// Keys are assigned here, not by the database. With a current maximum of 41, three
				// items get 42, 43 and 44.
				OleDbCommand MyCommand = new OleDbCommand("SELECT MAX(OrderFinanceID) FROM OrderFinance", DatabaseHelper.MainConnection);
				int ID = 0;
				// On an empty table MAX returns DBNull, so the cast throws, the exception is
				// ignored and ID stays 0. The first row then gets key 1.
				try {
					ID = (int)MyCommand.ExecuteScalar();
				} catch {
				}
				foreach (Finance Item in financeList) {
					ID = ID + 1;
					// OleDb binds parameters by position, not by name, so the AddWithValue calls
					// below must keep the same order as the VALUES list.
					MyCommand = new OleDbCommand("INSERT INTO OrderFinance(OrderFinanceID, OrderFinanceDate, PersonID, PersonName, OrderFinancePrice, OrderFinanceDesc, OrderFinanceType, OrderFinancePeygiri, BankID, BankName,FactorType, FactorID, UserID ) " + "VALUES(@ID, @Date, @PersonID, @PersonName, @Price, @Desc, @Type, @Peygiri, @BankID, @BankName, @FactorType, @FactorID, @UserID )", DatabaseHelper.MainConnection);
					MyCommand.Parameters.AddWithValue("@ID", ID);
					MyCommand.Parameters.AddWithValue("@Date", Item.FinanceDate);
					MyCommand.Parameters.AddWithValue("@PersonID", personID);
					MyCommand.Parameters.AddWithValue("@PersonName", personName);
					MyCommand.Parameters.AddWithValue("@Price", Item.FinancePrice);
					MyCommand.Parameters.AddWithValue("@Desc", Item.FinanceDesc);
					MyCommand.Parameters.AddWithValue("@Type", Item.FinanceType);
					MyCommand.Parameters.AddWithValue("@Peygiri", Item.FinancePeygiri);
					MyCommand.Parameters.AddWithValue("@BankID", Item.BankID);
					MyCommand.Parameters.AddWithValue("@BankName", Item.BankName);
					MyCommand.Parameters.AddWithValue("@FactorType", Finance.GetFactorType(factorType));
					MyCommand.Parameters.AddWithValue("@FactorID", factorID);
					MyCommand.Parameters.AddWithValue("@UserID", Classes.User.CurrentUser.ID);
					MyCommand.ExecuteNonQuery();
					// The key is stored on the item before the cheques are added, because CheckAdd
					// links them through Item.FinanceID.
					Item.FinanceID = ID;
					if (Item.FinanceType == "BuyFin3" && Item.CheckList != null && Item.CheckList.Count > 0) {
						Check.CheckAdd("OrderFinance", Item.FinanceID, Item.CheckList, personID, personName, Item.FinanceDate);
					}
				}
			} else {
				// Reached for Buy and Back, and also for any factorType that GetFinanceFactor does
				// not map to OrderFinance.
				OleDbCommand MyCommand = new OleDbCommand("SELECT MAX(BuyFinanceID) FROM BuyFinance", DatabaseHelper.MainConnection);
				int ID = 0;
				try {
					ID = (int)MyCommand.ExecuteScalar();
				} catch {
				}
				foreach (Finance Item in financeList) {
					ID = ID + 1;
					MyCommand = new OleDbCommand("INSERT INTO BuyFinance( BuyFinanceID, BuyFinanceDate, PersonID, PersonName, BuyFinancePrice, BuyFinanceDesc, BuyFinanceType, BuyFinancePeygiri, BankID, BankName, FactorType, FactorID, UserID ) " + "VALUES(@ID, @Date, @PersonID, @PersonName, @Price, @Desc, @Type, @Peygiri, @BankID, @BankName, @FactorType, @FactorID, @UserID )", DatabaseHelper.MainConnection);
					MyCommand.Parameters.AddWithValue("@ID", ID);
					MyCommand.Parameters.AddWithValue("@Date", Item.FinanceDate);
					MyCommand.Parameters.AddWithValue("@PersonID", personID);
					MyCommand.Parameters.AddWithValue("@PersonName", personName);
					MyCommand.Parameters.AddWithValue("@Price", Item.FinancePrice);
					MyCommand.Parameters.AddWithValue("@Desc", Item.FinanceDesc);
					MyCommand.Parameters.AddWithValue("@Type", Item.FinanceType);
					MyCommand.Parameters.AddWithValue("@Peygiri", Item.FinancePeygiri);
					MyCommand.Parameters.AddWithValue("@BankID", Item.BankID);
					MyCommand.Parameters.AddWithValue("@BankName", Item.BankName);				
					MyCommand.Parameters.AddWithValue("@FactorType", Finance.GetFactorType(factorType));
					MyCommand.Parameters.AddWithValue("@FactorID", factorID);
					MyCommand.Parameters.AddWithValue("@UserID", Classes.User.CurrentUser.ID);
					MyCommand.ExecuteNonQuery();
					Item.FinanceID = ID;
					if (Item.FinanceType == "BuyFin3" && Item.CheckList != null && Item.CheckList.Count > 0) {
						Check.CheckAdd("BuyFinance", Item.FinanceID, Item.CheckList, personID, personName, Item.FinanceDate);
					}
				}
			}
		}
		/// <summary>
		/// Reads all payments of one invoice into new Finance objects, loading the cheques of every
		/// BuyFinance-type row. An unknown factorType falls into the BuyFinance branch with
		/// FactorType -1.
		/// </summary>
		public static List<Finance> FinanceFill(string factorType, int factorID)
		{
			List<Finance> financeList = new List<Finance>();
			if (Finance.GetFinanceFactor(factorType) == "OrderFinance") {
				OleDbDataReader MyReader = new OleDbCommand("SELECT * FROM OrderFinance WHERE FactorType = " + Finance.GetFactorType(factorType).ToString() + " AND FactorID = " + factorID.ToString(), DatabaseHelper.MainConnection).ExecuteReader();
				while (MyReader.Read()) {
					Finance finance = new Finance();
					finance.FinanceID = int.Parse(MyReader["OrderFinanceID"].ToString());
					finance.PersonID = int.Parse(MyReader["PersonID"].ToString());
					finance.PersonName = MyReader["PersonName"].ToString();
					// A direct cast, so a null date in the row throws instead of being converted.
					finance.FinanceDate = (DateTime)MyReader["OrderFinanceDate"];
					finance.FinancePrice = double.Parse(MyReader["OrderFinancePrice"].ToString());
					finance.FinanceDesc = MyReader["OrderFinanceDesc"].ToString();
					finance.FinancePeygiri = MyReader["OrderFinancePeygiri"].ToString();
					finance.BankID = int.Parse(MyReader["BankID"].ToString());
					// A BankID of -1 means no bank, so any stored BankName is ignored.
					if ((finance.BankID == -1)) {
						finance.BankName = "";
					} else {
						finance.BankName = MyReader["BankName"].ToString();
					}
					
					finance.FinanceType = MyReader["OrderFinanceType"].ToString();
					// Each cheque load runs a separate query per row while MyReader is still open.
					if (finance.FinanceType == "BuyFin3")
						finance.CheckList = Check.CheckFill("OrderFinance", finance.FinanceID);
					financeList.Add(finance);
				}
				MyReader.Close();
			} else {
				OleDbDataReader MyReader = new OleDbCommand("SELECT * FROM BuyFinance WHERE FactorType = " + Finance.GetFactorType(factorType).ToString() + " AND FactorID = " + factorID.ToString(), DatabaseHelper.MainConnection).ExecuteReader();
				while (MyReader.Read()) {
					Finance finance = new Finance();
					finance.FinanceID = int.Parse(MyReader["BuyFinanceID"].ToString());
					finance.PersonID = int.Parse(MyReader["PersonID"].ToString());
					finance.PersonName = MyReader["PersonName"].ToString();
					finance.FinanceDate = (DateTime)MyReader["BuyFinanceDate"];
					finance.FinancePrice = double.Parse(MyReader["BuyFinancePrice"].ToString());
					finance.FinanceDesc = MyReader["BuyFinanceDesc"].ToString();
					finance.FinancePeygiri = MyReader["BuyFinancePeygiri"].ToString();
					finance.BankID = int.Parse(MyReader["BankID"].ToString());
					if ((finance.BankID == -1)) {
						finance.BankName = "";
					} else {
						finance.BankName = MyReader["BankName"].ToString();
					}
					finance.FinanceType = MyReader["BuyFinanceType"].ToString();
					if ((finance.FinanceType == "BuyFin3"))
						finance.CheckList = Check.CheckFill("BuyFinance", finance.FinanceID);
					financeList.Add(finance);
				}
				MyReader.Close();
			}
			return financeList;
		}
		/// <summary>
		/// Maps an invoice kind to its payment table: Sell or Return gives OrderFinance, Buy or
		/// Back gives BuyFinance, and anything else gives an empty string.
		/// </summary>
		public static string GetFinanceFactor(string factorType)
		{
			if (factorType == "Sell" || factorType == "Return") {
				return "OrderFinance";
			} else if (factorType == "Buy" || factorType == "Back") {
				return "BuyFinance";
			}
			return "";
		}
		/// <summary>
		/// Numeric code stored in the FactorType column: Sell 1, Buy 2, Return 3, Back 4, and -1
		/// for any other value. This code lets both kinds sharing a table be told apart.
		/// </summary>
		public static int GetFactorType(string factorType)
		{
			if (factorType == "Sell") {
				return 1;
			} else if (factorType == "Buy") {
				return 2;
			} else if (factorType == "Return") {
				return 3;
			} else if (factorType == "Back") {
				return 4;
			}
			return -1;
		}

		/// <summary>
		/// Each case pairs two inputs that map to the same result. For example, both Invoice and
		/// BuyFin1 give BuyInvoice. Any other input returns an empty string.
		/// </summary>
		public static string GetFactorName(string factorType)
		{
			switch (factorType) {
				case "Invoice":
				case "BuyFin1":
					return "BuyInvoice";

				case "ReturnInvoice":
				case "BuyFin2":
					return "SaleInvoice";

				case "Deposit":
				case "BuyFin3":
					return "OrderInvoice";

				case "OrderInvoice":
				case "BuyFin4":
					return "DepositInvoice";
			}
			return "";
		}

		/// <summary>
		/// Display label for the three payment kind codes, the counterpart of GetFinanceTypeEn;
		/// BuyFin4 and unknown codes return an empty string.
		/// </summary>
		public static string GetFinanceType(string type)
		{
			if (type == "BuyFin1")
				return "نقدی";
			else if (type == "BuyFin2")
				return "الکترونیکی";
			else if (type == "BuyFin3")
				return "چک";
			return "";
		}

		/// <summary>
		/// English label for the same three codes: BuyFin1 gives Cash, BuyFin2 Electronic, BuyFin3
		/// Check, and anything else an empty string.
		/// </summary>
		public static string GetFinanceTypeEn(string type)
		{
			if (type == "BuyFin1")
				return "Cash";
			else if (type == "BuyFin2")
				return "Electronic";
			else if (type == "BuyFin3")
				return "Check";
			return "";
		}
		#endregion
	}
}
