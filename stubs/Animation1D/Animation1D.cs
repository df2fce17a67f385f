/* Stand-in for the external film player Animation1D.exe ("Extended animation" of the film page,
 * Form_FilmViewer_ChoosingBase.toolStripButton_ExportFilm_Click), a host program that can't be had
 * here: no animation. It opens the film file (.fid) it is handed, as the RS_FilmExport stand-in
 * writes it, and shows what it read: title, climate, layers, grid borders and the number of frames.
 * The program hands it Windows paths (dir\file); under Mono the MONO_IOMAP=all it inherits maps them. */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

static class Animation1D
{
    [STAThread]
    static void Main(string[] args)
    {
        string[] records = File.ReadAllLines(args[0]);
        string Value(string key) => records.First(r => r.StartsWith(key + " ")).Substring(key.Length + 1);
        string text = args[0] + "\r\n" + Value("Title") + "\r\nClimate: " + Value("Climate")
            + "\r\nStart: " + DateTime.FromOADate(double.Parse(Value("Start"), System.Globalization.CultureInfo.InvariantCulture))
            + "\r\nLayers: " + string.Join(", ", records.Where(r => r.StartsWith("Layer ")).Select(r => r.Split(' '))
                .Select(p => string.Join(" ", p, 2, p.Length - 11))) // "Layer <index> <name> <9 values>"
            + "\r\nGrid borders: " + Value("GridBorders")
            + "\r\nFrames: " + records.Count(r => r == "Write 1");
        var form = new Form { Text = "Animation1D", Width = 480, Height = 240 };
        form.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill });
        Application.Run(form);
    }
}
