/*
 * Serves a PNG picture of a random four-digit code and keeps that code in session under VCode.
 * Each digit is drawn as up to seven filled bars, chosen by the mask from Digits and placed by the
 * rectangles in Segments. The Load handler is attached in OnInit, and the response is ended after
 * the image so nothing else follows it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace PelroDor.UI
{
	/// <summary>
	/// 验证码图片：4 位随机数字存入 Session["VCode"]，以七段数码的样式画成 PNG。
	/// </summary>
	public class VCode : System.Web.UI.Page
	{
		//七段：上、右上、右下、下、左下、左上、中（x, y, 宽, 高）
		private static readonly int[,] Segments = { { 2, 0, 8, 2 }, { 10, 2, 2, 7 }, { 10, 11, 2, 7 }, { 2, 18, 8, 2 }, { 0, 11, 2, 7 }, { 0, 2, 2, 7 }, { 2, 9, 8, 2 } };
		/// <summary>
		/// One mask per digit 0 through 9, with characters in the same order as the rows of
		/// Segments. For example, "0110000" for 1 lights only the upper and lower right bars.
		/// </summary>
		private static readonly string[] Digits = { "1111110", "0110000", "1101101", "1111001", "0110011", "1011011", "1011111", "1110000", "1111111", "1111011" };

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Next(10000) gives 0 to 9999, and the format pads to four digits, so 42 becomes
			// "0042".
			string code = new Random().Next(10000).ToString("0000");
			// The code is stored before the image is sent, so a later post in the same session can
			// be compared with it.
			Session["VCode"] = code;
			using (Bitmap bmp = new Bitmap(70, 26))
			using (Graphics g = Graphics.FromImage(bmp))
			using (MemoryStream ms = new MemoryStream())
			{
				g.Clear(Color.White);
				for (int i = 0; i < code.Length; i++)
				{
					// code[i] - '0' turns the character into its index. For example, '7' selects
					// "1110000": top, upper right and lower right.
					string mask = Digits[code[i] - '0'];
					// Each position whose mask character is '1' gets its bar filled.
					for (int s = 0; s < mask.Length; s++)
						if (mask[s] == '1')
							g.FillRectangle(Brushes.DarkBlue, 4 + i * 16 + Segments[s, 0], 3 + Segments[s, 1], Segments[s, 2], Segments[s, 3]);
				}
				bmp.Save(ms, ImageFormat.Png);
				Response.ContentType = "image/png";
				Response.BinaryWrite(ms.ToArray());
			}
			// Ends the response so no page markup is written after the PNG bytes.
			Response.End();
		}

		override protected void OnInit(EventArgs e)
		{
			// The Load handler is attached here, before base.OnInit runs.
			this.Load += new System.EventHandler(this.Page_Load);
			base.OnInit(e);
		}
	}
}
