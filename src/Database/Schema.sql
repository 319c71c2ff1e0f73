-- The tables of a new, empty database (DatabaseHelper.CreateDatabase runs this once, on the SQLite file that
-- stands in for the Access one). Names and columns are those of the program's SQL.

-- The catalogue of tables of Access, as the program asks it ("SELECT COUNT(*) FROM MSysObjects WHERE Name=...").
CREATE VIEW MSysObjects AS SELECT name AS Name, type AS Type FROM sqlite_master;

-- ID 1: the version of the program that the database is at (written when the database is made); ID 4: 13
-- values, the form Utils.CorrectItemValues keeps.
CREATE TABLE TblOptions (ID INT PRIMARY KEY, Val MEMO);
INSERT INTO TblOptions VALUES (1, ''), (4, '#*#*#*#*#*#*#*#*#*#*#*#');

CREATE TABLE TblOptionsDisplay ([ID] INT PRIMARY KEY, [Name] TEXT(50), [Type] TEXT(50), [Val] TEXT(50), OrderNumber INT, LastCheckUpdate TEXT(100), LockState TEXT(500));
INSERT INTO TblOptionsDisplay VALUES (-4, 'AutoUpdate', 'DTCConfig', '867187413', 0, '', '123');

-- DisplayInfo.Read takes setting n from row n, by position: Item1..Item19, then the columns of this table in
-- order, so Item20..Item28 come first here and Item6 fifth (rows 5 and 21 keep the last backup and the last
-- web backup in Item6). Write a setting with WHERE ID=<its row>.
CREATE TABLE tblDisplay (Item20 MEMO, Item21 MEMO, Item22 MEMO, Item23 MEMO, Item6 MEMO, Item25 MEMO, Item26 MEMO,
  Item27 MEMO, Item28 MEMO, Item1 MEMO, Item2 MEMO, Item3 MEMO, Item4 MEMO, Item5 MEMO, Item7 MEMO, Item8 MEMO,
  Item9 MEMO, Item10 MEMO, Item11 MEMO, Item12 MEMO, Item13 MEMO, Item14 MEMO, Item15 MEMO, Item16 MEMO, Item17 MEMO,
  Item18 MEMO, Item19 MEMO, ID INT PRIMARY KEY);
WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 24)
INSERT INTO tblDisplay (ID, Item1, Item2, Item3, Item4, Item5, Item7, Item8, Item9, Item10, Item11, Item12, Item15,
  Item17, Item18, Item19, Item21, Item22, Item23, Item25, Item26, Item27, Item28)
SELECT i, '', '', '', '###############100#100#60#80', 'False#7#', '0#0', 'ریال', '1 1 1', '', '|*#|*#|*#', '0#0#0#221#0', '0',
  '9', '##', '',
  'False%$&1%$&%$&%$&%$&%$&False%$&False%$&|*#False%$&1%$&%$&%$&%$&%$&False%$&False%$&|*#False%$&1%$&%$&%$&%$&%$&False%$&False%$&|*#False%$&1%$&%$&%$&%$&%$&False%$&False%$&|*#False%$&1%$&%$&%$&%$&%$&False%$&False%$&',
  'False|*#0|*#0|*#0|*#0|*#0', 'False|*#7|*#0|*#|*#|*#|*#|*#25|*#False|*#|*#|*#|*#', '0|*#0|*#False|*#0|*#0', '', 'False', ''
FROM n;
UPDATE tblDisplay SET Item8 = '20' WHERE ID = 14;
UPDATE tblDisplay SET Item11 = '' WHERE ID = 18;

CREATE TABLE TblNetwork (pValue MEMO, Local BIT);
INSERT INTO TblNetwork VALUES ('', FALSE);

CREATE TABLE Patterns (ID INT PRIMARY KEY, PatternCode TEXT(150), ResetCode TEXT(2), Start INT, MaxNumber INT, MaxDate DATETIME);
CREATE TABLE SMSTexts (ID INT PRIMARY KEY, [Text] MEMO);

CREATE TABLE ts_DefineShow (ID INT PRIMARY KEY, Name TEXT(50), FormName TEXT(50), ColumnName TEXT(100), ColumnNameFa TEXT(100),
  RegTime DATETIME DEFAULT (datetime('now', 'localtime')), EditTime DATETIME, UserID INT);
CREATE TABLE ts_DefineSort (ID INT PRIMARY KEY, Name TEXT(50), FormName TEXT(50), Level1Name TEXT(100), Level1Asc BIT,
  Level2Name TEXT(100), Level2Asc BIT, UseCustomShow BIT, RegTime DATETIME DEFAULT (datetime('now', 'localtime')),
  EditTime DATETIME, UserID INT);

CREATE TABLE [log] (log_id INT PRIMARY KEY, log_name TEXT(255), log_type INT, log_desc MEMO, user_id INT, date_time DATETIME,
  user_name TEXT(50), user_full_name TEXT(100));

CREATE TABLE tbl_Users (ID INT PRIMARY KEY, Name TEXT(50), Password TEXT(50), FirstName TEXT(50), LastName TEXT(50),
  [Default] INT, SaveName BIT, SavePass BIT, Visible INT, LockDateTime TEXT(50), IncDec TEXT(50));
INSERT INTO tbl_Users VALUES (1, 'admin', '', 'مدیر', 'سیستم', 1, FALSE, FALSE, 1, '', '');
CREATE VIEW Users AS SELECT * FROM tbl_Users;
CREATE TABLE tbl_Access (UserID INT, FormTag TEXT(50), AccessValue INT);

CREATE TABLE Reminder (ID INT PRIMARY KEY, Title TEXT(255), Description MEMO, RemDate DATETIME, InUser INT);
CREATE TABLE Holidays (ID INT PRIMARY KEY, [Date] DATETIME, Description TEXT(255), Holiday BIT);

CREATE TABLE settings (setting_name TEXT(50) PRIMARY KEY, setting_value MEMO);
INSERT INTO settings VALUES ('SendVersion', 'FALSE'), ('DemoMode', 'FALSE');

CREATE TABLE ex_Param (pName TEXT(50) PRIMARY KEY, pValue MEMO);
CREATE TABLE DataPos (UCode TEXT(50), ACode TEXT(50), HashText MEMO, StatusHP BIT);
INSERT INTO DataPos VALUES ('', '', '', FALSE);

-- Invoices (branch invoices). One table a kind of invoice, named as FactorListForm's DocumentNo (Buy, Sell, Return =
-- back from a sale, Back = back to a supplier) with the columns the invoice print reads as <table><name>; Sell also
-- holds the pre-sell invoices (SellPre). <table>goods: the lines. The list's own names (Fee, ReFee, Total, ...) come
-- from its header query; Sent: its warehouse document is issued; <table>Star: the star flag of the list.
CREATE TABLE [Buy] (BuyID INT PRIMARY KEY, BuyNumber TEXT(50), BuyDate DATETIME, PersonID INT, PersonName TEXT(255),
  BuyDesc MEMO, BuyDiscount DOUBLE DEFAULT 0, BuyTax DOUBLE DEFAULT 0, BuyTotal DOUBLE DEFAULT 0, BuyStar BIT DEFAULT FALSE,
  BuyPre BIT DEFAULT FALSE, FactorCommitment INT DEFAULT 0, Send1 DOUBLE DEFAULT 0, Send2 DOUBLE DEFAULT 0, Send3 INT DEFAULT 0,
  FactorProject TEXT(255), Sent BIT DEFAULT FALSE, UserID INT);
CREATE TABLE Buygoods (ID INT PRIMARY KEY, BuyID INT, ProductID INT, ProductName TEXT(255), GroupName TEXT(100),
  SubGroupName TEXT(100), SerialNumber TEXT(100), Description TEXT(255), Unit TEXT(50), Quantity DOUBLE DEFAULT 0,
  Price DOUBLE DEFAULT 0, Discount DOUBLE DEFAULT 0, Tax DOUBLE DEFAULT 0);
CREATE TABLE [Sell] (SellID INT PRIMARY KEY, SellNumber TEXT(50), SellDate DATETIME, PersonID INT, PersonName TEXT(255),
  SellDesc MEMO, SellDiscount DOUBLE DEFAULT 0, SellTax DOUBLE DEFAULT 0, SellTotal DOUBLE DEFAULT 0, SellStar BIT DEFAULT FALSE,
  SellPre BIT DEFAULT FALSE, FactorCommitment INT DEFAULT 0, Send1 DOUBLE DEFAULT 0, Send2 DOUBLE DEFAULT 0, Send3 INT DEFAULT 0,
  FactorProject TEXT(255), Sent BIT DEFAULT FALSE, UserID INT);
CREATE TABLE Sellgoods (ID INT PRIMARY KEY, SellID INT, ProductID INT, ProductName TEXT(255), GroupName TEXT(100),
  SubGroupName TEXT(100), SerialNumber TEXT(100), Description TEXT(255), Unit TEXT(50), Quantity DOUBLE DEFAULT 0,
  Price DOUBLE DEFAULT 0, Discount DOUBLE DEFAULT 0, Tax DOUBLE DEFAULT 0);
CREATE TABLE [Return] (ReturnID INT PRIMARY KEY, ReturnNumber TEXT(50), ReturnDate DATETIME, PersonID INT, PersonName TEXT(255),
  ReturnDesc MEMO, ReturnDiscount DOUBLE DEFAULT 0, ReturnTax DOUBLE DEFAULT 0, ReturnTotal DOUBLE DEFAULT 0, ReturnStar BIT DEFAULT FALSE,
  ReturnPre BIT DEFAULT FALSE, FactorCommitment INT DEFAULT 0, Send1 DOUBLE DEFAULT 0, Send2 DOUBLE DEFAULT 0, Send3 INT DEFAULT 0,
  FactorProject TEXT(255), Sent BIT DEFAULT FALSE, UserID INT);
CREATE TABLE Returngoods (ID INT PRIMARY KEY, ReturnID INT, ProductID INT, ProductName TEXT(255), GroupName TEXT(100),
  SubGroupName TEXT(100), SerialNumber TEXT(100), Description TEXT(255), Unit TEXT(50), Quantity DOUBLE DEFAULT 0,
  Price DOUBLE DEFAULT 0, Discount DOUBLE DEFAULT 0, Tax DOUBLE DEFAULT 0);
CREATE TABLE [Back] (BackID INT PRIMARY KEY, BackNumber TEXT(50), BackDate DATETIME, PersonID INT, PersonName TEXT(255),
  BackDesc MEMO, BackDiscount DOUBLE DEFAULT 0, BackTax DOUBLE DEFAULT 0, BackTotal DOUBLE DEFAULT 0, BackStar BIT DEFAULT FALSE,
  BackPre BIT DEFAULT FALSE, FactorCommitment INT DEFAULT 0, Send1 DOUBLE DEFAULT 0, Send2 DOUBLE DEFAULT 0, Send3 INT DEFAULT 0,
  FactorProject TEXT(255), Sent BIT DEFAULT FALSE, UserID INT);
CREATE TABLE Backgoods (ID INT PRIMARY KEY, BackID INT, ProductID INT, ProductName TEXT(255), GroupName TEXT(100),
  SubGroupName TEXT(100), SerialNumber TEXT(100), Description TEXT(255), Unit TEXT(50), Quantity DOUBLE DEFAULT 0,
  Price DOUBLE DEFAULT 0, Discount DOUBLE DEFAULT 0, Tax DOUBLE DEFAULT 0);
-- The payments of an invoice (ValdaLor.Classes.Finance): sell-side and buy-side rows, FactorType 1..4 as
-- Finance.GetFactorType (Sell, Buy, Return, Back).
CREATE TABLE OrderFinance (OrderFinanceID INT PRIMARY KEY, OrderFinanceDate DATETIME, PersonID INT, PersonName TEXT(255), OrderFinancePrice DOUBLE DEFAULT 0,
  OrderFinanceDesc MEMO, OrderFinanceType TEXT(50), OrderFinancePeygiri TEXT(100), BankID INT DEFAULT -1, BankName TEXT(100), FactorType INT, FactorID INT, UserID INT);
CREATE TABLE BuyFinance (BuyFinanceID INT PRIMARY KEY, BuyFinanceDate DATETIME, PersonID INT, PersonName TEXT(255), BuyFinancePrice DOUBLE DEFAULT 0,
  BuyFinanceDesc MEMO, BuyFinanceType TEXT(50), BuyFinancePeygiri TEXT(100), BankID INT DEFAULT -1, BankName TEXT(100), FactorType INT, FactorID INT, UserID INT);
-- The warehouse documents an invoice issues (ExportDocument, the pre-sell's automatic exit), FactorID its invoice.
CREATE TABLE [Enter] (EnterID INT PRIMARY KEY, EnterNumber TEXT(50), EnterDate DATETIME, PersonID INT, PersonName TEXT(255),
  FactorID INT DEFAULT 0, UserID INT);
CREATE TABLE Entergoods (ID INT PRIMARY KEY, EnterID INT, ProductID INT, ProductName TEXT(255), Quantity DOUBLE DEFAULT 0,
  StoreID INT, StoreName TEXT(100), Description TEXT(255));
CREATE TABLE [Exit] (ExitID INT PRIMARY KEY, ExitNumber TEXT(50), ExitDate DATETIME, PersonID INT, PersonName TEXT(255),
  FactorID INT DEFAULT 0, UserID INT);
CREATE TABLE Exitgoods (ID INT PRIMARY KEY, ExitID INT, ProductID INT, ProductName TEXT(255), Quantity DOUBLE DEFAULT 0,
  StoreID INT, StoreName TEXT(100), Description TEXT(255));
CREATE TABLE [InBack] (InBackID INT PRIMARY KEY, InBackNumber TEXT(50), InBackDate DATETIME, PersonID INT, PersonName TEXT(255),
  FactorID INT DEFAULT 0, UserID INT);
CREATE TABLE InBackgoods (ID INT PRIMARY KEY, InBackID INT, ProductID INT, ProductName TEXT(255), Quantity DOUBLE DEFAULT 0,
  StoreID INT, StoreName TEXT(100), Description TEXT(255));
CREATE TABLE [OutBack] (OutBackID INT PRIMARY KEY, OutBackNumber TEXT(50), OutBackDate DATETIME, PersonID INT, PersonName TEXT(255),
  FactorID INT DEFAULT 0, UserID INT);
CREATE TABLE OutBackgoods (ID INT PRIMARY KEY, OutBackID INT, ProductID INT, ProductName TEXT(255), Quantity DOUBLE DEFAULT 0,
  StoreID INT, StoreName TEXT(100), Description TEXT(255));
CREATE TABLE Stores (ID INT PRIMARY KEY, Name TEXT(100));
-- The parties of the invoices, with what the invoice print, the post label and the SMS to parties read.
CREATE TABLE Persons (ID INT PRIMARY KEY, Name TEXT(255), Title TEXT(50), Tel TEXT(50), Fax TEXT(50), Mobile TEXT(50),
  BankName TEXT(100), Address MEMO, PostalCode TEXT(20), EconomicCode TEXT(20), NationalCode TEXT(20),
  RegisterNumber TEXT(20), PersonType TEXT(20));
-- The taxpayer's unique invoice number (Moadian) of a printed invoice, FactorType as DocumentNo.
CREATE TABLE MoadianFactors (ID INT PRIMARY KEY, FactorType TEXT(20), FactorID INT, TpUID TEXT(50));
-- The sort the invoice lists start with (newest number, then newest date first), as the version patches give it.
INSERT INTO ts_DefineSort (ID, Name, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow, EditTime, UserID) VALUES
  (1, 'فاکتورهای خرید', 'فاکتورهای خرید', 'شماره', FALSE, 'تاریخ', FALSE, TRUE, #2017-01-01#, 1),
  (2, 'فاکتورهای فروش', 'فاکتورهای فروش', 'شماره', FALSE, 'تاریخ', FALSE, TRUE, #2017-01-01#, 1),
  (3, 'فاکتورهای برگشت از فروش', 'فاکتورهای برگشت از فروش', 'شماره', FALSE, 'تاریخ', FALSE, TRUE, #2017-01-01#, 1),
  (4, 'فاکتورهای برگشت از خرید', 'فاکتورهای برگشت از خرید', 'شماره', FALSE, 'تاریخ', FALSE, TRUE, #2017-01-01#, 1),
  (5, 'پیش فاکتورها', 'پیش فاکتورها', 'شماره', FALSE, 'تاریخ', FALSE, TRUE, #2017-01-01#, 1);
