-- Schema and seed data of the site's database, loaded into a fresh database by the SQL Server stand-in
-- (stubs/TdsSqlite), whose engine is SQLite: the Screen rows' SQL is written for it. Dates are kept as
-- dd/MM/yyyy text, the form the pages show and parse. Every value reaches the SQL as a parameter.

CREATE TABLE UserMst (code TEXT PRIMARY KEY, Name TEXT, Password TEXT);
-- Password holds the form that Encrypt compares: the seeded user is admin / admin123.
INSERT INTO UserMst VALUES ('admin', 'Administrator', 'nqzv{>?@');

CREATE TABLE Screen (
    ScreenID INTEGER PRIMARY KEY AUTOINCREMENT, ScreenCode TEXT, Title TEXT, TitleQuery TEXT, DataQuery TEXT,
    Filter TEXT, ItemHeight TEXT, ItemDesign TEXT, Approval TEXT);

CREATE TABLE FinYear (FinFromDt TEXT, FinToDt TEXT);
CREATE TABLE Series (code TEXT PRIMARY KEY, DocType TEXT);
CREATE TABLE SalesExecutive (code TEXT PRIMARY KEY, name TEXT);
CREATE TABLE Customer (Code TEXT PRIMARY KEY, Name TEXT, Currency TEXT, SalExc TEXT, Unit TEXT);
CREATE TABLE SourceOfInquiry (name TEXT);
CREATE TABLE PurposeOfVisit (name TEXT);
CREATE TABLE SalesItem (SalesItemCode TEXT PRIMARY KEY, SalesItemName TEXT, SUoM TEXT);
CREATE TABLE ChangeLog (ID INTEGER PRIMARY KEY AUTOINCREMENT, UserCode TEXT, ChangedAt TEXT);
CREATE TABLE SalesInquiryHeader (
    Series TEXT, DocNo INTEGER, DocDt TEXT, ContactPerson TEXT, SalesExecutive TEXT, Reference TEXT,
    SourceOfInquiry TEXT, Remark TEXT, DocStatus TEXT, Customer TEXT, Currency TEXT, ChangeLog INTEGER,
    PRIMARY KEY (Series, DocNo));
CREATE TABLE SalesInquiryItem (
    Series TEXT, DocNo INTEGER, Line INTEGER, ItemCode TEXT, Qty REAL, UOM TEXT, Action TEXT, Remark TEXT,
    ChangeLog INTEGER, PRIMARY KEY (Series, DocNo, Line));
CREATE TABLE SalesQuotationHeader (
    Series TEXT, DocNo INTEGER, DocDt TEXT, ContactPerson TEXT, SalesExecutive TEXT, InqRef TEXT, Remark TEXT,
    DocStatus TEXT, Customer TEXT, ValidTo TEXT, BasicValue REAL, DiscValue REAL, Sub TEXT, Currency TEXT,
    DeliveryDate TEXT, TnC TEXT, ChangeLog INTEGER, PRIMARY KEY (Series, DocNo));
CREATE TABLE SalesQuotationItem (
    Series TEXT, DocNo INTEGER, Line INTEGER, ItemCode TEXT, Qty REAL, Rate REAL, ItemValue REAL, UOM TEXT,
    Remark TEXT, Currency TEXT, DelDate TEXT, ChangeLog INTEGER, PRIMARY KEY (Series, DocNo, Line));
CREATE TABLE ClientVisit (
    Series TEXT, DocNo INTEGER, DocDt TEXT, DocType TEXT, Customer TEXT, Name TEXT, Currency TEXT,
    ContactPerson TEXT, SalesExecutive TEXT, SalesExecutiveName TEXT, Reference TEXT, MeetPlace TEXT,
    HourSpend REAL, VisitCost REAL, PartOur TEXT, PartCust TEXT, PurpofVisit TEXT, Conclusion TEXT,
    PointDisc TEXT, Remark TEXT, Followup TEXT, FollowupBy TEXT, FollowupNote TEXT, CreatedBy TEXT,
    PRIMARY KEY (Series, DocNo));

INSERT INTO FinYear VALUES ('01/04/2026', '31/03/2027');
INSERT INTO Series VALUES ('SI', 'SalesInquiry'), ('SQ', 'SalesQuotation'), ('CV', 'ClientVisit');
INSERT INTO SalesExecutive VALUES ('E01', 'Ravi Kumar'), ('E02', 'Sara Ali');
INSERT INTO Customer VALUES ('C001', 'Acme Traders', 'INR', 'E01', 'Pune'), ('C002', 'Blue Ocean LLC', 'USD', 'E02', 'Dubai');
INSERT INTO SourceOfInquiry VALUES ('Email'), ('Phone'), ('Visit');
INSERT INTO PurposeOfVisit VALUES ('Demo'), ('Follow up'), ('Payment');
INSERT INTO SalesItem VALUES ('IT001', 'Steel Pipe 2in', 'NOS'), ('IT002', 'Copper Wire 4mm', 'MTR'), ('IT003', 'PVC Valve', 'NOS');
INSERT INTO ChangeLog (UserCode, ChangedAt) VALUES ('admin', '2026-12-01 10:00:00');
INSERT INTO SalesInquiryHeader VALUES ('SI', 1, '01/12/2026', 'Mr. Shah', 'E01', 'Mail 12', 'Email', 'Seeded inquiry', 'Open', 'C001', 'INR', 1);
INSERT INTO SalesInquiryItem VALUES ('SI', 1, 1, 'IT001', 10, 'NOS', 'Under Discussion', 'urgent', 1);
INSERT INTO SalesQuotationHeader VALUES ('SQ', 1, '02/12/2026', 'Mr. Shah', 'E01', 'SI-1', 'Seeded quotation', 'Open', 'C001', '31/12/2026', 500, 10, 'Pipes', 'INR', '15/01/2027', 'Ex works', 1);
INSERT INTO SalesQuotationItem VALUES ('SQ', 1, 1, 'IT001', 10, 50, 500, 'NOS', '', 'INR', '15/01/2027', 1);
INSERT INTO ClientVisit (Series, DocNo, DocDt, DocType, Customer, Name, Currency, ContactPerson, SalesExecutive, PurpofVisit, Remark, CreatedBy)
    VALUES ('CV', 1, '03/12/2026', 'PreSales', 'C001', 'Acme Traders', 'INR', 'Mr. Shah', 'E01', 'Demo', 'Seeded visit', 'admin');

-- Screens. MainList binds d1..d6, icon, key and ref; ItemDesign 1 and 2 are lists, 3 a grid; Filter 2 hides the search box.
INSERT INTO Screen (ScreenCode, Title, TitleQuery, DataQuery, Filter, ItemHeight, ItemDesign, Approval) VALUES
('s1', 'Menu', '', 'SELECT d1, '''' AS d2, '''' AS d3, '''' AS d4, '''' AS d5, '''' AS d6, icon, '''' AS key, ref FROM (
 SELECT 1 AS n, ''Sales Inquiries'' AS d1, ''list'' AS icon, ''s8'' AS ref UNION ALL
 SELECT 2, ''New Sales Inquiry'', ''add'', ''q_sih_e'' UNION ALL
 SELECT 3, ''Sales Quotations'', ''list'', ''s8_q'' UNION ALL
 SELECT 4, ''New Sales Quotation'', ''add'', ''q_sqh_e'' UNION ALL
 SELECT 5, ''Client Visits'', ''list'', ''s9'' UNION ALL
 SELECT 6, ''New Client Visit'', ''add'', ''q_cv_1'' UNION ALL
 SELECT 7, ''Sales Items'', ''list'', ''s10'' UNION ALL
 SELECT 8, ''Inquiry Approval'', ''list'', ''s11'') ORDER BY n', '2', '1', '2', '0'),
('s8', 'Sales Inquiries', '', 'SELECT h.Series || ''-'' || h.DocNo AS d1, c.Name AS d2, h.Remark AS d3, h.DocDt AS d4, h.DocStatus AS d5,
 (SELECT COUNT(*) FROM SalesInquiryItem i WHERE i.Series = h.Series AND i.DocNo = h.DocNo) || '' Items'' AS d6,
 h.Series || ''-'' || h.DocNo AS key, ''q_sih_e'' AS ref
 FROM SalesInquiryHeader h LEFT JOIN Customer c ON c.Code = h.Customer ORDER BY h.Series, h.DocNo DESC', '1', '3', '1', '0'),
('s8_q', 'Sales Quotations', '', 'SELECT h.Series || ''-'' || h.DocNo AS d1, c.Name AS d2, h.Sub AS d3, h.DocDt AS d4, h.DocStatus AS d5,
 (SELECT COUNT(*) FROM SalesQuotationItem i WHERE i.Series = h.Series AND i.DocNo = h.DocNo) || '' Items'' AS d6,
 h.Series || ''-'' || h.DocNo AS key, ''q_sqh_e'' AS ref
 FROM SalesQuotationHeader h LEFT JOIN Customer c ON c.Code = h.Customer ORDER BY h.Series, h.DocNo DESC', '1', '3', '1', '0'),
('s9', 'Client Visits', '', 'SELECT v.Series || ''-'' || v.DocNo || '' '' || v.Name AS d1, v.DocDt || '' '' || v.PurpofVisit AS d2,
 '''' AS d3, '''' AS d4, '''' AS d5, '''' AS d6, v.Series || ''-'' || v.DocNo AS key, ''q_cv_1'' AS ref
 FROM ClientVisit v ORDER BY v.Series, v.DocNo DESC', '1', '2', '2', '0'),
('s10', 'Sales Items', '', 'SELECT SalesItemCode AS Code, SalesItemName AS Name, SUoM AS UOM FROM SalesItem ORDER BY SalesItemCode', '2', '1', '3', '0'),
('s11', 'Inquiry Approval', '', 'SELECT h.Series || ''-'' || h.DocNo AS d1, h.DocDt AS d2, '''' AS d3, '''' AS d4, '''' AS d5, '''' AS d6, '''' AS icon,
 h.Series || ''-'' || h.DocNo AS key, ''a_sih'' AS ref FROM SalesInquiryHeader h WHERE h.DocStatus = ''Open'' ORDER BY h.DocNo', '2', '1', '2', '0'),
('a_sih', 'Approve Inquiry', '', 'UPDATE SalesInquiryHeader SET DocStatus = ''Approved'' WHERE Series || ''-'' || DocNo = @key;
 SELECT DocStatus AS d1 FROM SalesInquiryHeader WHERE Series || ''-'' || DocNo = @key', '2', '1', '1', '1'),
('q_sih_e', 'Sales Inquiry', 'SELECT ''Sales Inquiry '' || @key WHERE @key <> ''''', 'SELECT c.Name || '' ('' || c.Code || '')'' AS CustomerNameCode, h.Customer, h.Series AS Doc, h.DocNo, h.DocDt, h.Currency,
 h.ContactPerson, h.SalesExecutive, h.Reference, h.SourceOfInquiry, h.Remark, h.DocStatus
 FROM SalesInquiryHeader h LEFT JOIN Customer c ON c.Code = h.Customer WHERE h.Series || ''-'' || h.DocNo = @key;
SELECT Name || '' ('' || Code || '')'' AS CustomerNameCode, Code, Currency, SalExc FROM Customer ORDER BY Name;
SELECT code FROM Series WHERE DocType = ''SalesInquiry'';
SELECT name, code FROM SalesExecutive;
SELECT name FROM SourceOfInquiry;
SELECT s.SalesItemCode || '' - '' || s.SalesItemName AS SalesItemCodeName, i.ItemCode, s.SalesItemName, i.ItemCode AS key, i.ItemCode AS pk,
 '''' AS ref, i.Qty AS Quantity, i.UOM, i.Action, i.Remark
 FROM SalesInquiryItem i LEFT JOIN SalesItem s ON s.SalesItemCode = i.ItemCode WHERE i.Series || ''-'' || i.DocNo = @key ORDER BY i.Line', '2', '1', '1', '0'),
('q_sili_e', 'Sales Inquiry Item', '', 'SELECT SalesItemCode || '' - '' || SalesItemName AS SalesItemCodeName, SalesItemCode, SalesItemName, SUoM FROM SalesItem ORDER BY SalesItemCode', '2', '1', '1', '0'),
('q_sih_insert', 'Sales Inquiry Insert', '', 'INSERT INTO ChangeLog (UserCode, ChangedAt) VALUES (@usercode, datetime(''now''));
DELETE FROM SalesInquiryItem WHERE Series = @Series AND DocNo = @DocNo;
INSERT OR REPLACE INTO SalesInquiryHeader (Series, DocNo, DocDt, ContactPerson, SalesExecutive, Reference, SourceOfInquiry, Remark, DocStatus, Customer, Currency, ChangeLog)
 VALUES (@Series, COALESCE(NULLIF(@DocNo, ''''), (SELECT COALESCE(MAX(DocNo), 0) + 1 FROM SalesInquiryHeader WHERE Series = @Series)), @DocDt, @ContactPerson,
 @SalesExecutiveCode, @Reference, @SourceofInquiry, @Remark, @DocStatus, @CustomerCode, @Currency, (SELECT MAX(ID) FROM ChangeLog));
SELECT ChangeLog AS changelog, DocNo AS docno FROM SalesInquiryHeader WHERE rowid = last_insert_rowid()', '2', '1', '1', '0'),
('q_sili_insert', 'Sales Inquiry Item Insert', '', 'INSERT INTO SalesInquiryItem (Series, DocNo, Line, ItemCode, Qty, UOM, Action, Remark, ChangeLog)
 VALUES (@Series, @DocNo, @Line, @SalesItemCode, @Qty, @UOM, @Action, @Remark, @changelog)', '2', '1', '1', '0'),
('q_sqh_e', 'Sales Quotation', 'SELECT ''Sales Quotation '' || @key WHERE @key <> ''''', 'SELECT c.Name || '' ('' || c.Code || '')'' AS CustomerNameCode, h.Customer, h.Series AS Doc, h.DocNo, h.DocDt, h.Currency,
 h.ContactPerson, h.SalesExecutive, h.InqRef, h.Remark, h.DocStatus, h.ValidTo, h.BasicValue, h.DiscValue, h.Sub, h.DeliveryDate, h.TnC
 FROM SalesQuotationHeader h LEFT JOIN Customer c ON c.Code = h.Customer WHERE h.Series || ''-'' || h.DocNo = @key;
SELECT c.Name || '' ('' || c.Code || '')'' AS CustomerNameCode, f.FinFromDt, f.FinToDt, c.Code, c.Currency, c.SalExc FROM Customer c, FinYear f ORDER BY c.Name;
SELECT code FROM Series WHERE DocType = ''SalesQuotation'';
SELECT name, code FROM SalesExecutive;
SELECT s.SalesItemCode || '' - '' || s.SalesItemName AS SalesItemCodeName, i.ItemCode, s.SalesItemName, i.ItemCode AS key, i.ItemCode AS pk,
 i.Rate, i.Qty AS Quantity, i.UOM, i.ItemValue, i.Remark
 FROM SalesQuotationItem i LEFT JOIN SalesItem s ON s.SalesItemCode = i.ItemCode WHERE i.Series || ''-'' || i.DocNo = @key ORDER BY i.Line', '2', '1', '1', '0'),
('q_sqli_e', 'Sales Quotation Item', '', 'SELECT SalesItemCode || '' - '' || SalesItemName AS SalesItemCodeName, SalesItemCode, SalesItemName, SUoM FROM SalesItem ORDER BY SalesItemCode', '2', '1', '1', '0'),
('q_sqh_insert', 'Sales Quotation Insert', '', 'INSERT INTO ChangeLog (UserCode, ChangedAt) VALUES (@usercode, datetime(''now''));
DELETE FROM SalesQuotationItem WHERE Series = @Series AND DocNo = @DocNo;
INSERT OR REPLACE INTO SalesQuotationHeader (Series, DocNo, DocDt, ContactPerson, SalesExecutive, InqRef, Remark, DocStatus, Customer, ValidTo, BasicValue, DiscValue, Sub, Currency, TnC, ChangeLog)
 VALUES (@Series, COALESCE(NULLIF(@DocNo, ''''), (SELECT COALESCE(MAX(DocNo), 0) + 1 FROM SalesQuotationHeader WHERE Series = @Series)), @DocDt, @ContactPerson,
 @SalesExecutiveCode, @Reference, @Remark, @DocStatus, @CustomerCode, @ValidUptoDate, @BasicValue, @DiscountPer, @Subject, @Currency, @TnC, (SELECT MAX(ID) FROM ChangeLog));
SELECT ChangeLog AS changelog, DocNo AS docno FROM SalesQuotationHeader WHERE rowid = last_insert_rowid()', '2', '1', '1', '0'),
('q_sqli_insert', 'Sales Quotation Item Insert', '', 'INSERT INTO SalesQuotationItem (Series, DocNo, Line, ItemCode, Qty, Rate, ItemValue, UOM, Remark, Currency, DelDate, ChangeLog)
 VALUES (@Series, @DocNo, @Line, @SalesItemCode, @Qty, @Rate, @ItemValue, @UOM, @Remark, @Currency, @DelDate, @changelog);
UPDATE SalesQuotationHeader SET DeliveryDate = @DelDate WHERE Series = @Series AND DocNo = @DocNo', '2', '1', '1', '0'),
('q_cv_1', 'Client Visit', '', 'SELECT v.Name || '' ('' || v.Customer || '')'' AS CustomerNameCode, v.Customer, v.Name, v.Currency, v.Series AS Doc, v.DocNo, v.DocDt,
 c.Unit, v.DocType, v.ContactPerson, v.SalesExecutive, v.Reference, v.PurpofVisit, v.PointDisc, v.Remark, v.FollowupNote, v.Conclusion
 FROM ClientVisit v LEFT JOIN Customer c ON c.Code = v.Customer WHERE v.Series || ''-'' || v.DocNo = @key;
SELECT Name || '' ('' || Code || '')'' AS CustomerNameCode, Code, Name, Currency, SalExc FROM Customer ORDER BY Name;
SELECT code FROM Series WHERE DocType = ''ClientVisit'';
SELECT name, code FROM SalesExecutive;
SELECT name FROM PurposeOfVisit', '2', '1', '1', '0'),
('cv_insert', 'Client Visit Insert', '', 'INSERT INTO ChangeLog (UserCode, ChangedAt) VALUES (@usercode, datetime(''now''));
INSERT OR REPLACE INTO ClientVisit (Series, DocNo, DocDt, DocType, Customer, Name, Currency, ContactPerson, SalesExecutive, SalesExecutiveName,
 Reference, MeetPlace, HourSpend, VisitCost, PartOur, PartCust, PurpofVisit, Conclusion, PointDisc, Remark, Followup, FollowupBy, FollowupNote, CreatedBy)
 VALUES (@Series, COALESCE(NULLIF(@DocNo, ''''), (SELECT COALESCE(MAX(DocNo), 0) + 1 FROM ClientVisit WHERE Series = @Series)), @DocDt, @DocType,
 @CustomerCode, @CustomerName, @Currency, @ContactPerson, @SalesExecutiveCode, @SalesExecutiveName, @Reference, @MeetPlace, @HourSpend, @VisitCost,
 @PartOur, @PartCust, @PurpofVisit, @Conclusion, @PointDisc, @Remark, @Followup, @FollowupBy, @FollowupNote, @usercode);
SELECT (SELECT MAX(ID) FROM ChangeLog) AS changelog, DocNo AS docno FROM ClientVisit WHERE rowid = last_insert_rowid()', '2', '1', '1', '0');
