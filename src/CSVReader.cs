/*
 * Loads a text asset from Resources and turns it into rows keyed by the header line, with every
 * value kept as a string. Lines are split on plain commas with no quoting, and blank lines are
 * skipped.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Resources의 CSV 텍스트를 읽어 헤더를 키로 한 행 목록을 만든다.
/// </summary>
public class CSVReader
{
    public static List<Dictionary<string, object>> Read(string file)
    {
        List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
        TextAsset data = Resources.Load<TextAsset>(file);
        string[] lines = data.text.Replace("\r\n", "\n").Split('\n');
        if (lines.Length <= 1)
        {
            return list;
        }
        string[] header = lines[0].Split(',');
        for (int i = 1; i < lines.Length; i++)
        {
            if (lines[i] == "")
            {
                continue;
            }
            string[] values = lines[i].Split(',');
            Dictionary<string, object> entry = new Dictionary<string, object>();
            // Short rows fill only their leading columns, and extra values are dropped.
            for (int j = 0; j < header.Length && j < values.Length; j++)
            {
                entry[header[j]] = values[j];
            }
            list.Add(entry);
        }
        return list;
    }
}
