/*
 * The file path is fixed in the constructor from AppDirectory and the given name. ShowPdf runs on
 * Load and again from the button, and reports its result in the label instead of a message box.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Forms;

namespace EasyAccPlusServer.About;

// A PDF of the program's folder (the manual, the tutorial), shown in the system's PDF viewer.
public class PdfForm : LocalForm
{
    private readonly string path;
    private readonly Label stateLabel = new Label { Name = "stateLabel", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

    public PdfForm(string fileName, string title)
    {
        // fileName is relative to the program's folder.
        path = Path.Combine(AppState.ProgramSettings.AppDirectory, fileName);
        Button openButton = new Button { Name = "openButton", Text = "نمایش دوباره", Dock = DockStyle.Bottom, Height = 30 };
        openButton.Click += delegate { ShowPdf(); };
        Controls.Add(stateLabel);
        Controls.Add(openButton);
        ClientSize = new Size(450, 150);
        Text = title;
        ControlTools.SetFormFont(this);
        Load += delegate { ShowPdf(); };
    }

    private void ShowPdf()
    {
        // A missing file is reported in the label, and no viewer is started.
        if (!File.Exists(path))
        {
            stateLabel.Text = "فایل پیدا نشد: " + path;
            return;
        }
        try
        {
            // Process.Start on a file path opens it with the program the system associates with
            // its type; any failure is reported as no PDF viewer being found.
            Process.Start(path);
            stateLabel.Text = "فایل در نمایشگر PDF باز شد: " + path;
        }
        catch (Exception)
        {
            stateLabel.Text = "نمایشگر PDF روی این سیستم پیدا نشد: " + path;
        }
    }
}
