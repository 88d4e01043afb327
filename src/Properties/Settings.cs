using System.Configuration;

namespace QuariDor.Properties
{
    /// <summary>
    /// The program's user settings. Every one is written at run time, so all are user-scoped.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized makes reads and writes on this one shared instance thread-safe. Assigned
        /// values stay in memory until Save is called.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        // Koyuluk eşiği (FrmKalibrasyon'da 100-200 arası)
        [UserScopedSetting, DefaultSettingValue("180")]
        public int RenkHassasiyet
        {
            // The cast unboxes, so the stored value must be exactly an int. The default text "180"
            // is converted to the property's type on first read.
            get { return (int)this["RenkHassasiyet"]; }
            set { this["RenkHassasiyet"] = value; }
        }

        // Bir dairenin dolu sayılması için gereken doluluk yüzdesi (5-80)
        [UserScopedSetting, DefaultSettingValue("40")]
        public int DolulukOrani
        {
            // Nothing here enforces the 5-80 range; any int assigned is stored as given.
            get { return (int)this["DolulukOrani"]; }
            set { this["DolulukOrani"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int DuseyKaydirma
        {
            get { return (int)this["DuseyKaydirma"]; }
            set { this["DuseyKaydirma"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int YatayKaydirma
        {
            get { return (int)this["YatayKaydirma"]; }
            set { this["YatayKaydirma"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool DuseySapmaVar
        {
            get { return (bool)this["DuseySapmaVar"]; }
            set { this["DuseySapmaVar"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool EkSabitListe
        {
            get { return (bool)this["EkSabitListe"]; }
            set { this["EkSabitListe"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool KayitGuncelle
        {
            get { return (bool)this["KayitGuncelle"]; }
            set { this["KayitGuncelle"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool CevapYoksay
        {
            get { return (bool)this["CevapYoksay"]; }
            set { this["CevapYoksay"] = value; }
        }

        // Doluluk oranı farkı (0-100)
        [UserScopedSetting, DefaultSettingValue("10")]
        public long CevapYoksayDeger
        {
            // Stored and read as long. Casting the indexer value straight to int would throw, so
            // the cast and the property type must change together.
            get { return (long)this["CevapYoksayDeger"]; }
            set { this["CevapYoksayDeger"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool DosyaAdiKatilimciNo
        {
            get { return (bool)this["DosyaAdiKatilimciNo"]; }
            set { this["DosyaAdiKatilimciNo"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool HatadaDurdur
        {
            get { return (bool)this["HatadaDurdur"]; }
            set { this["HatadaDurdur"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool FormKaydet
        {
            get { return (bool)this["FormKaydet"]; }
            set { this["FormKaydet"] = value; }
        }

        /// <summary>
        /// Default 0 is what is read until a value has been assigned and saved.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public long SonAnket
        {
            get { return (long)this["SonAnket"]; }
            set { this["SonAnket"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public long SonUygulama
        {
            get { return (long)this["SonUygulama"]; }
            set { this["SonUygulama"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string SonKurumKodu
        {
            get { return (string)this["SonKurumKodu"]; }
            set { this["SonKurumKodu"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ExcelSonDosya
        {
            get { return (string)this["ExcelSonDosya"]; }
            set { this["ExcelSonDosya"] = value; }
        }
    }
}
