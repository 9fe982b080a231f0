CREATE TABLE IF NOT EXISTS languages (LangID INT PRIMARY KEY, CultureString TEXT);
INSERT IGNORE languages VALUES (1, 'en-US'), (2, 'th-TH');
CREATE TABLE IF NOT EXISTS staffs (StaffID INT PRIMARY KEY, StaffFirstName TEXT, StaffLastName TEXT);
CREATE TABLE IF NOT EXISTS addreducestock (DocumentID INT PRIMARY KEY, DocumentNumber TEXT, DocumentNote TEXT, DocumentDate DATE,
    InsertStaffID INT DEFAULT 0, ApproveDocStaffID INT DEFAULT 0, CancelStaffID INT DEFAULT 0, UpdateStaffID INT DEFAULT 0);
CREATE TABLE IF NOT EXISTS addreducestockdetail (DocumentID INT, MaterialName TEXT, Amount DECIMAL(10,2));
