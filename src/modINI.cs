using System.Collections.Generic;
using System.IO;

namespace QuariDor
{
    /// <summary>
    /// Reads and writes values of an INI file ([Bolum] headers and Anahtar=Deger lines).
    /// </summary>
    public static class modINI
    {
        /// <summary>
        /// The value of Anahtar in section Bolum, or "" when the file, section or key is missing.
        /// </summary>
        public static string IniReadValue(string Bolum, string Anahtar, string Dosya)
        {
            if (!File.Exists(Dosya))
                return "";
            string bolum = "";
            foreach (string satir in File.ReadAllLines(Dosya))
            {
                string s = satir.Trim();
                int esit = s.IndexOf('=');
                if (s.StartsWith("[") && s.EndsWith("]"))
                    bolum = s.Substring(1, s.Length - 2).Trim();
                else if (esit > 0 && string.Equals(bolum, Bolum, System.StringComparison.OrdinalIgnoreCase) && string.Equals(s.Substring(0, esit).Trim(), Anahtar, System.StringComparison.OrdinalIgnoreCase))
                    return s.Substring(esit + 1).Trim();
            }
            return "";
        }

        /// <summary>
        /// Sets Anahtar in section Bolum to Deger, adding the section or key when missing.
        /// </summary>
        public static void writeIni(string Dosya, string Bolum, string Anahtar, string Deger)
        {
            var satirlar = new List<string>(File.Exists(Dosya) ? File.ReadAllLines(Dosya) : new string[0]);
            string bolum = "";
            int bolumSonu = -1;
            for (int i = 0; i < satirlar.Count; i++)
            {
                string s = satirlar[i].Trim();
                int esit = s.IndexOf('=');
                if (s.StartsWith("[") && s.EndsWith("]"))
                    bolum = s.Substring(1, s.Length - 2).Trim();
                else if (esit > 0 && string.Equals(bolum, Bolum, System.StringComparison.OrdinalIgnoreCase) && string.Equals(s.Substring(0, esit).Trim(), Anahtar, System.StringComparison.OrdinalIgnoreCase))
                {
                    satirlar[i] = Anahtar + "=" + Deger;
                    File.WriteAllLines(Dosya, satirlar);
                    return;
                }
                if (string.Equals(bolum, Bolum, System.StringComparison.OrdinalIgnoreCase) && s.Length > 0)
                    bolumSonu = i + 1;
            }
            if (bolumSonu < 0)
            {
                satirlar.Add("[" + Bolum + "]");
                bolumSonu = satirlar.Count;
            }
            satirlar.Insert(bolumSonu, Anahtar + "=" + Deger);
            File.WriteAllLines(Dosya, satirlar);
        }
    }
}
