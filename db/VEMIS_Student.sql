-- VEMIS_Student: the student database. The catalogue program only runs Delete_DataBase here
-- (frmThamSoHeThong, when the unit using the program changes), which clears the unit's
-- student data.
CREATE TABLE HocSinh (
    HocSinhID varchar(20) NOT NULL PRIMARY KEY,
    HoTen nvarchar(255) NULL
)
GO

CREATE PROCEDURE Delete_DataBase AS
DELETE FROM HocSinh
GO
