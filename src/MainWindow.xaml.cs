/*
 * Fills placeholders in a chosen SVG template with the window's text box values, saves the result
 * and starts Inkscape to export a PDF beside it. The print click handler runs it all: the open
 * dialog picks the template, the save dialog picks the output, then a hidden cmd process runs
 * Inkscape. Nothing is written or started unless both dialogs return true.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using System.IO;
using System.Diagnostics;
using Svg;

namespace SVGReports
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            // Set filter for file extension and default file extension
            dlg.Filter = "SVG Files (*.svg)|*.svg";
            // Display OpenFileDialog by calling ShowDialog method
            Nullable<bool> result = dlg.ShowDialog();
            // Load the selected file
            if (result == true)
            {
                Svg.SvgDocument doc = Svg.SvgDocument.Open(dlg.FileName);
                // The parsed document is turned back into XML text so placeholders can be swapped
                // as plain strings, wherever they appear in the markup.
                string docText = doc.GetXML();
                // Replace is ordinal and case-sensitive, so "#employeename" is left untouched.
                docText = docText.Replace("#EmployeeName", txtEmpName.Text.Trim())
                    .Replace("#EmployeeId", txtEmpID.Text.Trim())
                    .Replace("#GrossSalary", txtGrossSalary.Text.Trim())
                    .Replace("#OtherIncomes", txtOtherIncomes.Text.Trim())
                    .Replace("#Deductions", txtDeductions.Text.Trim())
                    .Replace("#TotalSalary", txtSalaryPayable.Text.Trim());

                Microsoft.Win32.SaveFileDialog savefile = new Microsoft.Win32.SaveFileDialog();
                savefile.DefaultExt = ".svg";

                // Show save file dialog box
                result = savefile.ShowDialog();

                // Process save file dialog box results
                if (result == true)
                {
                    var filestream = System.IO.File.CreateText(savefile.FileName);
                    filestream.Write(docText);
                    // Closing flushes the text before Inkscape is started to read the file.
                    filestream.Close();

                    // The PDF path swaps every ".svg", so "C:\out\pay.svg" becomes
                    // "C:\out\pay.pdf".
                    string inkScapeArgs = string.Format("inkscape -f \"{0}\" -A \"{1}\"",
                        savefile.FileName, savefile.FileName.Replace(".svg", ".pdf"));

                    var scapeStartInfo = new ProcessStartInfo("cmd", "/c " + inkScapeArgs);
                    // cmd looks in its working directory first, so a bare "inkscape" resolves to
                    // the install folder.
                    scapeStartInfo.WorkingDirectory = "C:\\Program Files\\Inkscape\\";
                    scapeStartInfo.UseShellExecute = false;
                    scapeStartInfo.CreateNoWindow = true;

                    Process inkScape = new Process();
                    inkScape.StartInfo = scapeStartInfo;
                    // Start does not wait for the export to finish.
                    inkScape.Start();
                }
            }
        }
    }
}
