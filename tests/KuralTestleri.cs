/*
 * Checks the rules under the jobs: the line cap and format checks of file selection, the order of
 * the checks made before a query, and how an amount splits into a whole part and a two-digit kuruş
 * part. It uses the same Ortam helpers and shared collection as the job tests.
 */
using System.Linq;
using System.Windows.Forms;
using SGKMustahsil.SGKWS;
using Xunit;
using static SGKMustahsil.Tests.Ortam;

namespace SGKMustahsil.Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    [Collection("Program")]
    public class KuralTestleri
    {
        [Fact]
        public void Dosya_secimi_kesintiyi_400_satirla_sinirlar_ve_bicimi_denetler()
        {
            frmAna ana = AnaFormAc();
            WebService.KontorYukle("1001", 1000);
            Al<RadioButton>(ana, "radioKesinti").Checked = true;
            // 1000 credits but 401 lines: the count that can be queried is capped at 400, and a
            // second message explains the limit.
            DosyaAdi = Dosya("kesinti401.txt", Enumerable.Repeat("12345678901;100", 401).ToArray());
            Tikla(ana, "btnDosyaSec");
            Assert.Equal(new[]
            {
                "Kalan Kontor :1000\nDosyanızdaki Satır Sayısı :401\nSorgulayabileceğiniz Kişi Sayısı:400\n",
                "Yüklemiş olduğunuz dosyadaki satır sayısı:401\nSGK daki kısıtlamalardan dolayı sadece ilk 400 satır sorgulanacaktır.\nDolayısıyla bir hataya sebep olmamak için dosyalarınızı Maximum 400 Satır olacak şekilde yüklemelisiniz."
            }, Mesajlar);

            Mesajlar.Clear();
            // Debt mode with the two-column file still in DosyaAdi, then deduction mode with a
            // one-column file: each is refused with the format message.
            Al<RadioButton>(ana, "radioBorc").Checked = true;
            Tikla(ana, "btnDosyaSec");
            Al<RadioButton>(ana, "radioKesinti").Checked = true;
            DosyaAdi = Dosya("borc.txt", "12345678901");
            Tikla(ana, "btnDosyaSec");
            Assert.Equal(Enumerable.Repeat("Dosya Formatınız Yanlış. Kontrol edip tekrar Yukleyiniz", 2), Mesajlar);
        }

        [Fact]
        public void Sorgulama_ERP_baglantisini_portal_oturumunu_ve_kontoru_denetler()
        {
            frmAna ana = AnaFormAc();
            WebService.KontorYukle("1001", 1);
            DosyadanYukle(ana, Dosya("borc.txt", "12345678901"));
            string erp = frmGiris.connString;
            // Port 1 with a two-second timeout leaves the ERP unreachable; the string is restored
            // before the next click.
            frmGiris.connString = "Data Source=127.0.0.1,1;User ID=sa;Password=erp;Connect Timeout=2";
            Tikla(ana, "btnSorgulamayaBasla");
            frmGiris.connString = erp;
            Tikla(ana, "btnSorgulamayaBasla");
            KontorlariSil();
            PortalaGiris(ana);
            Tikla(ana, "btnSorgulamayaBasla");
            // The checks come in this order: ERP connection, portal session, then credit balance.
            Assert.Equal(new[]
            {
                "Veritabanı Bağlantısı Kurulamadı\nKOntrol ediniz.",
                "SGK Portalına Oturum Açmamış görünüyorsunuz.\nLütfen Otorum açınız.",
                "Sorgulama yapmak için yeterli bakiyeniz bulunmamaktadır."
            }, Mesajlar);
            // No query ran, so the debt column stays 0.
            Assert.Equal("0", Al<ListView>(ana, "lvListeBorcSorgu").Items[0].SubItems[2].Text);
        }

        [Fact]
        public void Tutar_virgul_ya_da_noktadan_tam_ve_iki_haneli_kurus_kismina_ayrilir()
        {
            // These helpers work on a window built without signing in.
            frmAna ana = new frmAna();
            // Worked: 1234,5 gives 1234 and 50, padded to two digits; 1234.567 gives 56, cut
            // rather than rounded; no decimal part gives 00.
            Assert.Equal(new[] { "1234", "50" }, new[] { ana.SayininTamKismi("1234,5"), ana.SayininKurusKismi("1234,5") });
            Assert.Equal(new[] { "1234", "56" }, new[] { ana.SayininTamKismi("1234.567"), ana.SayininKurusKismi("1234.567") });
            Assert.Equal(new[] { "1234", "00" }, new[] { ana.SayininTamKismi("1234"), ana.SayininKurusKismi("1234") });
        }
    }
}
