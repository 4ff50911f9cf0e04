-- VEMIS_FinanceAsset: the finance and assets database. The catalogue program only checks
-- that it can connect to it; it reads no object here.
SET NOCOUNT ON
GO
