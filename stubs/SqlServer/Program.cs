// Stand-in for the buyer's ERP database server (SQL Server, which can't run here): a small TDS 7.4 server
// on 127.0.0.1 that speaks as much of the protocol as Mono's SqlClient needs, runs each SQL batch on a
// SQLite database (made from erp.sql when the file is missing) and answers every column as NVARCHAR.
// Usage: SqlServer PORT DATABASE_FILE
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

int port = int.Parse(args[0]);
string veritabani = Path.GetFullPath(args[1]);
string sema = Path.Combine(AppContext.BaseDirectory, "erp.sql");
object kilit = new object();
TcpListener dinleyici = new TcpListener(IPAddress.Loopback, port);
dinleyici.Start();
Console.WriteLine("ERP stand-in on 127.0.0.1:" + port + ", database " + veritabani);
while (true)
{
    TcpClient istemci = dinleyici.AcceptTcpClient();
    new Thread(() => Baglanti(istemci)) { IsBackground = true }.Start();
}

void Baglanti(TcpClient istemci)
{
    using (istemci)
    {
        NetworkStream ag = istemci.GetStream();
        try
        {
            while (true)
            {
                MemoryStream istek = new MemoryStream();
                int tip = 0, durum = 0;
                while ((durum & 1) == 0)
                {
                    byte[] baslik = Oku(ag, 8);
                    tip = baslik[0];
                    durum = baslik[1];
                    istek.Write(Oku(ag, (baslik[2] << 8 | baslik[3]) - 8));
                }
                byte[] veri = istek.ToArray();
                // Only prelogin, login, SQL batch and attention packets are handled. Any other
                // type closes the connection, including the RPC requests that SQL Server accepts
                // for parameterized commands and stored procedures.
                if (tip == 0x12)
                    Gonder(ag, Prelogin());
                else if (tip == 0x10)
                    Gonder(ag, Giris());
                else if (tip == 0x01)
                    Gonder(ag, Calistir(Encoding.Unicode.GetString(veri, BitConverter.ToInt32(veri, 0), veri.Length - BitConverter.ToInt32(veri, 0))));
                else if (tip == 0x06)
                    Gonder(ag, Bitti(0x20, 0));
                else
                    return;
            }
        }
        catch (IOException)
        {
        }
    }
}

byte[] Oku(Stream ag, int uzunluk)
{
    byte[] tampon = new byte[uzunluk];
    ag.ReadExactly(tampon);
    return tampon;
}

void Gonder(Stream ag, byte[] yanit)
{
    const int parca = 4088;
    for (int i = 0, no = 1; i == 0 || i < yanit.Length; i += parca, no++)
    {
        int uzunluk = Math.Min(parca, yanit.Length - i);
        bool son = i + parca >= yanit.Length;
        ag.Write(new byte[] { 0x04, (byte)(son ? 1 : 0), (byte)((uzunluk + 8) >> 8), (byte)(uzunluk + 8), 0, 0, (byte)no, 0 });
        ag.Write(yanit, i, uzunluk);
    }
}

byte[] Prelogin()
{
    // VERSION, ENCRYPTION (not supported), INSTOPT, MARS (off), terminator, then their data
    return new byte[] { 0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF, 12, 0, 0x07, 0xD0, 0, 0, 0x02, 0, 0 };
}

// Any login is accepted: the login packet is not read, and a login acknowledgement followed by
// DONE is always sent. SQL Server checks the credentials and also sends environment-change tokens
// such as the database and packet size.
byte[] Giris()
{
    MemoryStream yanit = new MemoryStream();
    byte[] ad = Encoding.Unicode.GetBytes("ERP");
    yanit.WriteByte(0xAD);
    yanit.Write(BitConverter.GetBytes((ushort)(10 + ad.Length)));
    yanit.Write(new byte[] { 1, 0x74, 0, 0, 0x04, (byte)(ad.Length / 2) });
    yanit.Write(ad);
    yanit.Write(new byte[] { 12, 0, 0x07, 0xD0 });
    yanit.Write(Bitti(0, 0));
    return yanit.ToArray();
}

byte[] Bitti(ushort durum, long satir, ushort komut = 0)
{
    MemoryStream token = new MemoryStream();
    token.WriteByte(0xFD);
    token.Write(BitConverter.GetBytes(durum));
    token.Write(BitConverter.GetBytes(komut));
    token.Write(BitConverter.GetBytes(satir));
    return token.ToArray();
}

void Metin(Stream yanit, string metin, bool uzun)
{
    byte[] bayt = Encoding.Unicode.GetBytes(metin);
    if (uzun)
        yanit.Write(BitConverter.GetBytes((ushort)metin.Length));
    else
        yanit.WriteByte((byte)metin.Length);
    yanit.Write(bayt);
}

byte[] Calistir(string sql)
{
    MemoryStream yanit = new MemoryStream();
    try
    {
        lock (kilit)
        {
            bool yeni = !File.Exists(veritabani);
            using SqliteConnection baglanti = new SqliteConnection("Data Source=" + veritabani + ";Pooling=False");
            baglanti.Open();
            if (yeni)
                new SqliteCommand(File.ReadAllText(sema), baglanti).ExecuteNonQuery();
            using SqliteDataReader okuyucu = new SqliteCommand(sql, baglanti).ExecuteReader();
            bool sonucKumesi = false;
            do
            {
                if (okuyucu.FieldCount == 0)
                    continue;
                sonucKumesi = true;
                yanit.WriteByte(0x81);
                yanit.Write(BitConverter.GetBytes((ushort)okuyucu.FieldCount));
                for (int i = 0; i < okuyucu.FieldCount; i++)
                {
                    // UserType, Flags (nullable), NVARCHAR(4000), collation, column name
                    yanit.Write(new byte[] { 0, 0, 0, 0, 0x01, 0, 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 });
                    Metin(yanit, okuyucu.GetName(i), false);
                }
                long satir = 0;
                for (; okuyucu.Read(); satir++)
                {
                    yanit.WriteByte(0xD1);
                    for (int i = 0; i < okuyucu.FieldCount; i++)
                    {
                        if (okuyucu.IsDBNull(i))
                            yanit.Write(BitConverter.GetBytes((ushort)0xFFFF));
                        else
                        {
                            byte[] deger = Encoding.Unicode.GetBytes(Convert.ToString(okuyucu.GetValue(i), CultureInfo.InvariantCulture));
                            yanit.Write(BitConverter.GetBytes((ushort)deger.Length));
                            yanit.Write(deger);
                        }
                    }
                }
                yanit.Write(Bitti(0x11, satir, 0xC1));
            } while (okuyucu.NextResult());
            yanit.Write(Bitti((ushort)(sonucKumesi ? 0 : 0x10), Math.Max(okuyucu.RecordsAffected, 0)));
        }
    }
    catch (SqliteException hata)
    {
        // Every failure is reported as error 50000, state 1, severity 16 with SQLite's message.
        // SQL Server sends each error's own number and severity.
        MemoryStream token = new MemoryStream();
        token.Write(BitConverter.GetBytes(50000));
        token.Write(new byte[] { 1, 16 });
        Metin(token, hata.Message, true);
        Metin(token, "ERP", false);
        Metin(token, "", false);
        token.Write(BitConverter.GetBytes(1));
        yanit.WriteByte(0xAA);
        yanit.Write(BitConverter.GetBytes((ushort)token.Length));
        yanit.Write(token.ToArray());
        yanit.Write(Bitti(0x02, 0));
    }
    return yanit.ToArray();
}
