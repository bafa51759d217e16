using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CaptchaImage
{
    /// <summary>
    /// Mã xác nhận: một mã ngẫu nhiên mới mỗi lần, vẽ lên ảnh có nhiễu
    /// </summary>
    public class CaptchaImage
    {
        /// <summary>
        /// 32 symbols without I, O, 0 or 1, so each of the 5 code characters is one of 32.
        /// </summary>
        const string KyTu = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
        /// <summary>
        /// Shared by all instances, so codes built in quick succession come from one sequence
        /// rather than from separately seeded generators.
        /// </summary>
        static readonly Random random = new Random();

        public string Text { get; private set; }
        public Bitmap Image { get; private set; }

        public CaptchaImage(int width, int height)
        {
            char[] ma = new char[5];
            for (int i = 0; i < ma.Length; i++) ma[i] = KyTu[random.Next(KyTu.Length)];
            Text = new string(ma);

            Image = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(Image))
            using (Font font = new Font(FontFamily.GenericSansSerif, height * 0.6f, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.White);
                // Nhieu: cac duong va cac diem ngau nhien
                for (int i = 0; i < 10; i++)
                    using (Pen pen = new Pen(Color.FromArgb(random.Next(120, 220), random.Next(120, 220), random.Next(120, 220))))
                        g.DrawLine(pen, random.Next(width), random.Next(height), random.Next(width), random.Next(height));
                // Each character gets an equal cell: a width of 200 gives 40 px cells centred at
                // 20, 60, 100, 140 and 180.
                float o = (float)width / ma.Length;
                for (int i = 0; i < ma.Length; i++)
                {
                    // Without the reset, each character's translation and rotation would add to
                    // the previous ones.
                    g.ResetTransform();
                    g.TranslateTransform(o * i + o / 2, height / 2f);
                    g.RotateTransform(random.Next(-20, 21));
                    SizeF size = g.MeasureString(ma[i].ToString(), font);
                    // Offsetting by half the measured size centres the glyph on the cell centre,
                    // so the rotation turns it about its middle.
                    g.DrawString(ma[i].ToString(), font, Brushes.DarkBlue, -size.Width / 2, -size.Height / 2);
                }
                g.ResetTransform();
                // One grey dot per 40 pixels in untransformed coordinates: a 200x50 image gets
                // 250.
                for (int i = 0; i < width * height / 40; i++)
                    g.FillRectangle(Brushes.Gray, random.Next(width), random.Next(height), 1, 1);
            }
        }
    }
}
