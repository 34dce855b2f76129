/*
 * Checks that the word table loads the shipped file in file order, and that loading badwords skips
 * a row it can't load and logs a warning. Log captures what reaches Console.Error, where the stub
 * Debug writes. The assembly attribute runs tests one at a time because the scene and
 * Console.Error are shared statics.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class WordsTests
{
    /// <summary>
    /// What the action writes to the engine's log.
    /// </summary>
    internal static string Log(Action action)
    {
        TextWriter error = Console.Error;
        StringWriter log = new StringWriter();
        Console.SetError(log);
        try
        {
            action();
        }
        finally
        {
            // Restored in finally so that a throwing action doesn't leave later output captured.
            Console.SetError(error);
        }
        return log.ToString();
    }

    [Fact]
    public void LoadGivesTheShippedWordsInFileOrder()
    {
        WordsMasterTable table = new WordsMasterTable();
        table.Load();

        Assert.Equal(new[] { "ສະບາຍດີ", "ຂອບໃຈ", "ກິນ", "ແມວ", "ໝາ", "ຮຽນ", "ຫຼາຍ" }, table.All.Select(w => w.Lao));
        Assert.Equal("hello", table.All[0].English);
        Assert.Equal("こんにちは", table.All[0].Japanese);
    }

    [Fact]
    public void RowWithAnotherColumnCountIsSkippedWithAWarning()
    {
        WordsMasterTable table = new WordsMasterTable();
        string log = Log(() => table.Load("badwords"));

        Assert.Equal(new[] { "ກິນ", "ໝາ" }, table.All.Select(w => w.Lao));
        Assert.Contains("can't load: ແມວ,cat", log);
    }
}
