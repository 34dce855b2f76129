/*
 * Fills a data record's properties from a dictionary of header names to text, using reflection to
 * match each key to a property name, public or not. int and double values are parsed with the
 * invariant culture, and strings are stored as given.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// マスターデータを格納するための基底クラス
/// </summary>
public class MasterBase
{
    public void Load(Dictionary<string, string> param)
    {
        foreach (var key in param.Keys)
        {
            this.SetField(key, param[key]);
        }
    }

    private void SetField(string key, string value)
    {
        // Each header must name a property of the record's own class.
        var prop = this.GetType().GetProperty(key, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);

        // Properties of any type other than int, string or double keep their default values.
        if (prop.PropertyType == typeof(int))
        {
            // Data files are read the same in every culture; malformed numbers throw.
            prop.SetValue(this, int.Parse(value, CultureInfo.InvariantCulture), null);
        }
        else if (prop.PropertyType == typeof(string))
        {
            prop.SetValue(this, value, null);
        }
        else if (prop.PropertyType == typeof(double))
        {
            prop.SetValue(this, double.Parse(value, CultureInfo.InvariantCulture), null);
        }
    }
}
