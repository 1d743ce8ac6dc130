/*
 * Verifies that each "#name" placeholder that MainWindow.xaml.cs passes to Replace also appears in
 * the XML of SalaryReport.svg.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Svg;
using Xunit;

namespace SVGReports.Tests
{
    public class SalaryReportTemplateTests
    {
        [Fact]
        public void TemplateHoldsEveryPlaceholderThatPrintReplaces()
        {
            string src = FindSrc();
            string window = File.ReadAllText(Path.Combine(src, "MainWindow.xaml.cs"));
            // Captures the #-prefixed literal of each .Replace("#word" call, e.g. #Name.
            string[] placeholders = Regex.Matches(window, "\\.Replace\\(\"(#\\w+)\"")
                .Select(m => m.Groups[1].Value).ToArray();

            SvgDocument doc = SvgDocument.Open(Path.Combine(src, "SalaryReport.svg"));
            string docText = doc.GetXML();

            // Six Replace calls are expected, so adding or removing one must update this count.
            Assert.Equal(6, placeholders.Length);
            Assert.All(placeholders, p => Assert.Contains(p, docText));
        }

        private static string FindSrc()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            // Climbs parent folders from the test output directory; if no ancestor matches, dir
            // becomes null and reading FullName throws.
            while (!File.Exists(Path.Combine(dir.FullName, "src", "MainWindow.xaml.cs")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir.FullName, "src");
        }
    }
}
