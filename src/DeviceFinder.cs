using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The program's text table: texts by number, read once from texts.txt beside the program
/// ("number<TAB>text" a line). A number without a text shows as the number itself.
/// </summary>
internal static class DeviceFinder
{
    private static Dictionary<int, string> texts;

    public static string GetText(int id)
    {
        if (texts == null)
        {
            var table = new Dictionary<int, string>();
            string path = Path.Combine(Path.GetDirectoryName(typeof(DeviceFinder).Assembly.Location), "texts.txt");
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    int tab = line.IndexOf('\t');
                    int number;
                    if (tab > 0 && int.TryParse(line.Substring(0, tab), out number))
                        table[number] = line.Substring(tab + 1).Replace("\\n", "\n");
                }
            }
            texts = table;
        }
        string text;
        return texts.TryGetValue(id, out text) ? text : id.ToString();
    }

    public static void SetText(Label label, string text)
    {
        label.Text = text;
    }
}
