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
-- Receipts (branch receipts): the print fonts as DisplayInfo.Read parses them (A4: header, body, title, foot, date;
-- then the same for A5 and for the receipt roll), before the logo sizes and the roll width; empty fonts stop every print.
UPDATE tblDisplay SET Item4 = 'Tahoma;12pt#Tahoma;10pt#Tahoma;10pt#Tahoma;10pt#Tahoma;8pt#Tahoma;11pt#Tahoma;9pt#Tahoma;9pt#Tahoma;9pt#Tahoma;7pt#Tahoma;10pt#Tahoma;8pt#Tahoma;8pt#Tahoma;8pt#Tahoma;7pt#100#100#60#80' WHERE ID = 4;

-- The licence (LicenseManager.CheckLicenseStatus reads these rows in pName order: the 4th holds the customer
-- number, the 5th the activation code, the 6th the day counter, encrypted; falseParam1 is its install-day
-- counter). A new database is unregistered: no customer number, no code, both counters at day 0 (2015-01-01).
INSERT INTO ex_Param VALUES ('falseParam1', 'npQAns90Ysyj/Ot11eRubw=='), ('falseParam2', ''), ('falseParam3', ''), ('falseParam4', ''), ('falseParam5', ''), ('falseParam6', 'npQAns90Ysyj/Ot11eRubw==');

-- Base data (branch base): banks and cash boxes, products, their groups, stock and price history.
-- Banks: Balance/Unchecked are the account's balance and remainder the list shows; ID 0 is the default cash box.
CREATE TABLE Banks (ID INT PRIMARY KEY, Name TEXT(100), BankKind INT DEFAULT 1, UserID INT DEFAULT 0, Star BIT DEFAULT FALSE,
  Info MEMO DEFAULT '', Balance DOUBLE DEFAULT 0, Unchecked DOUBLE DEFAULT 0, OPTLongName TEXT(255) DEFAULT '',
  ShortName TEXT(50) DEFAULT '', Branch TEXT(100) DEFAULT '', Show BIT DEFAULT TRUE);
INSERT INTO Banks (ID, Name, BankKind, Star) VALUES (0, 'نقد', 1, TRUE);
-- Groups (CatType 'B') and their sub-groups (ParentCode: the group).
CREATE TABLE ProCategory (CatCode INT PRIMARY KEY, CatName TEXT(100), CatType TEXT(1) DEFAULT 'S', ParentCode INT DEFAULT 0);
INSERT INTO ProCategory VALUES (1, 'کالا', 'B', 0), (2, 'عمومی', 'S', 1);
-- Products as ProductAddForm writes them; the product list names the number ProCode and the price history ID.
CREATE TABLE Products (ProductId INT PRIMARY KEY, ProCode INT GENERATED ALWAYS AS (ProductId), ID INT GENERATED ALWAYS AS (ProductId),
  ProductName TEXT(255), CurrName TEXT(100) DEFAULT '', CurrPath TEXT(255) DEFAULT '', BarcodeNumber TEXT(50) DEFAULT '',
  BuyingPrice DOUBLE DEFAULT 0, SellingPrice DOUBLE DEFAULT 0, Note TEXT(255) DEFAULT '', ManagerId INT DEFAULT 0,
  CategoryId INT DEFAULT 0, AlertQuantity TEXT(50) DEFAULT '', MinQty DOUBLE DEFAULT 0, MaxQty DOUBLE DEFAULT 0,
  CompPer INT DEFAULT 0, CompVal DOUBLE DEFAULT 0, UserId INT DEFAULT 0, ItemDesc TEXT(255) DEFAULT '', ItemModel TEXT(100) DEFAULT '',
  [Password] TEXT(50) DEFAULT '', Rank DOUBLE DEFAULT 0, IsActive BIT DEFAULT TRUE, Barcode TEXT(50) DEFAULT '',
  Unit TEXT(50) DEFAULT '', PackDivide BIT DEFAULT FALSE, SaleCost2 DOUBLE DEFAULT 0, LastCost DOUBLE DEFAULT 0,
  MemberName TEXT(100) DEFAULT '', IncreaseCost DOUBLE DEFAULT 0, VatPcnt DOUBLE DEFAULT 0,
  P_Buy_Now DOUBLE GENERATED ALWAYS AS (BuyingPrice), P_Buy_Last DOUBLE DEFAULT 0, P_Buy_Change DOUBLE DEFAULT 0,
  P_Sale_Now DOUBLE GENERATED ALWAYS AS (SellingPrice), P_Sale_Last DOUBLE DEFAULT 0, P_Sale_Change DOUBLE DEFAULT 0);
-- Stock of a product in a store: Qty1 the count, Qty2 the surplus (+) or deficit (-) found at stock-taking.
CREATE TABLE Stock (ProCode INT, StoreID INT DEFAULT 0, Qty1 DOUBLE DEFAULT 0, Qty2 DOUBLE DEFAULT 0);
-- The product list of the accounting program (a saved query of Access): products with their stock, under the list's names.
CREATE VIEW P_Products AS SELECT P.*, P.ProductName AS ProName, P.CurrName AS SerialCode, P.CategoryId AS CatCode,
  P.BuyingPrice AS PurchCost, P.SellingPrice AS SaleCost, IFNULL(S.Qty1, 0) AS Qty1, IFNULL(S.Qty2, 0) AS Qty2,
  IFNULL(S.Qty1, 0) + IFNULL(S.Qty2, 0) AS Quantity, IFNULL(S.Qty2, 0) AS PurchPcnt
  FROM Products P LEFT JOIN (SELECT ProCode, SUM(Qty1) AS Qty1, SUM(Qty2) AS Qty2 FROM Stock GROUP BY ProCode) S ON P.ProductId = S.ProCode;
-- One row a price change (ProductPriceForm): the prices before and after, and when.
CREATE TABLE PRICEHISTORY (ID INT PRIMARY KEY, ProductId INT, P_Buy_Before DOUBLE DEFAULT 0, P_Buy_Now DOUBLE DEFAULT 0,
  P_Buy_Change DOUBLE DEFAULT 0, P_Buy_Change_DateTime DATETIME, P_Sale_Before DOUBLE DEFAULT 0, P_Sale_Now DOUBLE DEFAULT 0,
  P_Sale_Change DOUBLE DEFAULT 0, P_Sale_Change_DateTime DATETIME);
-- Reports (branch reports): the lists the invoice and warehouse report filters read (person groups, cash boxes). The
-- invoice and warehouse tables, Persons, Products and ProCategory are those of the invoices and base blocks; Persons
-- also needs the three columns AllFactorReportForm reads: ALTER TABLE Persons ADD ISPERSON INT DEFAULT 1; ALTER TABLE
-- Persons ADD PERSON_CODE INT DEFAULT 0; ALTER TABLE Persons ADD GROUP_ID INT DEFAULT 0 (after the invoices block).
-- The tables of the journal, the subsidiary ledger and the cash list are views over the ledger (at the end).
CREATE TABLE PERSONGROUPS (ID INT PRIMARY KEY, NAME TEXT(100));
CREATE TABLE CASHES (ID INT PRIMARY KEY, NAME TEXT(100), ISPERSON INT);


-- Treasury: issued (BuyCheck) and received (SellCheck) cheques, the sheets of cheque books, the cheque reminders, the
-- financial documents (one table a kind, named by FinancialListForm's form tag, columns <tag>ID, <tag>Date, ...) and the
-- accounting vouchers DocPrintForm prints. AccRefType/AccRefNo: the kind (Check.GetFinanceType) and number of the
-- document a cheque came with.
CREATE TABLE BuyCheck (BltID INT PRIMARY KEY, cn TEXT(50), BankTitle TEXT(100), XbxNo TEXT(50), ChDate DATETIME,
  Name TEXT(100), AccDate DATETIME, Amount DOUBLE, Status INT DEFAULT 0, drclaccead INT DEFAULT 0, drclacc INT DEFAULT 0,
  AccRefType INT DEFAULT -1, AccRefNo INT DEFAULT 0, MojodyBefore TEXT(50), BlnDetails TEXT(255), CheckTo TEXT(100),
  CheckType TEXT(50) DEFAULT '', CheckSayyad TEXT(50), UserID INT, CheckbookID INT DEFAULT 0, ChecksheetID INT DEFAULT 0);
CREATE TABLE BuyCheckImages (BltID INT, Image MEMO);
CREATE TABLE SellCheck (SellCheckID INT PRIMARY KEY, SellCheckNumber TEXT(50), PersonID INT DEFAULT 0,
  PersonName TEXT(100), BankID INT DEFAULT 0, BankName TEXT(100), CheckTo TEXT(100), CheckDate DATETIME,
  CheckPrice DOUBLE, CheckBank TEXT(100), CheckBranch TEXT(100), CheckStatus INT DEFAULT 1, CheckDesc TEXT(255),
  [Local] TEXT(50), CheckDate2 DATETIME, CheckType TEXT(50) DEFAULT '', AccRefType INT DEFAULT 0, AccRefNo INT DEFAULT 0,
  SellCheckSayyad TEXT(50), UserID INT);
CREATE TABLE Checksheet (ChecksheetID INT PRIMARY KEY, CheckbookID INT, ChecksheetNo TEXT(50), ChecksheetUsed BIT DEFAULT FALSE);
ALTER TABLE Reminder ADD COLUMN ReminderNumber INT DEFAULT 0;
ALTER TABLE Reminder ADD COLUMN BltID INT DEFAULT 0;
-- Crd: the persons under another version's name, with what the issued cheques' SMS reads.
CREATE VIEW Crd AS SELECT ID, Mobile AS MobileNo, Tel AS Tell1 FROM Persons;
CREATE TABLE Receive (ReceiveID INT PRIMARY KEY, ReceiveDate DATETIME, ReceiveTotal DOUBLE, ReceiveDesc TEXT(255), AccTitle TEXT(100),
  AccType INT DEFAULT 1, CounterTitle TEXT(100), CheckTitle TEXT(100), PersonID INT DEFAULT 0, PersonName TEXT(100),
  dr_cr_cost INT DEFAULT 0, cheq_id INT DEFAULT 0, UserID INT);
CREATE TABLE Pay (PayID INT PRIMARY KEY, PayDate DATETIME, PayTotal DOUBLE, PayDesc TEXT(255), AccTitle TEXT(100),
  AccType INT DEFAULT 1, CounterTitle TEXT(100), CheckTitle TEXT(100), PersonID INT DEFAULT 0, PersonName TEXT(100),
  dr_cr_cost INT DEFAULT 0, cheq_id INT DEFAULT 0, UserID INT);
CREATE TABLE Fund (FundID INT PRIMARY KEY, FundDate DATETIME, FundTotal DOUBLE, FundDesc TEXT(255), AccTitle TEXT(100),
  AccType INT DEFAULT 1, CounterTitle TEXT(100), CheckTitle TEXT(100), PersonID INT DEFAULT 0, PersonName TEXT(100),
  dr_cr_cost INT DEFAULT 0, cheq_id INT DEFAULT 0, UserID INT);
CREATE TABLE Harvest (HarvestID INT PRIMARY KEY, HarvestDate DATETIME, HarvestTotal DOUBLE, HarvestDesc TEXT(255), AccTitle TEXT(100),
  AccType INT DEFAULT 1, CounterTitle TEXT(100), CheckTitle TEXT(100), PersonID INT DEFAULT 0, PersonName TEXT(100),
  dr_cr_cost INT DEFAULT 0, cheq_id INT DEFAULT 0, UserID INT);
CREATE TABLE Income (IncomeID INT PRIMARY KEY, IncomeDate DATETIME, IncomeTotal DOUBLE, IncomeDesc TEXT(255), AccTitle TEXT(100),
  AccType INT DEFAULT 1, CounterTitle TEXT(100), CheckTitle TEXT(100), PersonID INT DEFAULT 0, PersonName TEXT(100),
  dr_cr_cost INT DEFAULT 0, cheq_id INT DEFAULT 0, UserID INT, IncomeTypeID INT DEFAULT 0);
CREATE TABLE Cost (CostID INT PRIMARY KEY, CostDate DATETIME, CostTotal DOUBLE, CostDesc TEXT(255), AccTitle TEXT(100),
  AccType INT DEFAULT 1, CounterTitle TEXT(100), CheckTitle TEXT(100), PersonID INT DEFAULT 0, PersonName TEXT(100),
  dr_cr_cost INT DEFAULT 0, cheq_id INT DEFAULT 0, UserID INT, CostTypeID INT DEFAULT 0);
CREATE TABLE Creditor (CreditorID INT PRIMARY KEY, CreditorDate DATETIME, CreditorTotal DOUBLE, CreditorDesc TEXT(255), AccTitle TEXT(100),
  AccType INT DEFAULT 1, CounterTitle TEXT(100), CheckTitle TEXT(100), PersonID INT DEFAULT 0, PersonName TEXT(100),
  dr_cr_cost INT DEFAULT 0, cheq_id INT DEFAULT 0, UserID INT);
CREATE TABLE Debtor (DebtorID INT PRIMARY KEY, DebtorDate DATETIME, DebtorTotal DOUBLE, DebtorDesc TEXT(255), AccTitle TEXT(100),
  AccType INT DEFAULT 1, CounterTitle TEXT(100), CheckTitle TEXT(100), PersonID INT DEFAULT 0, PersonName TEXT(100),
  dr_cr_cost INT DEFAULT 0, cheq_id INT DEFAULT 0, UserID INT);
CREATE TABLE Wage (WageID INT PRIMARY KEY, WageDate DATETIME, WageTotal DOUBLE, WageDesc TEXT(255), AccTitle TEXT(100),
  AccType INT DEFAULT 1, CounterTitle TEXT(100), CheckTitle TEXT(100), PersonID INT DEFAULT 0, PersonName TEXT(100),
  dr_cr_cost INT DEFAULT 0, cheq_id INT DEFAULT 0, UserID INT);
-- The receipt and payment documents under the names the financial print (FinancialPrintForm, another version's
-- Persian schema) reads: its SELECT d.* names the detail columns "table.column" as Access does, so those are named so here.
CREATE TABLE واحد_پول (شماره INT PRIMARY KEY, نام TEXT(50));
CREATE VIEW صندوق AS SELECT ID AS شماره_صندوق, Name AS نام_صندوق FROM Banks;
CREATE VIEW دريافت_ها AS SELECT ReceiveID AS شماره_دريافت, ReceiveDate AS تاريخ_دريافت, ReceiveTotal AS هزینه, ReceiveDesc AS توضيحات,
  (SELECT Name FROM tbl_Users WHERE tbl_Users.ID = Receive.UserID) AS کاربر FROM Receive;
CREATE VIEW جزئيات_دريافت_ها AS SELECT ReceiveID AS شماره_دريافت, 0 AS شماره_صندوق, 0 AS واحد_پول, PersonName AS نام, '' AS نام_خانوادگي,
  '' AS آدرس, '' AS تلفن, ReceiveID AS [نام_نرم_افزار.شماره], AccType AS [جزئيات_دريافت_ها.نوع_شخص], ReceiveTotal AS [جزئيات_دريافت_ها.هزینه],
  ReceiveDate AS [جزئيات_دريافت_ها.تاريخ], ReceiveDesc AS [جزئيات_دريافت_ها.توضيحات], cheq_id AS [جزئيات_دريافت_ها.شماره_فاکتور], ReceiveDate AS تاريخ_ثبت FROM Receive;
CREATE VIEW پرداخت_ها AS SELECT PayID AS شماره_پرداخت, PayDate AS تاريخ_پرداخت, PayTotal AS هزینه, PayDesc AS توضيحات,
  (SELECT Name FROM tbl_Users WHERE tbl_Users.ID = Pay.UserID) AS کاربر FROM Pay;
CREATE VIEW جزئيات_پرداخت_ها AS SELECT PayID AS شماره_پرداخت, 0 AS شماره_صندوق, 0 AS واحد_پول, PersonName AS نام, '' AS نام_خانوادگي,
  '' AS آدرس, '' AS تلفن, PayID AS [نام_نرم_افزار.شماره], AccType AS [جزئيات_پرداخت_ها.نوع_شخص], PayTotal AS [جزئيات_پرداخت_ها.هزینه],
  PayDate AS [جزئيات_پرداخت_ها.تاريخ], PayDesc AS [جزئيات_پرداخت_ها.توضيحات], cheq_id AS [جزئيات_پرداخت_ها.شماره_فاکتور], PayDate AS تاريخ_ثبت FROM Pay;
-- Cost, income, harvest and fund documents under the names the same print reads for them, one row a document with the
-- columns its reader reads (a cost's or income's kind as its group, a harvest's or fund's party), and the issued and
-- received cheques under the name that the cheque lists' prints read (BuyCheck by شماره_خريد, SellCheck by شماره_فروش).
CREATE VIEW هزینه AS SELECT CostID AS شماره_هزینه, 0 AS واحد_پول, AccType AS نوع_شخص, CostID AS شماره, CostDate AS تاريخ,
  CostTotal AS هزینه, CostDesc AS توضيحات, cheq_id AS شماره_فاکتور, (SELECT Name FROM CostTypes WHERE ID = CostTypeID) AS نام_گروه,
  (SELECT Name FROM tbl_Users WHERE tbl_Users.ID = Cost.UserID) AS کاربر FROM Cost;
CREATE VIEW درآمد AS SELECT IncomeID AS شماره_درآمد, 0 AS واحد_پول, AccType AS نوع_شخص, IncomeID AS شماره, IncomeDate AS تاريخ,
  IncomeTotal AS هزینه, IncomeDesc AS توضيحات, cheq_id AS شماره_فاکتور, (SELECT Name FROM IncomeTypes WHERE ID = IncomeTypeID) AS نام_گروه,
  (SELECT Name FROM tbl_Users WHERE tbl_Users.ID = Income.UserID) AS کاربر FROM Income;
CREATE VIEW برداشت_ها AS SELECT HarvestID AS شماره_برداشت, 0 AS واحد_پول, AccType AS نوع_شخص, HarvestID AS شماره, HarvestDate AS تاريخ,
  HarvestTotal AS هزینه, HarvestDesc AS توضيحات, cheq_id AS شماره_فاکتور, PersonName AS نام, '' AS نام_خانوادگي, '' AS آدرس, '' AS تلفن
  FROM Harvest;
CREATE VIEW سرمایه_ها AS SELECT FundID AS شماره_سرمایه, 0 AS واحد_پول, AccType AS نوع_شخص, FundID AS شماره, FundDate AS تاريخ,
  FundTotal AS هزینه, FundDesc AS توضيحات, cheq_id AS شماره_فاکتور, PersonName AS نام, '' AS نام_خانوادگي, '' AS آدرس, '' AS تلفن
  FROM Fund;
CREATE VIEW فاکتورها_خريد_و_فروش AS SELECT BltID AS شماره_خريد, NULL AS شماره_فروش, 0 AS واحد_پول, cn AS شماره, ChDate AS تاريخ,
  Amount AS هزینه, AccRefNo AS شماره_فاکتور, AccDate AS تاريخ_فاکتور, AccDate AS تاريخ_ثبت, Name AS نام, '' AS نام_خانوادگي,
  '' AS آدرس, '' AS تلفن, (SELECT Name FROM tbl_Users WHERE tbl_Users.ID = BuyCheck.UserID) AS کاربر FROM BuyCheck
  UNION ALL SELECT NULL, SellCheckID, 0, SellCheckNumber, CheckDate, CheckPrice, AccRefNo, CheckDate2, CheckDate2, PersonName, '', '', '',
  (SELECT Name FROM tbl_Users WHERE tbl_Users.ID = SellCheck.UserID) FROM SellCheck;
-- The accounts in which the cheque imports look a bank up by its code and whose Type 7 the issued cheques' filter
-- lists: the bank accounts of Banks.
CREATE VIEW Account AS SELECT ID AS Code, Name, 7 AS Type FROM Banks WHERE BankKind = 2;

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
-- The post print of a sell invoice (PostPrintFrom) reads its party through Factors.
CREATE VIEW Factors AS SELECT SellID AS ID, PersonID FROM [Sell];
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
INSERT INTO Stores VALUES (1, 'انبار اصلی');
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
-- The three Persons columns AllFactorReportForm reads (see the reports block).
ALTER TABLE Persons ADD ISPERSON INT DEFAULT 1;
ALTER TABLE Persons ADD PERSON_CODE INT DEFAULT 0;
ALTER TABLE Persons ADD GROUP_ID INT DEFAULT 0;
-- Persons and base lists. PersonAddForm (first commit) names a person's key PersonID and code PersonCode:
-- they are the ID and PERSON_CODE that the invoices and reports read. Name stays the full name that the invoices
-- show; PersonName and PersonLastName are its two parts as the form keeps them. ISPERSON: 1 customer, 3 supplier,
-- 2 employee (Salary and InsuranceNo on the form's two extra pages). RegDate: the member card numbers' date column.
ALTER TABLE Persons ADD PersonID INT GENERATED ALWAYS AS (ID) VIRTUAL;
ALTER TABLE Persons ADD PersonCode INT GENERATED ALWAYS AS (PERSON_CODE) VIRTUAL;
ALTER TABLE Persons ADD PersonName TEXT(255) DEFAULT '';
ALTER TABLE Persons ADD PersonLastName TEXT(255) DEFAULT '';
ALTER TABLE Persons ADD Salary INT DEFAULT 0;
ALTER TABLE Persons ADD InsuranceNo TEXT(50) DEFAULT '';
ALTER TABLE Persons ADD RegDate DATETIME;
-- The kinds of cost and income that the cost and income documents take (Cost.CostTypeID, Income.IncomeTypeID).
CREATE TABLE CostTypes (ID INT PRIMARY KEY, Name TEXT(100));
CREATE TABLE IncomeTypes (ID INT PRIMARY KEY, Name TEXT(100));
-- The business's property (AssetListForm); the banks of the country, whose names accounts and cheques take.
CREATE TABLE Assets (ID INT PRIMARY KEY, Name TEXT(100), Code TEXT(50), Price DOUBLE DEFAULT 0, Description TEXT(255));
CREATE TABLE AllBanks (ID INT PRIMARY KEY, Name TEXT(100));
INSERT INTO AllBanks VALUES (1, 'ملی'), (2, 'ملت'), (3, 'صادرات'), (4, 'تجارت'), (5, 'سپه'), (6, 'کشاورزی'), (7, 'مسکن'),
  (8, 'رفاه کارگران'), (9, 'پست بانک'), (10, 'پاسارگاد'), (11, 'سامان'), (12, 'پارسیان'), (13, 'اقتصاد نوین'), (14, 'شهر');
-- Services: products that keep no stock (ServiceListForm).
ALTER TABLE Products ADD IsService INT DEFAULT 0;
-- Warehouse. Units: the product units (UnitListForm). Transit: one row a product's Quantity moved from
-- FromStoreID to ToStoreID (TransitListForm). Request: one row a product's Quantity asked for by PersonID
-- (RequestListForm). Formula: one row a part (PartID, Quantity for one ProductID) of a made product (FormulaListForm).
-- Manufacture: one row a production of Quantity of ProductID in StoreID, its formula's parts taken out of the store
-- (ManufactureListForm). Dates are the day the row is entered. Stock moves as the warehouse documents move it.
CREATE TABLE Units (ID INT PRIMARY KEY, Name TEXT(50));
CREATE TABLE Transit (ID INT PRIMARY KEY, TransitDate DATETIME DEFAULT (Now()), ProductID INT, FromStoreID INT, ToStoreID INT,
  Quantity DOUBLE DEFAULT 0, Description TEXT(255));
CREATE TABLE Request (ID INT PRIMARY KEY, RequestDate DATETIME DEFAULT (Now()), PersonID INT, ProductID INT, Quantity DOUBLE DEFAULT 0,
  Description TEXT(255));
CREATE TABLE Formula (ID INT PRIMARY KEY, ProductID INT, PartID INT, Quantity DOUBLE DEFAULT 0);
CREATE TABLE Manufacture (ID INT PRIMARY KEY, ManufactureDate DATETIME DEFAULT (Now()), ProductID INT, StoreID INT,
  Quantity DOUBLE DEFAULT 0, Description TEXT(255));
-- Card terminals (ValdaLor.Classes.Pos): each terminal's device, connection (IP[:port] or serial port), bank and
-- terminal id; [Default] marks the one that PosSend uses; VPOS is what GetDefault reads.
CREATE TABLE POSParameters (ID INT PRIMARY KEY, Name TEXT(100), MethodID INT DEFAULT 1, PSPID INT DEFAULT 0, DeviceID INT,
  ConType INT, Com TEXT(20), IP TEXT(50), BankID INT DEFAULT 0, Terminal TEXT(50), [Default] INT DEFAULT 0, Status BIT DEFAULT TRUE);
CREATE VIEW VPOS AS SELECT * FROM POSParameters;
-- Treasury entry. Cheque books (CheckbookListForm) and their leaves' cheque number and Sayad id
-- (ChecksheetListForm; ChecksheetNo is the leaf's place in its book). Transfer: money moved from one bank or cash box
-- (Banks) to another (TransferListForm); Dealing: a dealing with a party (Persons) for an amount (DealingListForm).
-- The transfer and dealing reports read these two tables.
CREATE TABLE Checkbook (CheckbookID INT PRIMARY KEY, CheckbookName TEXT(100), BankID INT DEFAULT 0);
ALTER TABLE Checksheet ADD ChecksheetSerial TEXT(50);
ALTER TABLE Checksheet ADD ChecksheetSayyad TEXT(50);
CREATE TABLE Transfer (TransferID INT PRIMARY KEY, TransferDate DATETIME, FromBankID INT, ToBankID INT, TransferTotal DOUBLE DEFAULT 0,
  TransferDesc TEXT(255));
CREATE TABLE Dealing (DealingID INT PRIMARY KEY, DealingDate DATETIME, PersonID INT, DealingTitle TEXT(255), DealingTotal DOUBLE DEFAULT 0,
  DealingDesc TEXT(255));
-- The trace the program keeps (Utils.CheckUpdates' daily update check, which HistoryForm lists) and the
-- user's comments to the vendor (CommentListForm; Sent once the vendor took one).
CREATE TABLE TblTrace (CreateDate TEXT(20), Query_to_Execute MEMO, QueryResult MEMO);
CREATE TABLE Comments (ID INT PRIMARY KEY, CommentDate DATETIME, [Text] MEMO, Sent BIT);
-- The ledger: one row (DFCOMAINDETAIL) a document of the invoices (pre-invoices left out), their payments, the
-- financial documents, the cheques entered in the cheque lists (those of a payment or a document, AccRefNo, are in
-- them already) and the transfers between bank accounts and cash boxes, with its debit (Dr) and its credit (Cr)
-- account: G the account's kind (P person, B bank or cash box, S the others), A the account. CODETAILID the document's
-- kind: its DocTypes number, the invoices' payments 31 to 34; K its title; ID its key in its table; MOIN its number.
-- The journal (DaftarRooznamehReportForm) reads it with its kinds (DFCODETAIL) and the columns its filter names (the
-- company type USR as DisplayInfo reads it). Haml holds its entries, two a document (VoucherType 1 debit, 2 credit),
-- numbered in date order, each account numbered from 1001 (MoeenCode): the subsidiary ledger (DaftarMoeenReportForm)
-- reads them with Detail and its accounts (Moein), ReportForm.Entries (the other ledgers and reports) reads them too,
-- the cash list (FullEXReportForm) those of the bank accounts and cash boxes. DocPrintForm's voucher (AccountingDoc) is
-- a document's two entries, found by its kind (DocTypeId), key and, for a party's document, the company type.
CREATE VIEW DFCOMAINDETAIL AS SELECT *, CODETAILID AS HESABID, CODETAILID AS DETAILNO, MOIN AS SANADLabel, '' AS CHECKLabel,
  'بدهکار: ' || DrA || '، بستانکار: ' || CrA AS MASHKEKHARID, BEDEHKAR AS BSTANKAR, 0 AS OPT, 3 AS ACTIVE,
  'Ssp.MstGcrd7r7f' AS USR, TRUE AS bscheck, '' AS ACCKIND, 101 AS TAFSILITYPE FROM (
  SELECT 3 AS CODETAILID, SellID AS ID, SellDate AS DOCDATE, SellNumber AS MOIN, SellDesc AS descr, 'فاکتور فروش' AS K, 'P' AS DrG, PersonName AS DrA, 'S' AS CrG, 'فروش' AS CrA, SellTotal AS BEDEHKAR FROM [Sell] WHERE SellPre = FALSE
  UNION ALL SELECT 2, BuyID, BuyDate, BuyNumber, BuyDesc, 'فاکتور خرید', 'S', 'خرید', 'P', PersonName, BuyTotal FROM [Buy] WHERE BuyPre = FALSE
  UNION ALL SELECT 5, ReturnID, ReturnDate, ReturnNumber, ReturnDesc, 'برگشت از فروش', 'S', 'برگشت از فروش', 'P', PersonName, ReturnTotal FROM [Return] WHERE ReturnPre = FALSE
  UNION ALL SELECT 6, BackID, BackDate, BackNumber, BackDesc, 'برگشت از خرید', 'P', PersonName, 'S', 'برگشت از خرید', BackTotal FROM [Back] WHERE BackPre = FALSE
  UNION ALL SELECT 31, OrderFinanceID, OrderFinanceDate, FactorID, OrderFinanceDesc, 'دریافت وجه فاکتور فروش', 'B', iif(OrderFinanceType = 'BuyFin3', 'چک ها', iif(BankName IS NULL OR BankName = '', 'نقد', BankName)), 'P', PersonName, OrderFinancePrice FROM [OrderFinance] WHERE FactorType = 1
  UNION ALL SELECT 32, OrderFinanceID, OrderFinanceDate, FactorID, OrderFinanceDesc, 'پرداخت وجه برگشت از فروش', 'P', PersonName, 'B', iif(OrderFinanceType = 'BuyFin3', 'چک ها', iif(BankName IS NULL OR BankName = '', 'نقد', BankName)), OrderFinancePrice FROM [OrderFinance] WHERE FactorType = 3
  UNION ALL SELECT 33, BuyFinanceID, BuyFinanceDate, FactorID, BuyFinanceDesc, 'پرداخت وجه فاکتور خرید', 'P', PersonName, 'B', iif(BuyFinanceType = 'BuyFin3', 'چک ها', iif(BankName IS NULL OR BankName = '', 'نقد', BankName)), BuyFinancePrice FROM [BuyFinance] WHERE FactorType = 2
  UNION ALL SELECT 34, BuyFinanceID, BuyFinanceDate, FactorID, BuyFinanceDesc, 'دریافت وجه برگشت از خرید', 'B', iif(BuyFinanceType = 'BuyFin3', 'چک ها', iif(BankName IS NULL OR BankName = '', 'نقد', BankName)), 'P', PersonName, BuyFinancePrice FROM [BuyFinance] WHERE FactorType = 4
  UNION ALL SELECT 11, ReceiveID, ReceiveDate, ReceiveID, ReceiveDesc, 'دریافت', 'B', iif(AccTitle IS NULL OR AccTitle = '', 'نقد', AccTitle), 'P', iif(PersonName IS NULL OR PersonName = '', CounterTitle, PersonName), ReceiveTotal FROM [Receive]
  UNION ALL SELECT 12, PayID, PayDate, PayID, PayDesc, 'پرداخت', 'P', iif(PersonName IS NULL OR PersonName = '', CounterTitle, PersonName), 'B', iif(AccTitle IS NULL OR AccTitle = '', 'نقد', AccTitle), PayTotal FROM [Pay]
  UNION ALL SELECT 15, IncomeID, IncomeDate, IncomeID, IncomeDesc, 'درآمد', 'B', iif(AccTitle IS NULL OR AccTitle = '', 'نقد', AccTitle), 'S', 'درآمد', IncomeTotal FROM [Income]
  UNION ALL SELECT 16, CostID, CostDate, CostID, CostDesc, 'هزینه', 'S', 'هزینه', 'B', iif(AccTitle IS NULL OR AccTitle = '', 'نقد', AccTitle), CostTotal FROM [Cost]
  UNION ALL SELECT 17, WageID, WageDate, WageID, WageDesc, 'دستمزد', 'S', 'دستمزد', 'B', iif(AccTitle IS NULL OR AccTitle = '', 'نقد', AccTitle), WageTotal FROM [Wage]
  UNION ALL SELECT 13, FundID, FundDate, FundID, FundDesc, 'سرمایه', 'B', iif(AccTitle IS NULL OR AccTitle = '', 'نقد', AccTitle), 'S', 'سرمایه', FundTotal FROM [Fund]
  UNION ALL SELECT 14, HarvestID, HarvestDate, HarvestID, HarvestDesc, 'برداشت', 'S', 'برداشت', 'B', iif(AccTitle IS NULL OR AccTitle = '', 'نقد', AccTitle), HarvestTotal FROM [Harvest]
  UNION ALL SELECT 18, CreditorID, CreditorDate, CreditorID, CreditorDesc, 'سند بستانکاری', 'S', 'اسناد بستانکاری', 'P', iif(PersonName IS NULL OR PersonName = '', CounterTitle, PersonName), CreditorTotal FROM [Creditor]
  UNION ALL SELECT 19, DebtorID, DebtorDate, DebtorID, DebtorDesc, 'سند بدهکاری', 'P', iif(PersonName IS NULL OR PersonName = '', CounterTitle, PersonName), 'S', 'اسناد بدهکاری', DebtorTotal FROM [Debtor]
  UNION ALL SELECT 20, BltID, AccDate, BltID, BlnDetails, 'چک پرداختی', 'P', Name, 'B', 'چک ها', Amount FROM [BuyCheck] WHERE AccRefNo = 0
  UNION ALL SELECT 21, SellCheckID, CheckDate2, SellCheckID, CheckDesc, 'چک دریافتی', 'B', 'چک ها', 'P', PersonName, CheckPrice FROM [SellCheck] WHERE AccRefNo = 0
  UNION ALL SELECT 22, TransferID, TransferDate, TransferID, TransferDesc, 'انتقال وجه', 'B', (SELECT Name FROM Banks WHERE Banks.ID = ToBankID), 'B', (SELECT Name FROM Banks WHERE Banks.ID = FromBankID), TransferTotal FROM [Transfer]);
CREATE VIEW DFCODETAIL AS SELECT DISTINCT CODETAILID AS ID, K AS TITLE, '' AS DETAILTITLE, '' AS MOINTITLE, 0 AS [TYPE] FROM DFCOMAINDETAIL;
CREATE VIEW Haml AS SELECT row_number() OVER (ORDER BY DOCDATE, CODETAILID, ID, VoucherType) AS VoucherID, MOIN AS VoucherNo,
  VoucherType, DOCDATE AS VDate, K AS Sharh, 1000 + dense_rank() OVER (ORDER BY A) AS MoeenCode, NULL AS PersonID,
  descr AS Remark, Mablagh, 0 AS Kind, G, A FROM (SELECT *, 1 AS VoucherType, DrG AS G, DrA AS A, BEDEHKAR AS Mablagh FROM DFCOMAINDETAIL
  UNION ALL SELECT *, 2, CrG, CrA, BSTANKAR FROM DFCOMAINDETAIL);
CREATE VIEW Detail AS SELECT VoucherID, MoeenCode, PersonID, Remark, Mablagh, Kind FROM Haml;
CREATE VIEW Moein AS SELECT DISTINCT MoeenCode AS MoeenID, A AS MoeenName, 0 AS OtherPrice, '' AS Tel FROM Haml;
CREATE VIEW Cash_View AS SELECT VoucherID AS id, A AS empName, VDate AS Date_, '' AS Time_, Sharh AS TypeTxt, Remark AS discription,
  VoucherNo AS refCode, '' AS attach, '' AS attachTxt, VDate AS E_efficiencyDateTime, VDate AS E_exchangeDateTime, 0 AS avgCash,
  0 AS fitType, '' AS fitTypeTxt, '' AS branchTxt, '' AS branchName, '' AS AmountLetter, '' AS [date], '' AS PcName, '' AS Server,
  '' AS endExpertName, '' AS estFValueTxt, iif(VoucherType = 2, Mablagh, 0) AS MinusCharge, iif(VoucherType = 1, Mablagh, 0) AS PluseCharge,
  VDate AS [dateTime], Mablagh AS Amount FROM Haml WHERE G = 'B';
CREATE VIEW AccountingDoc AS SELECT DrA AS CounterTitle, '' AS CounterAddress, DOCDATE AS DocDate, BEDEHKAR AS Amount, '' AS FactorNumber,
  CODETAILID AS CodeKind, MOIN AS CodeNumber, CrA AS Title, '' AS Address, descr AS Regarding, BSTANKAR AS Total, ID AS PreFactorId,
  ID AS DocId, USR AS SubjectTypeId, ID AS SubjectId, CODETAILID AS DocTypeId, ID AS CheckId, ID AS FundId, ID AS BargahId,
  ID AS ReturnFactorId FROM DFCOMAINDETAIL;
