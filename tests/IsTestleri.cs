using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SGKMustahsil.SGKWS;
using Xunit;
using static SGKMustahsil.Tests.Ortam;

namespace SGKMustahsil.Tests
{
    /// <summary>One test a job of shared/JOBS.md, through frmGiris and frmAna as the program joins them.</summary>
    [Collection("Program")]
    public class IsTestleri
    {
        [Fact]
        public void Giris_bos_ve_yanlis_sifreyi_reddeder_dogrusu_ana_pencereyi_acar()
        {
            Assert.Null(AnaFormAc("demo", ""));
            Assert.Null(GirisYap("demo", "yanlis"));
            Assert.Contains("Kullanıcı adı veya şifre hatalı.", Mesajlar);

            frmAna ana = GirisYap("demo", "123456");
            Assert.NotNull(ana);
            WebBrowser tarayici = Al<WebBrowser>(ana, "webBrowser1");
            Assert.Equal("https://uyg.sgk.gov.tr/TAKEP/Welcome.do", tarayici.Url.ToString());
            Assert.Equal("11111111110", tarayici.Document.GetElementById("mernisNo").InnerText);
            Assert.Equal("takep123", tarayici.Document.GetElementById("password").InnerText);
            Assert.Equal("Kalan : 0", Al<Button>(ana, "btnKalanKontor").Text);
            Assert.Equal("Yüklenen Kontor: 0", Al<Button>(ana, "btnRaporYuklenenKontorSayisi").Text);
            Assert.False(Al<Panel>(ana, "panelAdmin").Visible);
        }
    }
}
