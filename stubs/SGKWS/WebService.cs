// Stand-in for SGKWS, the vendor's web service (records, reports, passwords, credits): keeps its tables
// in SGKWS.xml beside the program, seeded by the build from stubs/SGKWS/SGKWS.xml. Credits loaded are
// billing: only a test's own call to KontorYukle loads some, in memory; the program itself sees none.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace SGKMustahsil.SGKWS
{
    public class WebService
    {
        private static readonly DataTable yuklenenKontorler = Tablo("YUKLENEN", "MUSTERIID", "ADET:Int64", "TARIH:DateTime");
        private readonly string dosya = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SGKWS.xml");
        private readonly DataSet veri = new DataSet("SGKWS");
        private readonly DataTable musteriler = Tablo("MUSTERI", "MUSTERIID", "UNVAN", "SIFRE");
        private readonly DataTable kayitlar = Tablo("KAYIT", "ID:Int32", "MUSTERIID", "TAKIPGUID", "TCKNO", "BORC:Double", "TARIH:DateTime", "ADSOYAD", "DOSYANO", "EVRAKTIPI", "ALIMBEDELI:Double", "KESINTIBEDELI:Double", "SORGULANDI:Boolean");
        private readonly DataTable kontorler = Tablo("KONTOR", "MUSTERIID", "ADET:Int64", "TARIH:DateTime", "EVRAKTIPI", "TAKIPGUID");

        public WebService()
        {
            veri.Tables.AddRange(new[] { musteriler, kayitlar, kontorler });
            if (File.Exists(dosya))
                veri.ReadXml(dosya, XmlReadMode.IgnoreSchema);
        }

        /// <summary>Loads credits, as the vendor's billing does: called by tests only.</summary>
        public static void KontorYukle(string MUSTERIID, long adet)
        {
            yuklenenKontorler.Rows.Add(MUSTERIID, adet, DateTime.Today);
        }

        private static DataTable Tablo(string ad, params string[] kolonlar)
        {
            DataTable tablo = new DataTable(ad);
            foreach (string kolon in kolonlar)
            {
                string[] parca = kolon.Split(':');
                tablo.Columns.Add(parca[0], Type.GetType("System." + (parca.Length > 1 ? parca[1] : "String")));
            }
            return tablo;
        }

        private void Kaydet()
        {
            veri.WriteXml(dosya);
        }

        private static DataSet Liste(DataTable tablo, Func<DataRow, bool> kosul)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(tablo.Clone());
            foreach (DataRow row in tablo.Rows.Cast<DataRow>().Where(kosul))
                ds.Tables[0].ImportRow(row);
            return ds;
        }

        private DataSet Takipler(Func<DataRow, bool> kosul)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(Tablo("TAKIP", "EVRAKTIPI", "DOSYANO", "TARIH:DateTime", "TAKIPGUID"));
            HashSet<string> takipler = new HashSet<string>();
            foreach (DataRow row in kayitlar.Rows.Cast<DataRow>().Where(kosul))
                if (takipler.Add(row["TAKIPGUID"].ToString()))
                    ds.Tables[0].Rows.Add(row["EVRAKTIPI"], row["DOSYANO"], row["TARIH"], row["TAKIPGUID"]);
            return ds;
        }

        private static long Say(DataTable tablo, string MUSTERIID, Func<DateTime, bool> tarihKosulu, string EVRAKTIPI = null)
        {
            return tablo.Rows.Cast<DataRow>()
                .Where(r => (string)r["MUSTERIID"] == MUSTERIID && tarihKosulu((DateTime)r["TARIH"]) && (EVRAKTIPI == null || (string)r["EVRAKTIPI"] == EVRAKTIPI))
                .Sum(r => (long)r["ADET"]);
        }

        #region Kontor
        public long YuklenenKonturSayisi(string appSifre, string MUSTERIID)
        {
            return Say(yuklenenKontorler, MUSTERIID, t => true);
        }

        public long YuklenenKonturSayisiAylik(string appSifre, string MUSTERIID, int ay, int yil)
        {
            return Say(yuklenenKontorler, MUSTERIID, t => t.Month == ay && t.Year == yil);
        }

        public long YuklenenKonturSayisiYillik(string appSifre, string MUSTERIID, int yil)
        {
            return Say(yuklenenKontorler, MUSTERIID, t => t.Year == yil);
        }

        public long HarcananKonturSayisi(string appSifre, string MUSTERIID)
        {
            return Say(kontorler, MUSTERIID, t => true);
        }

        public long HarcananKonturSayisiAylik(string appSifre, string MUSTERIID, int ay, int yil)
        {
            return Say(kontorler, MUSTERIID, t => t.Month == ay && t.Year == yil);
        }

        public long HarcananKonturSayisiYillik(string appSifre, string MUSTERIID, int yil)
        {
            return Say(kontorler, MUSTERIID, t => t.Year == yil);
        }

        public long HarcananKonturSayisiEvrakTipineGore(string appSifre, string MUSTERIID, string EVRAKTIPI)
        {
            return Say(kontorler, MUSTERIID, t => t.Month == DateTime.Today.Month && t.Year == DateTime.Today.Year, EVRAKTIPI);
        }

        public long HarcananKonturSayisiEvrakTipineGoreYillik(string appSifre, string MUSTERIID, string EVRAKTIPI, int yil)
        {
            return Say(kontorler, MUSTERIID, t => t.Year == yil, EVRAKTIPI);
        }

        public long KalanKonturSayisi(string appSifre, string MUSTERIID)
        {
            return YuklenenKonturSayisi(appSifre, MUSTERIID) - HarcananKonturSayisi(appSifre, MUSTERIID);
        }

        public bool CariHareketKaydetKontor(string appSifre, string MUSTERIID, int hareketTipi, int adet, DateTime tarih, string EVRAKTIPI, string aciklama, double tutar, string TAKIPGUID)
        {
            kontorler.Rows.Add(MUSTERIID, (long)adet, tarih, EVRAKTIPI, TAKIPGUID);
            Kaydet();
            return true;
        }
        #endregion

        #region Kayitlar
        public bool MusteriDataKaydetDosyaYukleme(string appSifre, string TCKNO, string MUSTERIID, string TAKIPGUID, double BORC, DateTime TARIH, string ADSOYAD, string EVRAKTIPI, double ALIMBEDELI, double KESINTIBEDELI)
        {
            int ID = kayitlar.Rows.Count == 0 ? 1 : kayitlar.Rows.Cast<DataRow>().Max(r => (int)r["ID"]) + 1;
            kayitlar.Rows.Add(ID, MUSTERIID, TAKIPGUID, TCKNO, BORC, TARIH, ADSOYAD, "", EVRAKTIPI, ALIMBEDELI, KESINTIBEDELI, false);
            Kaydet();
            return true;
        }

        public bool MusteriDataKaydet(string appSifre, string TCKNO, string MUSTERIID, string TAKIPGUID, double BORC, DateTime TARIH, string ADSOYAD, string DOSYANO, string EVRAKTIPI, double ALIMBEDELI, double KESINTIBEDELI)
        {
            DataRow row = kayitlar.Rows.Cast<DataRow>().FirstOrDefault(r => (string)r["TAKIPGUID"] == TAKIPGUID && (string)r["TCKNO"] == TCKNO && (string)r["MUSTERIID"] == MUSTERIID && !(bool)r["SORGULANDI"]);
            if (row == null)
            {
                MusteriDataKaydetDosyaYukleme(appSifre, TCKNO, MUSTERIID, TAKIPGUID, BORC, TARIH, ADSOYAD, EVRAKTIPI, ALIMBEDELI, KESINTIBEDELI);
                row = kayitlar.Rows[kayitlar.Rows.Count - 1];
            }
            row.ItemArray = new object[] { row["ID"], MUSTERIID, TAKIPGUID, TCKNO, BORC, TARIH, ADSOYAD, DOSYANO, EVRAKTIPI, ALIMBEDELI, KESINTIBEDELI, true };
            Kaydet();
            return true;
        }

        public DataSet SorgulanacakTCKNOlar(string appSifre, string MUSTERIID, string TAKIPGUID, DateTime tarih, bool tumu, string EVRAKTIPI)
        {
            return Liste(kayitlar, r => (string)r["MUSTERIID"] == MUSTERIID && (string)r["TAKIPGUID"] == TAKIPGUID && (string)r["EVRAKTIPI"] == EVRAKTIPI
                && (DateTime)r["TARIH"] >= tarih.Date && (tumu || (double)r["BORC"] > 0));
        }

        public DataSet SorgulanmisTCKNOlar(string appSifre, string MUSTERIID, string TAKIPGUID, DateTime tarih)
        {
            return Liste(kayitlar, r => (string)r["MUSTERIID"] == MUSTERIID && (string)r["TAKIPGUID"] == TAKIPGUID && (bool)r["SORGULANDI"]);
        }

        public DataSet YarimKalanSorgulamaListesi(string appSifre, string MUSTERIID, string TAKIPGUID, string EVRAKTIPI)
        {
            return Liste(kayitlar, r => (string)r["MUSTERIID"] == MUSTERIID && (string)r["TAKIPGUID"] == TAKIPGUID && (string)r["EVRAKTIPI"] == EVRAKTIPI && !(bool)r["SORGULANDI"]);
        }

        public DataSet YarimKalanSorgulamalar(string appSifre, string MUSTERIID)
        {
            return Takipler(r => (string)r["MUSTERIID"] == MUSTERIID && !(bool)r["SORGULANDI"]);
        }

        public DataSet RaporDosyaNumaralari(string appSifre, string MUSTERIID, DateTime baslangic, string EVRAKTIPI)
        {
            return Takipler(r => (string)r["MUSTERIID"] == MUSTERIID && (string)r["EVRAKTIPI"] == EVRAKTIPI && (DateTime)r["TARIH"] >= baslangic.Date);
        }

        public double DosyadakiUrunAlimBedeli(string appSifre, string TCKNO, string MUSTERIID, string TAKIPGUID)
        {
            DataRow row = kayitlar.Rows.Cast<DataRow>().FirstOrDefault(r => (string)r["TCKNO"] == TCKNO && (string)r["MUSTERIID"] == MUSTERIID && (string)r["TAKIPGUID"] == TAKIPGUID);
            return row == null ? 0 : (double)row["ALIMBEDELI"];
        }

        public bool MustahsilBorcKaydiVarmiMusteriData(string appSifre, string TCKNO, DateTime tarih)
        {
            return kayitlar.Rows.Cast<DataRow>().Any(r => (string)r["TCKNO"] == TCKNO && ((DateTime)r["TARIH"]).Date == tarih.Date && (bool)r["SORGULANDI"] && (double)r["BORC"] > 0);
        }
        #endregion

        #region Musteri
        public string SifreNe(string appSifre, string MUSTERIID)
        {
            DataRow row = musteriler.Rows.Cast<DataRow>().FirstOrDefault(r => (string)r["MUSTERIID"] == MUSTERIID);
            return row == null ? "" : (string)row["SIFRE"];
        }

        public bool SifreDegistir(string appSifre, string MUSTERIID, string eskiSifre, string yeniSifre, string yeniSifreTekrar)
        {
            bool sonuc = false;
            DataRow row = musteriler.Rows.Cast<DataRow>().FirstOrDefault(r => (string)r["MUSTERIID"] == MUSTERIID);
            if (row != null && (string)row["SIFRE"] == frmAna.Sifrele(eskiSifre) && yeniSifre != "" && yeniSifre == yeniSifreTekrar)
            {
                row["SIFRE"] = frmAna.Sifrele(yeniSifre);
                Kaydet();
                sonuc = true;
            }
            return sonuc;
        }

        public DataSet MusteriListesi(string appSifre, string UNVAN, string siralama)
        {
            DataView liste = Liste(musteriler, r => ((string)r["UNVAN"]).Contains(UNVAN)).Tables[0].DefaultView;
            liste.Sort = siralama;
            DataSet ds = new DataSet();
            ds.Tables.Add(liste.ToTable(false, "MUSTERIID", "UNVAN"));
            return ds;
        }
        #endregion
    }
}
