/*
 * Tests the advertisement window against six seeded ads, each slot of which must show its name and
 * picture. A click on an ad with an http or https link hands the link to xdg-open, adds one visit
 * and writes a log row. A click on a link with any other scheme does none of these. Opened links
 * are read from the log file named by XDG_OPEN_LOG.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PostAccountManagement.Tests
{
    // 淘宝精品推荐
    public class AdvertisementTests
    {
        /// <summary>
        /// Builds a 4×3 PNG in a single colour; the red channel, 40×i, up to 240 for i=6, tells the
        /// slots apart.
        /// </summary>
        static byte[] Png(Color color)
        {
            using (var bmp = new Bitmap(4, 3))
            using (var ms = new MemoryStream())
            {
                using (var g = Graphics.FromImage(bmp)) g.Clear(color);
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        // 六个广告位；第 6 位的链接不是 http/https
        static Frm_Advertisement ShowSixAds()
        {
            Ui.SignIn();
            // The table is emptied with no user filter, so exactly these six ads exist.
            Db.Exec("DELETE FROM tb_advertisement");
            for (int i = 1; i <= 6; i++)
                Db.Exec("INSERT INTO tb_advertisement(Name,Position,Pic,Link,VisitCount) VALUES(?p0,?p1,?p2,?p3,?p4)",
                    "广告测试" + i, i, Png(Color.FromArgb(40 * i, 0, 0)), i == 6 ? "file:///etc/passwd" : "https://shop.example.com/item" + i, 10 * i);
            return Ui.Show(() => new Frm_Advertisement());
        }

        static string[] OpenedLinks()
        {
            string strLog = Environment.GetEnvironmentVariable("XDG_OPEN_LOG") ?? "/tmp/xdg-open.log";
            // A missing log counts as no opened links.
            return File.Exists(strLog) ? File.ReadAllLines(strLog) : new string[0];
        }

        static int Visits(string strName)
        {
            return Convert.ToInt32(Db.Scalar("SELECT VisitCount FROM tb_advertisement WHERE Name=?p0", strName));
        }

        static int LogRows(string strName)
        {
            return Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM TB_OperatingLog WHERE UserID='demo' AND OptForm='淘宝精品推荐' AND OptContent=?p0", "打开 " + strName + " ！"));
        }

        [Fact]
        public void ClickingAnAdOpensItsLinkAndCountsTheVisit()
        {
            var frm = ShowSixAds();
            for (int i = 1; i <= 6; i++)
            {
                Assert.Equal("广告测试" + i, Ui.Get<Label>(frm, "lb_" + i).Text);
                var bmp = (Bitmap)Ui.Get<PictureBox>(frm, "picBox_" + i).Image;
                Assert.Equal(new Size(4, 3), bmp.Size);
                Assert.Equal(40 * i, bmp.GetPixel(1, 1).R);
            }
            int nLines = OpenedLinks().Length;
            // OnClick is protected, so it is reached through Ui.Call.
            var texts = Ui.Answer(() => Ui.Call(Ui.Get<PictureBox>(frm, "picBox_2"), "OnClick", EventArgs.Empty));
            Assert.Empty(texts);
            // The seeded count for ad 2 is 10×2=20, so one click gives 21.
            Assert.Equal(21, Visits("广告测试2"));
            Assert.Equal(1, LogRows("广告测试2"));
            // The link opens asynchronously, so the log is polled for up to 5 s until a new line
            // appears.
            for (int n = 0; n < 100 && OpenedLinks().Length == nLines; n++) Thread.Sleep(50);
            Assert.Equal(new[] { "https://shop.example.com/item2" }, OpenedLinks().Skip(nLines));
            frm.Dispose();
        }

        [Fact]
        public void ALinkThatIsNotHttpOpensNothing()
        {
            var frm = ShowSixAds();
            int nLines = OpenedLinks().Length;
            var texts = Ui.Answer(() => Ui.Call(Ui.Get<PictureBox>(frm, "picBox_6"), "OnClick", EventArgs.Empty));
            // Waits half a second so that a link opened late would still show up in the log.
            Thread.Sleep(500);
            Assert.Empty(texts);
            Assert.Equal(nLines, OpenedLinks().Length);
            // 60 is the seeded 10×6, so the click counted no visit and logged nothing.
            Assert.Equal(60, Visits("广告测试6"));
            Assert.Equal(0, LogRows("广告测试6"));
            frm.Dispose();
        }
    }
}
