-- VEMIS_Launcher: the launcher database. The catalogue program only needs its connection to
-- be configured; it reads no object here.
SET NOCOUNT ON
GO
