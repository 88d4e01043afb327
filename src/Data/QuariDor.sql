-- QuariDor database (Data\QuariDor.mdf): the 15 tables the program reads and writes.
-- Ids are bigint identities, except Alanlar.Id and OzelAlanlar.Id, which are int identities.

CREATE TABLE dbo.Anketler (
    Id          bigint IDENTITY(1,1) NOT NULL CONSTRAINT PK_Anketler PRIMARY KEY,
    AnketAdi    nvarchar(255) NULL
);

CREATE TABLE dbo.Uygulamalar (
    Id          bigint IDENTITY(1,1) NOT NULL CONSTRAINT PK_Uygulamalar PRIMARY KEY,
    AnketId     bigint NULL,
    UygulamaAdi nvarchar(255) NULL,
    Tarih       datetime NULL
);

CREATE TABLE dbo.Sorular (
    Id            bigint IDENTITY(1,1) NOT NULL CONSTRAINT PK_Sorular PRIMARY KEY,
    AnketId       bigint NULL,
    SoruAdi       nvarchar(255) NULL,
    SoruTuru      int NULL,
    SoruSayisi    int NULL,
    SecenekSayisi int NULL,
    Coklu         nvarchar(255) NULL,
    Bos           nvarchar(255) NULL,
    SiraNo        int NULL,
    SabitListe    nvarchar(50) NULL
);

CREATE TABLE dbo.Secenekler (
    Id          bigint IDENTITY(1,1) NOT NULL CONSTRAINT PK_Secenekler PRIMARY KEY,
    AnketId     bigint NULL,
    SoruId      bigint NULL,
    SecenekNo   int NULL,
    Secenek     nvarchar(255) NULL,
    Puan        decimal(18,2) NULL
);

CREATE TABLE dbo.Formuller (
    Id          bigint IDENTITY(1,1) NOT NULL CONSTRAINT PK_Formuller PRIMARY KEY,
    AnketId     bigint NULL,
    FormulAdi   nvarchar(255) NULL
);

CREATE TABLE dbo.FormulSorular (
    Id          bigint IDENTITY(1,1) NOT NULL CONSTRAINT PK_FormulSorular PRIMARY KEY,
    FormulId    bigint NULL,
    SoruId      bigint NULL,
    SoruNoIlk   int NULL,
    SoruNoSon   int NULL,
    SecenekNo   int NULL,
    Carp        decimal(18,2) NULL,
    Topla       decimal(18,2) NULL
);

CREATE TABLE dbo.Yorumlar (
    Id          bigint IDENTITY(1,1) NOT NULL CONSTRAINT PK_Yorumlar PRIMARY KEY,
    FormulId    bigint NULL,
    Puan1       decimal(18,2) NULL,
    Puan2       decimal(18,2) NULL,
    Yorum       nvarchar(max) NULL
);

CREATE TABLE dbo.Katilimcilar (
    Id          bigint IDENTITY(1,1) NOT NULL CONSTRAINT PK_Katilimcilar PRIMARY KEY,
    AnketId     bigint NULL,
    UygulamaId  bigint NULL,
    KatilimciNo nvarchar(50) NULL
);

CREATE TABLE dbo.KatilimciCevaplar (
    Id          bigint IDENTITY(1,1) NOT NULL CONSTRAINT PK_KatilimciCevaplar PRIMARY KEY,
    AnketId     bigint NULL,
    UygulamaId  bigint NULL,
    KatilimciId bigint NULL,
    SoruId      bigint NULL,
    Cevap       nvarchar(max) NULL
);

CREATE TABLE dbo.Formlar (
    Id                 bigint IDENTITY(1,1) NOT NULL CONSTRAINT PK_Formlar PRIMARY KEY,
    AnketId            bigint NULL,
    FormAdi            nvarchar(255) NULL,
    BarkodYeri         nvarchar(10) NULL,
    BarkodSayisi       int NULL,
    BarkodOrta         int NULL,
    BarkodBaslangic    int NULL,
    BarkodBitis        int NULL,
    SutunSayisi        int NULL,
    BarkodAraligi      decimal(18,10) NULL,
    YatayKaydirma      int NULL,
    GenislemeKatsayisi decimal(18,2) NULL,
    DuseyKaydirma      int NULL,
    Resim              varbinary(max) NULL
);

CREATE TABLE dbo.Barkodlar (
    Id          bigint IDENTITY(1,1) NOT NULL CONSTRAINT PK_Barkodlar PRIMARY KEY,
    FormId      bigint NULL,
    BarkodNo    int NULL,
    BarkodY     int NULL
);

CREATE TABLE dbo.Alanlar (
    Id          int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Alanlar PRIMARY KEY,
    FormId      bigint NULL,
    SoruId      int NULL,
    Satir       int NULL,
    Sutun       int NULL,
    SatirSayisi int NULL,
    SutunSayisi int NULL,
    SatirdanOku nvarchar(10) NULL,
    Degerler    nvarchar(max) NULL,
    OzelAlan    nvarchar(10) NULL,
    TersAlan    nvarchar(10) NULL
);

CREATE TABLE dbo.OzelAlanlar (
    Id          int IDENTITY(1,1) NOT NULL CONSTRAINT PK_OzelAlanlar PRIMARY KEY,
    FormId      bigint NULL,
    AlanId      int NULL,
    SutunNo     int NULL,
    SatirSayisi int NULL,
    Degerler    nvarchar(max) NULL
);

CREATE TABLE dbo.SabitListe (
    Id          int IDENTITY(1,1) NOT NULL CONSTRAINT PK_SabitListe PRIMARY KEY,
    KurumKodu   nvarchar(50) NULL,
    Grup        nvarchar(255) NULL,
    AltGrup     nvarchar(255) NULL,
    KatilimciNo nvarchar(50) NULL,
    AdiSoyadi   nvarchar(50) NULL,
    KimlikNo    nvarchar(255) NULL,
    TelNo       nvarchar(255) NULL,
    Cinsiyet    nvarchar(255) NULL,
    Yas         int NULL,
    Meslek      nvarchar(255) NULL,
    Email       nvarchar(255) NULL
);

CREATE TABLE dbo.Kurumlar (
    KurumKodu   nvarchar(50) NOT NULL CONSTRAINT PK_Kurumlar PRIMARY KEY,
    KurumAdi    nvarchar(255) NULL
);

-- Answers and options are looked up by participant and question.
CREATE INDEX IX_KatilimciCevaplar_KatilimciId_SoruId ON KatilimciCevaplar (KatilimciId, SoruId);
CREATE INDEX IX_Secenekler_SoruId ON Secenekler (SoruId);
