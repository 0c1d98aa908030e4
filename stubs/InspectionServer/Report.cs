// Stands in for the inspection server's report engine: a plain PDF (Helvetica text, one line per entry,
// 50 lines a page) written by hand.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace InspectionServer
{
    public static class Report
    {
        const int LinesPerPage = 50;

        public static byte[] Pdf(string title, IList<string> lines)
        {
            List<List<string>> pages = new List<List<string>>();
            for (int i = 0; i == 0 || i < lines.Count; i += LinesPerPage)
                pages.Add(lines.Skip(i).Take(LinesPerPage).ToList());
            // Objects: 1 catalog, 2 page tree, 3 font, then a page and its contents for each page.
            List<string> objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, n) => (4 + 2 * n) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            for (int n = 0; n < pages.Count; n++)
            {
                StringBuilder text = new StringBuilder("BT\n/F1 16 Tf\n50 750 Td\n(" + Escape(title) + (pages.Count > 1 ? " - page " + (n + 1) : "") + ") Tj\n/F1 10 Tf\n14 TL\n0 -10 Td\n");
                foreach (string line in pages[n])
                    text.Append("(").Append(Escape(line)).Append(") '\n");
                text.Append("ET\n");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * n) + " 0 R >>");
                objects.Add("<< /Length " + text.Length + " >>\nstream\n" + text + "endstream");
            }
            MemoryStream pdf = new MemoryStream();
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            List<long> offsets = new List<long>();
            void Write(string s) { byte[] b = latin1.GetBytes(s); pdf.Write(b, 0, b.Length); }
            Write("%PDF-1.4\n");
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Position);
                Write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            long xref = pdf.Position;
            Write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets)
                Write(offset.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n \n");
            Write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return pdf.ToArray();
        }

        static string Escape(string s)
        {
            StringBuilder b = new StringBuilder();
            foreach (char c in s ?? "")
            {
                if (c == '\\' || c == '(' || c == ')')
                    b.Append('\\').Append(c);
                else
                    b.Append(c < 32 || c > 255 ? '?' : c);
            }
            return b.ToString();
        }
    }
}
