// Substituto pequeno do TheArtOfDev.HtmlRenderer.PdfSharp, que nenhum registro serve: PdfGenerator.GeneratePdf, o membro
// que BaseController.PdfSharpConvert chama. Não desenha o HTML com estilos: tira dele o texto (um bloco ou uma linha de
// tabela por linha, células separadas por " | ") e o dispõe nas páginas pelo PDFsharp 6, com quebra de linha e de página.
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace TheArtOfDev.HtmlRenderer.PdfSharp
{
    public static class PdfGenerator
    {
        static PdfGenerator()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new DejaVuFontResolver();
        }

        /// <summary>
        /// Unlike the library, which lays the HTML out with its CSS, this stub draws only the
        /// extracted text, in one 9-point DejaVu font. Bold, colours, images and column widths are
        /// lost.
        /// </summary>
        public static PdfDocument GeneratePdf(string html, PageSize pageSize, int margin)
        {
            var document = new PdfDocument();
            var font = new XFont("DejaVu Sans", 9);
            var lineHeight = font.GetHeight() * 1.3;
            PdfPage page = null;
            XGraphics graphics = null;
            double y = 0;

            foreach (var line in Lines(html))
            {
                if (page == null || y + lineHeight > page.Height.Point - margin)
                {
                    page = document.AddPage();
                    page.Size = pageSize;
                    graphics = XGraphics.FromPdfPage(page);
                    y = margin;
                }
                foreach (var part in Wrap(line, graphics, font, page.Width.Point - 2 * margin))
                {
                    graphics.DrawString(part, font, XBrushes.Black, margin, y, XStringFormats.TopLeft);
                    y += lineHeight;
                }
            }
            if (page == null)
                document.AddPage().Size = pageSize;
            return document;
        }

        private static IEnumerable<string> Lines(string html)
        {
            var text = Regex.Replace(html, @"<(head|style|script)[\s\S]*?</\1>", "", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"\s+", " ");
            text = Regex.Replace(text, @"</t[dh]>", " | ", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<br\s*/?>|</(tr|p|div|h\d|li|table|caption)>", "\n", RegexOptions.IgnoreCase);
            text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
            foreach (var line in text.Split('\n'))
            {
                var trimmed = line.Trim().TrimEnd('|', ' ');
                if (trimmed.Length > 0)
                    yield return trimmed;
            }
        }

        private static IEnumerable<string> Wrap(string line, XGraphics graphics, XFont font, double width)
        {
            var current = "";
            foreach (var word in line.Split(' '))
            {
                var next = current.Length == 0 ? word : current + " " + word;
                if (current.Length > 0 && graphics.MeasureString(next, font).Width > width)
                {
                    yield return current;
                    next = word;
                }
                current = next;
            }
            yield return current;
        }

        private class DejaVuFontResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo(isBold ? "DejaVuSans-Bold" : "DejaVuSans");
            }

            public byte[] GetFont(string faceName)
            {
                return File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/" + faceName + ".ttf");
            }
        }
    }
}
