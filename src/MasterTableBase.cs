/*
 * Loads a comma-separated text asset from Resources into a list of records. The first line names
 * the columns, and every later line becomes a new T filled through MasterBase.Load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// マスターデータを格納するような単純なテーブルクラスの基底クラス
/// </summary>
/// <typeparam name="T">マスタクラス</typeparam>
public class MasterTableBase<T> where T : MasterBase, new()
{
    /// <summary>
    /// マスタ要素全件
    /// </summary>
    protected List<T> masters;

    /// <summary>
    /// Stays null until Load has run.
    /// </summary>
    public List<T> All
    {
        get { return this.masters; }
    }

    public void Load(string filePath)
    {

        var csvFile = Resources.Load(filePath, typeof(TextAsset)) as TextAsset;
        var text = csvFile.text;
        // Removing carriage returns makes Windows line endings split the same way as Unix ones.
        text = text.Trim().Replace("\r", "") + "\n";
        var lineList = text.Split('\n').ToList();

        var headerElements = lineList[0].Split(',');
        lineList.RemoveAt(0);
        masters = new List<T>();
        foreach (var line in lineList)
        {
            this.ParseLine(line, headerElements);
        }
    }

    private void ParseLine(string line, string[] headerElements)
    {
        // The split has no quoting, so a value can't contain a comma.
        var elements = line.Split(',');
        // A line with no comma, such as the empty one left after the appended newline, is skipped
        // without a warning.
        if (elements.Length == 1) return;
        // For example, under a three-column header, a row with two values is logged and skipped.
        if (elements.Length != headerElements.Length)
        {
            Debug.LogWarning(string.Format("can't load: {0}", line));
            return;
        }
        
        Dictionary<string, string> paramDic = new Dictionary<string, string>();
        for (int i = 0; i < elements.Length; i++)
        {
            // Two identical header names would make this Add throw.
            paramDic.Add(headerElements[i], elements[i]);
        }

        T master = new T();
        master.Load(paramDic);
        masters.Add(master);
    }
}
