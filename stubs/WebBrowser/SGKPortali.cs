// Stand-in for the SGK TAKEP portal (a government server): serves, with no network, the pages and
// scripts that frmAna drives. The debts per TC come from SGKBorclar.txt (TC;amount lines) beside the program;
// the period files and their deductions live as long as the program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace SGKMustahsil
{
    internal class SGKPortali
    {
        private class Dosya
        {
            public string No, Donem, Durum, Tarih;
            public List<string> Kesintiler = new List<string>();
        }

        private static readonly List<Dosya> dosyalar = new List<Dosya>();
        private static int sonDosyaNo = 10000;
        private readonly WebBrowser tarayici;
        private string gorunum = "";
        private string sonuc = "";
        private string kesinti = "";
        private Dosya secili, acik;

        public SGKPortali(WebBrowser tarayici)
        {
            this.tarayici = tarayici;
        }

        public string Sayfa(string yol)
        {
            sonuc = "";
            if (yol == "/TAKEP/Welcome.do")
                return "<body><h3>SGK TAKEP</h3><div>T.C. Kimlik No <input id=\"mernisNo\" name=\"mernisNo\"></div>"
                    + "<div>Şifre <input type=\"password\" id=\"password\" name=\"password\"></div>"
                    + "<button id=\"girisYap\" onclick=\"girisYap()\">Giriş</button></body>";
            if (yol == "/TAKEP/LoginAction.do")
                return "<body><h3>SGK TAKEP</h3><div>Oturum açıldı.</div></body>";
            if (yol == "/TAKEP/GooKesintiIcinUreticiSorgulaAction.do")
                return Ciz();
            return "<body>HTTP 404</body>";
        }

        public object Calistir(string ad, object[] p)
        {
            switch (ad)
            {
                case "girisYap":
                    if (Deger("mernisNo") != "" && Deger("password") != "")
                        tarayici.Navigate("https://uyg.sgk.gov.tr/TAKEP/LoginAction.do");
                    return null;
                case "acikDosyaSayisiniKontrolEt":
                    gorunum = "dosyalar";
                    break;
                case "yeniDosyaOlustur":
                    int ay, yil;
                    if (!int.TryParse(Deger("ay"), out ay) || !int.TryParse(Deger("yil"), out yil))
                    {
                        ay = DateTime.Today.Month;
                        yil = DateTime.Today.Year;
                    }
                    dosyalar.Insert(0, new Dosya { No = (++sonDosyaNo).ToString(), Donem = yil + "/" + ay.ToString("00"), Durum = "Açık", Tarih = DateTime.Today.ToString("dd.MM.yyyy") });
                    break;
                case "dosyaSec":
                    secili = dosyalar.FirstOrDefault(d => d.No == (string)p[0]);
                    break;
                case "secilenDosyayiAc":
                    if (secili != null)
                    {
                        acik = secili;
                        gorunum = "dosya";
                    }
                    break;
                case "tcAraButtonPressed":
                    decimal borc = Borc(Deger("mernisno"));
                    sonuc = borc > 0
                        ? "<div><font color=\"red\">" + Environment.NewLine + borc.ToString("N2", new CultureInfo("tr-TR")) + "&nbsp;TL</font></div>"
                        : Mesaj(Deger("mernisno") + " için borç kaydı bulunamadı.");
                    break;
                case "hesaplaYaz":
                    kesinti = Kesinti(Tutar()).ToString("N2", new CultureInfo("tr-TR"));
                    break;
                case "kesintiKaydet":
                    decimal tutar = p.Length > 0 ? decimal.Parse((string)p[0], CultureInfo.InvariantCulture) : Tutar();
                    decimal kesintiTutari = Math.Min(Kesinti(tutar), Borc(Deger("mernisno")));
                    acik?.Kesintiler.Add(Deger("mernisno") + "</td><td>" + tutar.ToString(CultureInfo.InvariantCulture) + "</td><td>" + kesintiTutari.ToString(CultureInfo.InvariantCulture));
                    sonuc = Mesaj("Kesinti kaydedildi.");
                    break;
                case "mesajKapat":
                    sonuc = "";
                    break;
            }
            tarayici.Goster(Ciz(), true);
            return null;
        }

        private string Ciz()
        {
            StringBuilder html = new StringBuilder("<body><h3>Kesinti İçin Üretici Sorgula</h3>");
            if (gorunum == "dosyalar")
            {
                html.Append("<div>Ay <input id=\"ay\" name=\"ay\"> Yıl <input id=\"yil\" name=\"yil\"> <button id=\"yeniDosyaOlustur\" onclick=\"yeniDosyaOlustur()\">Yeni Dosya Oluştur</button>"
                    + " <button id=\"secilenDosyayiAc\" onclick=\"secilenDosyayiAc()\">Seçilen Dosyayı Aç</button></div>");
                if (dosyalar.Count > 0)
                {
                    html.Append("<table id=\"users2\"><tr><th>Seç</th><th>Dosya No</th><th>Dönem</th><th>Durum</th><th>Tarih</th></tr>");
                    foreach (Dosya d in dosyalar)
                        html.Append("<tr><td onclick=\"dosyaSec('" + d.No + "')\">" + (d == secili ? "[X]" : "[ ]") + "</td><td>" + d.No + "</td><td>" + d.Donem + "</td><td>" + d.Durum + "</td><td>" + d.Tarih + "</td></tr>");
                    html.Append("</table>");
                }
            }
            else if (gorunum == "dosya")
            {
                html.Append("<div>Dosya No: " + acik.No + "</div><div><input type=\"radio\" name=\"answer\" value=\"Alim Gerceklesecek\">Alım Gerçekleşecek"
                    + " <input type=\"radio\" name=\"answer\" value=\"Alim Gerceklesti\">Alım Gerçekleşti<input type=\"hidden\" id=\"alimZamani\" name=\"alimZamani\"></div>"
                    + "<div>T.C. Kimlik No <input id=\"mernisno\" name=\"mernisno\"> <button id=\"tcAra\" onclick=\"tcAraButtonPressed()\">Ara</button>"
                    + " Ödeme Tarihi <input id=\"odemeTarihi\" name=\"odemeTarihi\"></div>"
                    + "<div>Ürün Alım Bedeli <input id=\"urunAlimBedeliTam\" name=\"urunAlimBedeliTam\">,<input id=\"urunAlimBedeliKrs\" name=\"urunAlimBedeliKrs\">"
                    + " <button id=\"hesapla\" onclick=\"hesaplaYaz()\">Hesapla</button> Kesinti: " + kesinti
                    + " <button id=\"kaydet\" onclick=\"kesintiKaydet()\">Kaydet</button></div>"
                    + "<table id=\"kesintiListesi\"><tr><th>T.C. Kimlik No</th><th>Alım Bedeli</th><th>Kesinti</th></tr>");
                foreach (string k in acik.Kesintiler)
                    html.Append("<tr><td>" + k + "</td></tr>");
                html.Append("</table>");
            }
            return html.Append(sonuc + "</body>").ToString();
        }

        private string Mesaj(string metin)
        {
            return "<div id=\"mesaj\">" + WebUtility.HtmlEncode(metin) + " <button name=\"jqi_state0_buttonTAMAM\" onclick=\"mesajKapat()\">Tamam</button></div>";
        }

        private string Deger(string id)
        {
            HtmlElement e = tarayici.Document.GetElementById(id);
            return e == null ? "" : e.GetAttribute("value").Trim();
        }

        private decimal Tutar()
        {
            decimal tutar;
            decimal.TryParse((Deger("urunAlimBedeliTam") == "" ? "0" : Deger("urunAlimBedeliTam")) + "." + (Deger("urunAlimBedeliKrs") == "" ? "0" : Deger("urunAlimBedeliKrs")), NumberStyles.Number, CultureInfo.InvariantCulture, out tutar);
            return tutar;
        }

        private static decimal Kesinti(decimal tutar)
        {
            return Math.Round(tutar * 2 / 100, 2);
        }

        private static decimal Borc(string tc)
        {
            string dosya = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SGKBorclar.txt");
            foreach (string satir in File.Exists(dosya) ? File.ReadAllLines(dosya) : new string[0])
            {
                string[] alan = satir.Split(';');
                if (alan.Length == 2 && alan[0].Trim() == tc)
                    return decimal.Parse(alan[1].Trim(), CultureInfo.InvariantCulture);
            }
            return 0;
        }
    }
}
