/*
 * Shows a login form that loads settings from the application config into static fields that other
 * forms can read. It checks the typed password against a value fetched from a web service and
 * opens frmAna when they match. Load must run before Click, because the check uses appSifre and
 * MUSTERIID.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace SGKMustahsil
{
    public partial class frmGiris : Form
    {
        /// <summary>
        /// Shared static state for the rest of the program; it is filled when the form loads.
        /// </summary>
        public static string sgkKullaniciAdi = "";
        public static string sgkSifre = "";
        public static string appSifre = "";
        public static string MUSTERIID = "";
        public static string girisYapanKullanici = "";
        public static string connString = "";
        public static string sqlBorc = "";
        public static string sqlKesinti = "";
        public static string sqlCari = "";
        public static string sqlCariUpdate = "";
        public static string sqlKesintiExec = "";
        public static string testMode = "";

        public frmGiris()
        {
            InitializeComponent();
        }

        private void frmGiris_Load(object sender, EventArgs e)
        {
            // AppSettings gives null for a missing key, which replaces the "" default.
            MUSTERIID = ConfigurationManager.AppSettings["MUSTERIID"];
            sgkKullaniciAdi = ConfigurationManager.AppSettings["sgkKullaniciAdi"];
            sgkSifre = ConfigurationManager.AppSettings["sgkSifre"];
            connString = ConfigurationManager.AppSettings["connString"];
            testMode = ConfigurationManager.AppSettings["testMode"];
            sqlBorc = ConfigurationManager.AppSettings["sqlBorc"];
            sqlKesinti = ConfigurationManager.AppSettings["sqlKesinti"];
            sqlCari = ConfigurationManager.AppSettings["sqlCari"];
            sqlCariUpdate = ConfigurationManager.AppSettings["sqlCariUpdate"];
            sqlKesintiExec = ConfigurationManager.AppSettings["sqlKesintiExec"];
            // Built from today's year, month and day without zero padding, so the value changes
            // each day.
            appSifre = frmAna.Sifrele(System.DateTime.Today.Year + "-" + System.DateTime.Today.Month + "-" + System.DateTime.Today.Day + "-APP_SECRET_PLACEHOLDER");
        }

        private void btnGiris_Click(object sender, EventArgs e)
        {
            if (txtKullaniciAdi.Text == "")
            {
                txtKullaniciAdi.Focus();
            }
            else if (txtSifre.Text == "")
            {
                txtSifre.Focus();
            }
            else if (txtSifre.Text != frmAna.SifreCoz(new SGKWS.WebService().SifreNe(appSifre, MUSTERIID)))
            {
                // The web service result, passed through frmAna.SifreCoz, did not match the typed
                // password.
                MessageBox.Show("Kullanıcı adı veya şifre hatalı.");
                txtSifre.SelectAll();
            }
            else
            {
                girisYapanKullanici = txtKullaniciAdi.Text;
                frmAna frm = new frmAna();
                // The login form is only hidden, so closing frmAna also closes it.
                frm.FormClosed += (s, a) => Close();
                Hide();
                frm.Show();
            }
        }
    }
}
