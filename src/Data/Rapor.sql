-- Report database (Data\Rapor.mdf): result tables filled by SqlBulkCopy, one row per answer
-- slot, so Id repeats and no column is a key.

CREATE TABLE dbo.TopluSonuc (
    Id          bigint NULL,
    AnketId     bigint NULL,
    AnketAdi    nvarchar(255) NULL,
    KatilimciNo nvarchar(50) NULL,
    SoruNo      int NULL,
    KatilimciId bigint NULL,
    SoruId      bigint NULL,
    Cevap       nvarchar(max) NULL,
    Puan        decimal(18,2) NULL,
    UygulamaId  bigint NULL,
    UygulamaAdi nvarchar(255) NULL,
    Tarih       datetime NULL,
    SoruAdi     nvarchar(255) NULL,
    SoruSayisi  int NULL,
    SiraNo      int NULL,
    Grup1       nvarchar(max) NULL,
    Grup2       nvarchar(max) NULL,
    Grup3       nvarchar(max) NULL,
    Gorunum     int NULL
);

CREATE TABLE dbo.FormulSonuc (
    Id          bigint NULL,
    AnketId     bigint NULL,
    AnketAdi    nvarchar(255) NULL,
    KatilimciNo nvarchar(50) NULL,
    KatilimciId bigint NULL,
    SoruId      bigint NULL,
    Cevap       nvarchar(max) NULL,
    UygulamaId  bigint NULL,
    UygulamaAdi nvarchar(255) NULL,
    Tarih       datetime NULL,
    SoruAdi     nvarchar(255) NULL,
    SiraNo      int NULL,
    Grup1       nvarchar(max) NULL,
    Grup2       nvarchar(max) NULL,
    Grup3       nvarchar(max) NULL,
    Gorunum     int NULL,
    FormulId    bigint NULL,
    FormulAdi   nvarchar(255) NULL,
    Puan        float NULL,
    Yorum       nvarchar(max) NULL
);

CREATE TABLE dbo.SoruIstatistik (
    Sayi        int NULL,
    Grup1       nvarchar(max) NULL,
    Grup2       nvarchar(max) NULL,
    Grup3       nvarchar(max) NULL,
    SoruId      bigint NULL,
    SiraNo      int NULL,
    SoruNo      int NULL,
    Cevap       nvarchar(max) NULL,
    SoruAdi     nvarchar(255) NULL,
    AnketId     bigint NULL,
    AnketAdi    nvarchar(255) NULL,
    UygulamaId  bigint NULL,
    UygulamaAdi nvarchar(255) NULL,
    Tarih       datetime NULL
);

-- The Grup1..Grup3 updates look up each participant's answer to the grouping question.
CREATE INDEX IX_TopluSonuc_KatilimciId_SoruId ON TopluSonuc (KatilimciId, SoruId);
CREATE INDEX IX_FormulSonuc_KatilimciId_SoruId ON FormulSonuc (KatilimciId, SoruId);
