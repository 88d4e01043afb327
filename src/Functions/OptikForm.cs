namespace QuariDor.Functions
{
    /// <summary>
    /// The optical form being read or defined: one row of Formlar. MyFunctions.MyOptikForm holds
    /// the current one.
    /// </summary>
    public class OptikForm
    {
        public long Id;
        public long AnketId;
        public string Adi;
        // Zamanlama çizgileri arası uzaklık (piksel)
        public double BarkodAraligi;
        public long BarkodBaslangic;
        public int BarkodBitis;
        public long BarkodOrta;
        public int BarkodSayisi;
        // "Sol" ya da "Sag"
        public string BarkodYeri;
        public int DuseyKaydirma;
        public int YatayKaydirma;
        public double GenislemeKatsayisi;
        public int SutunSayisi;
    }
}
